/*
 * Collects signer details from each XML-DSig Signature element below the document root. For each
 * signature it reads the first embedded certificate, then a XAdES SigningTime from the 1.3.2
 * namespace or, failing that, the 1.2.2 one. It records the certificate subject, the parsed time
 * and the id attribute of the signature's parent element. Signatures whose certificate text yields
 * no certificate are skipped.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;

namespace Ralbenex.GALRONEX.Flux.Helpers
{
	public class X509CertificatHelper
	{
		public static Certificats GetCertificats(XDocument xdocument)
		{
			XName signature = XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#");
			XName x509Certificate = XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#");
			XName signDateTimev2XAdES141 = XName.Get("SigningTime", "http://uri.etsi.org/01903/v1.2.2#");
			XName signDateTimev2XAdES132 = XName.Get("SigningTime", "http://uri.etsi.org/01903/v1.3.2#");
			Certificats certificats = new Certificats();
			XElement root = xdocument.Root;
			// Descendants does not include the root itself, so a document whose root is the
			// Signature element gives an empty result.
			var signatures = root.Descendants(signature);

			if (signatures != null && signatures.Any())
			{
				foreach (var s in signatures)
				{
					// FirstOrDefault takes the first X509Certificate, the signer one, when one signature
					// holds more than one, such as a chain.
					var buffer = s?.Descendants(x509Certificate).FirstOrDefault()?.Value;

					X509Certificate certificatSignature = buffer?.ToX509Certificate();

					if (certificatSignature is null)
						continue;

					// SingleOrDefault throws InvalidOperationException if one signature holds two
					// SigningTime elements in the same namespace. An absent or blank 1.3.2 value
					// falls through to the 1.2.2 lookup.
					string signdate = s?.Descendants(signDateTimev2XAdES132).SingleOrDefault()?.Value;

					if (string.IsNullOrWhiteSpace(signdate))
						signdate = s?.Descendants(signDateTimev2XAdES141).SingleOrDefault()?.Value;

					certificats.Add(new Certificat
					{
						SignatureDateTime = signdate.ToDateTimeNullable(),
						SignatureDN = certificatSignature.Subject,
						IdParent = s?.Parent?.Attribute("id")?.Value
					});
				}
			}

			return certificats;
		}
	}
}
