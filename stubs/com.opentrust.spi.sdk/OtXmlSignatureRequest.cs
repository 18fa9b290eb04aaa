// Stand-in for the OpenTrust SPI SDK's XML signature request: builds and checks real XML-DSig signatures
// (System.Security.Cryptography.Xml.SignedXml) with the certificate of the stand-in card.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace com.opentrust.spi.sdk
{
    public static class OtSignatureRequestFactory
    {
        public static OtXmlSignatureRequest getXmlSignatureRequest()
        {
            return new OtXmlSignatureRequest();
        }
    }

    public class OtXmlSignatureRequest : IDisposable
    {
        const string PropertiesNamespace = "http://uri.etsi.org/01903/v1.3.2#";
        string _profile, _signatureId, _targetNodeId, _templateId, _claimedRole;
        string _city, _province, _postalCode, _country;
        OtTypes.SigAttachType _attachType;
        OtCertificate _signer;
        byte[] _document;

        public void setSignatureProfile(string profileId) { _profile = profileId; }
        public void setSignatureAttachType(OtTypes.SigAttachType type) { _attachType = type; }
        public void setSigner(OtCertificate cert) { _signer = cert; }
        public void setSignatureId(string signatureId) { _signatureId = signatureId; }
        public void setClaimedRole(string role) { _claimedRole = role; }

        public void setSignatureLocation(string city, string province, string postalCode, string country)
        {
            _city = city; _province = province; _postalCode = postalCode; _country = country;
        }

        public void addInputDocByBuffer(string name, byte[] doc) { addInputDocByBuffer(name, null, doc); }

        /// <summary>The document to sign; targetNodeId names the element (Id attribute) to sign, empty for all of it.</summary>
        public void addInputDocByBuffer(string name, string targetNodeId, byte[] doc)
        {
            _document = doc;
            _targetNodeId = targetNodeId;
        }

        /// <summary>A template document: the element whose Id is templateId receives the signature.</summary>
        public void addTmplInputDocByBuffer(string name, string templateId, byte[] doc)
        {
            _document = doc;
            _templateId = templateId;
        }

        public unsafe OtSignatureResponse signToBuffer(ref byte* ppSignedDocument)
        {
            if (_signer == null) throw new OTException("Aucun certificat signataire");
            if (_document == null) throw new OTException("Aucun document à signer");
            XmlDocument doc = Load(_document);
            XmlElement target = doc.DocumentElement;
            if (!string.IsNullOrEmpty(_targetNodeId))
            {
                target = FindById(doc, _targetNodeId);
                if (target == null) throw new OTException("Noeud à signer introuvable : " + _targetNodeId);
            }
            DateTime signingTime = DateTime.Now;
            string id = string.IsNullOrEmpty(_signatureId) ? "sig-" + Guid.NewGuid().ToString("N") : _signatureId;

            // The template element is taken out before signing; the signature takes its place.
            XmlElement template = string.IsNullOrEmpty(_templateId) ? null : FindById(doc, _templateId);
            XmlNode templateParent = null, templateNext = null;
            if (template != null && template != doc.DocumentElement)
            {
                templateParent = template.ParentNode;
                templateNext = template.NextSibling;
                templateParent.RemoveChild(template);
            }

            SignedXml signed = new SignedXml(doc) { SigningKey = _signer.Certificate.PrivateKey };
            signed.Signature.Id = id;
            // The whole document holds its signature (enveloped); a signed element gets it right after itself,
            // so that signatures of other elements don't touch each other.
            bool wholeDocument = target == doc.DocumentElement;
            Reference reference = new Reference(string.IsNullOrEmpty(_targetNodeId) ? string.Empty : "#" + _targetNodeId);
            if (wholeDocument) reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signed.AddReference(reference);

            DataObject properties = new DataObject { Id = id + "-Properties", Data = Properties(doc, id, signingTime).ChildNodes };
            signed.AddObject(properties);
            signed.AddReference(new Reference("#" + properties.Id));
            signed.KeyInfo = new KeyInfo();
            signed.KeyInfo.AddClause(new KeyInfoX509Data(_signer.Certificate));
            signed.ComputeSignature();

            XmlElement signature = (XmlElement)doc.ImportNode(signed.GetXml(), true);
            if (templateParent != null)
                templateParent.InsertBefore(signature, templateNext);
            else if (wholeDocument)
                target.AppendChild(signature);
            else
                target.ParentNode.InsertAfter(signature, target);

            using (MemoryStream output = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
                    doc.Save(writer);
                ppSignedDocument = OtSpiApi.alloc(output.ToArray());
            }
            return new OtSignatureResponse(true, new[] { new OtProcessedSignatureDetail(_signer.Certificate, signingTime) });
        }

        /// <summary>Checks every XML signature of the document; success needs at least one and all valid.</summary>
        public OtSignatureResponse verify()
        {
            if (_document == null) throw new OTException("Aucun document à vérifier");
            XmlDocument doc;
            try { doc = Load(_document); }
            catch (XmlException) { return new OtSignatureResponse(false, new OtProcessedSignatureDetail[0]); }
            List<XmlElement> signatures = new List<XmlElement>();
            foreach (XmlNode node in doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl))
                signatures.Add((XmlElement)node);

            List<OtProcessedSignatureDetail> details = new List<OtProcessedSignatureDetail>();
            bool success = signatures.Count > 0;
            foreach (XmlElement element in signatures)
            {
                // The template element is taken out before signing; the signature takes its place.
            XmlElement template = string.IsNullOrEmpty(_templateId) ? null : FindById(doc, _templateId);
            XmlNode templateParent = null, templateNext = null;
            if (template != null && template != doc.DocumentElement)
            {
                templateParent = template.ParentNode;
                templateNext = template.NextSibling;
                templateParent.RemoveChild(template);
            }

            SignedXml signed = new SignedXml(doc);
                bool valid = false;
                X509Certificate2 cert = null;
                try
                {
                    signed.LoadXml(element);
                    foreach (KeyInfoClause clause in signed.KeyInfo)
                        if (clause is KeyInfoX509Data data && data.Certificates != null && data.Certificates.Count > 0)
                            cert = (X509Certificate2)data.Certificates[0];
                    valid = cert != null && signed.CheckSignature(cert, true);
                }
                catch (CryptographicException) { valid = false; }
                success &= valid;
                details.Add(new OtProcessedSignatureDetail(cert, SigningTime(element)));
            }
            return new OtSignatureResponse(success, details.ToArray());
        }

        public void Dispose() { }

        XmlElement Properties(XmlDocument doc, string id, DateTime signingTime)
        {
            XmlElement holder = doc.CreateElement("holder");
            XmlElement props = doc.CreateElement("xad", "SignedProperties", PropertiesNamespace);
            props.SetAttribute("Target", "#" + id);
            holder.AppendChild(props);
            Add(doc, props, "SigningTime", signingTime.ToString("o"));
            Add(doc, props, "SignaturePolicyIdentifier", _profile);
            XmlElement place = Add(doc, props, "SignatureProductionPlace", null);
            Add(doc, place, "City", _city);
            Add(doc, place, "StateOrProvince", _province);
            Add(doc, place, "PostalCode", _postalCode);
            Add(doc, place, "CountryName", _country);
            XmlElement role = Add(doc, props, "SignerRole", null);
            Add(doc, Add(doc, role, "ClaimedRoles", null), "ClaimedRole", _claimedRole);
            return holder;
        }

        static XmlElement Add(XmlDocument doc, XmlElement parent, string name, string value)
        {
            XmlElement e = doc.CreateElement("xad", name, PropertiesNamespace);
            if (value != null) e.InnerText = value;
            parent.AppendChild(e);
            return e;
        }

        static DateTime SigningTime(XmlElement signature)
        {
            XmlNodeList times = signature.GetElementsByTagName("SigningTime", PropertiesNamespace);
            DateTime time;
            return times.Count > 0 && DateTime.TryParse(times[0].InnerText, null, System.Globalization.DateTimeStyles.RoundtripKind, out time) ? time : DateTime.Now;
        }

        static XmlDocument Load(byte[] data)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            using (MemoryStream input = new MemoryStream(data)) doc.Load(input);
            return doc;
        }

        static XmlElement FindById(XmlDocument doc, string id)
        {
            foreach (string attr in new[] { "Id", "id", "ID" })
            {
                XmlElement e = doc.SelectSingleNode("//*[@" + attr + "='" + id.Replace("'", "") + "']") as XmlElement;
                if (e != null) return e;
            }
            return null;
        }
    }

    public class OtSignatureResponse : IDisposable
    {
        readonly bool _success;
        readonly OtProcessedSignatureDetail[] _details;

        internal OtSignatureResponse(bool success, OtProcessedSignatureDetail[] details)
        {
            _success = success;
            _details = details;
        }

        public bool isResultSuccess() { return _success; }
        public OtProcessedSignatureDetail getProcessedSignatureDetail() { return _details.Length > 0 ? _details[0] : null; }
        public OtProcessedSignatureDetail[] getProcessedSignatureDetails() { return _details; }
        public void Dispose() { }
    }

    public class OtProcessedSignatureDetail
    {
        readonly X509Certificate2 _signer;
        readonly DateTime _time;

        internal OtProcessedSignatureDetail(X509Certificate2 signer, DateTime time)
        {
            _signer = signer; _time = time;
        }

        public DateTime getVerificationTime() { return _time; }
        public OtCertificateInfo getSignerIdentity() { return _signer == null ? null : new OtCertificateInfo(_signer); }
    }
}
