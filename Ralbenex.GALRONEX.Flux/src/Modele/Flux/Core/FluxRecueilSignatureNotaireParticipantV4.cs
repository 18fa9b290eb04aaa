using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Flux;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux.Interfaces;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Certificat = Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel.Certificat;
using DocumentsFlux = Ralbenex.GALRONEX.Flux.Modele.DocumentsFlux;
using RecueilType = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.RecueilType;
using CadreSignature = Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;

namespace Ralbenex.GALRONEX.Modele.Flux.Core
{
    /// <summary>
    /// Classe permettant de manipuler les flux syntéthiques représentant un recueil d'acte (acte d'identification, acte de jonction) devant être signés par les parties
    /// </summary>
    public class FluxRecueilSignatureNotaireParticipantV4 : FluxBase, IDisposable, IFluxRecueilSignatureNotaireParticipant
    {
        /// <summary>
        /// Représente le recueil à signer
        /// </summary>
        public RecueilSignatureType RecueilSignature { get; set; }

        [XmlIgnore]
        public string Crpcen
        {
            // Returns null, not an exception, when either level is missing; the file path logic
            // depends on this.
            get { return RecueilSignature?.Recueil?.CrpcenOffice; }
        }

        /// <summary>
        /// Remet à vide la liste des documents
        /// </summary>
        internal void ClearDocuments()
        {
            // The old list is cleared before a new one is assigned, so callers still holding the
            // previous instance also see it empty.
            Documents?.Clear();
            Documents = new DocumentsFlux();
        }

        [XmlIgnore]
        public string RecueilId
        {
            get { return RecueilSignature?.Recueil?.id; }
        }

        /// <summary>
        /// Retourne la liste des documents du flux
        /// </summary>
        /// <returns></returns>
        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }

        /// <summary>
        /// Retourne le recueil du flux converti dans le modèle interne
        /// </summary>
        /// <returns></returns>
        internal Ralbenex.GALRONEX.Flux.DTO.RecueilType GetRecueilSignature()
        {
            // No null guard here: use ContainsRecueilSignature first, since a missing recueil
            // throws.
            return RecueilSignature.Recueil.ToRalbenexType();
        }

        /// <summary>
        /// Indique si le flux contient un recueil à signer
        /// </summary>
        /// <returns></returns>
        internal bool ContainsRecueilSignature()
        {
            return RecueilSignature != null;
        }

        /// <summary>
        /// Permet de disposer la mémoire allouée via le notifier Dispose
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructeur privé
        /// </summary>
        private FluxRecueilSignatureNotaireParticipantV4()
        {

        }

         /// <summary>
        /// Constructeur privé
        /// </summary>
        private FluxRecueilSignatureNotaireParticipantV4(RecueilSignatureType recueilSignature)
        {
            RecueilSignature = recueilSignature;
        }


        /// <summary>
        /// Permet de deserialiser un flux xml recueilSignature.xml en v4.0
        /// </summary>
        /// <param name="filePath">chemin du fichier recueilSignature.xml</param>
        /// <returns></returns>
        public static FluxRecueilSignatureNotaireParticipantV4 CreateFromFile(string filePath)
        {
            return new FluxRecueilSignatureNotaireParticipantV4(CreateFromFile<RecueilSignatureType>(filePath));
        }

        /// <summary>
        /// Deserialisation d'un flux xml recueilSignature.xml depuis une chaine Base64 Zippe.
        /// </summary>
        /// <param name="fluxBase64Zippe">flux xml recueilSignature.xml au format Base64 Zippe</param>
        /// <returns></returns>
        public static FluxRecueilSignatureNotaireParticipantV4 CreateFromBase64ZippeValue(string fluxBase64Zippe)
        {
            // The compressed string is turned back into the plain form first, because the same
            // string deserialiser is used for both entry points.
            string unzipFlux = BZip2Helper.DecompressBase64String(fluxBase64Zippe);
            return new FluxRecueilSignatureNotaireParticipantV4(DeserialisationFromString<RecueilSignatureType>(unzipFlux));
        }

        /// <summary>
        /// Deserialisation d'un flux xml recueilSignature.xml depuis une chaine Base64 non Zippe.
        /// </summary>
        /// <param name="fluxBase64">flux xml recueilSignature.xml au format Base64 non Zippe</param>
        /// <returns></returns>
        public static FluxRecueilSignatureNotaireParticipantV4 CreateFromBase64UnzippeValue(string fluxBase64)
        {
            // The input is handed straight to the deserialiser, just like the unzipped value
            // above.
            return new FluxRecueilSignatureNotaireParticipantV4(DeserialisationFromString<RecueilSignatureType>(fluxBase64));
        }

        /// <summary>
        /// Permet de sauvegarder le flux notariale recueilSignature sur le poste client.
        /// La propriété Crpcen global fait baseDir du flux dans le contexte GALRONEX.
        /// </summary>
        /// <param name="pathes">répertoires  de travail de l'utilisateur</param>
        public void SaveRecueilSignatureToFile(UserPathes pathes)
        {
            string file = SerialisationFilePath(pathes);

            // No path can be built without user paths, an office code and a recueil id; in that
            // case nothing is written and no backup is made.
            if (string.IsNullOrWhiteSpace(file)) return;

            // The previous file is backed up before it is overwritten, so a failed write leaves a
            // copy; the backup is then passed on for disk-space handling once the save succeeds.
            var backupFile = FileUtil.BackupFile(file);

            SaveToFile(RecueilSignature, file);

            FileUtil.OptimiserDiskSpace(file, backupFile);
        }

        /// <summary>
        /// sérialise l'objet RecueilSignature en xml string
        /// </summary>
        /// <returns></returns>
        public override string SerialiseToString()
        {
            return SerialisationToString(RecueilSignature, false);
        }

        /// <summary>
        /// Base64 Zippe du recueil à signer
        /// </summary>
        /// <returns></returns>
        public string RecueilSignatureBase64ZippeValue()
        {
            return SerialisationBase64Zippe(RecueilSignature);
        }

        public string RecueilSignatureBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe(RecueilSignature);
        }

        /// <summary>
        /// Valide la structure du flux recueilSignature.xml
        /// La valeur du schéma est opérée sur la version de l'us
        /// </summary>
        public override void Validate()
        {
            Validators validators = new Validators();

            validators.Add(new NotNullObjectsValidator(new Dictionary<string, object>
            {
                {"RecueilSignature", RecueilSignature}
            }));

            // Null checks are added before the schema check, so a missing recueil is reported as
            // such rather than surfacing as a schema error.
            validators.Add(new SchemaV4Validator(this));
            // The validator list is rebuilt on every call, so repeated validations do not pile up
            // rules.
            Validators = validators;
            base.Validate();
        }

        /// <summary>
        /// Modifie le corps du recueil Signature à signer
        /// Insère la signature du participant
        /// </summary>
        /// <param name="identifiantSignataire"> identifiant signataire tel que mentionné dans le recueil Signature</param>
        /// <param name="natureSignataire">nature du participant signataire</param>
        /// <param name="signature">valeur binaire de la signature</param>
        /// <param name="corpsRecueil">corps du recueil contenant la signature à inserer</param>
        /// <param name="cadreSignatureContent">valeur du cadre de signature</param>
        public void ModifierFluxADeposer(string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, CadreSignature.CadreSignatureContent cadreSignatureContent)
        {
            SetSignaturesRecueil(identifiantSignataire, natureSignataire, signature, corpsRecueil, cadreSignatureContent);
        }

        internal string SerialisationBase64Zippe()
        {
            return SerialisationBase64Zippe(RecueilSignature);
        }


        private void SetSignaturesRecueil(string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, CadreSignature.CadreSignatureContent cadreSignatureContent)
        {
            var recueil = RecueilSignature.Recueil;
            // A flux without a Recueil cannot take a signature, so this fails early rather than
            // with a null reference below. RecueilSignature itself is not checked and throws if
            // null.
            if (recueil == null)
                throw new ApplicationException("Recueil non trouvé dans le flux RecueilSignature.");

            // The body is replaced for every kind of signer, but the signature itself is stored
            // only for a witness; any other nature leaves just the new body.
            recueil.CorpsRecueil.ImageCorps = corpsRecueil;

            //Cas du Témoin Ajout de la signature uniquement pour les témoins pour l'instant
            if (natureSignataire == NaturePartie.PartieTemoin)
                recueil.SetSignaturePartieTemoin(identifiantSignataire, signature, cadreSignatureContent);
        }

        /// <summary>
        /// Base64 Non Zippe du recueil signé
        /// </summary>
        /// <returns></returns>
        internal string SerialisationBase64NonZippe()
        {
            return SerialisationBase64NonZippe(RecueilSignature);
        }

        public string SerialisationFilePath(UserPathes pathes)
        {
            // Returns null instead of throwing, and the save relies on that null to skip writing.
            if (pathes == null || Crpcen == null || RecueilId == null) return null;

            return pathes.LocalTempPath.RecueilNPFilePath(Crpcen, RecueilId);
        }

        /// <summary>
        /// Pour libérer les ressources allouées au niveau du flux RecueilSignature
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Makes Dispose idempotent; the base class is released only once.
            if (disposed)
                return;

            if (disposing)
            {
                // Dropping the reference lets the deserialised tree, including signature and body
                // bytes, be garbage collected.
                RecueilSignature = null;
            }

            disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// retourne le code digest
        /// </summary>
        /// <returns></returns>
        internal byte[] GetDigestCode()
        {
            return RecueilSignature?.digestControl;
        }

        /// <summary>
        /// replace le recueil signé dans l'acte imparfait (methode d'extraction du corpsRecueil)
        /// </summary>
        /// <param name="acteImparfait"></param>
        /// <param name="recueilDezippe"></param>
        /// <returns></returns>
        internal static string IncorporeRecueilNPtoActeImparfait(string acteImparfait, string recueilDezippe)
        {
            string result = acteImparfait;
            var recueilType = recueilDezippe.DeserialiserString<RecueilSignatureType>();
            var recueil = recueilType?.Recueil;

            //recherche du contenu de RecueilSignature.
            const string regexRecueilSignature = "<(?:[\\w-]*:)?\\bRecueilSignature\\b[^>]*>(.*)</(?:[\\w-]*:)?RecueilSignature[\\s]*>";
            Regex regexSFilters = new Regex(regexRecueilSignature, RegexOptions.Singleline);
            var matches = regexSFilters.Matches(recueilDezippe);
            string recueilSignaturefilter = null;
            if (matches != null && matches.Count > 0)
            {
                // Only the first match is used; with a greedy pattern there is at most one anyway.
                foreach (Match match in matches)
                {
                    recueilSignaturefilter = match.Groups[1].Value;
                    break;
                }
            }

            // If the signed collection has no RecueilSignature element, the deed is returned
            // exactly as given.
            if (recueilSignaturefilter != null)
            {
                // The pattern matches one Recueil element, with any namespace prefix, whose
                // CrpcenOffice child equals the incoming recueil's office code; the tempered dots
                // keep the match from running across a nested or neighbouring Recueil tag. The
                // surrounding whitespace is consumed too, so the inserted content replaces the
                // indentation as well.
                const string patternRegex = "[\\s]*<(?:[\\w-]*:)?\\bRecueil\\b[^>]*>(?:(?!\\bRecueil\\b).)*?<(?:[\\w-]*:)?\\bCrpcenOffice\\b[^>]*>{0}</(?:[\\w-]*:)?\\bCrpcenOffice\\b[\\s]*>(?:(?!\\bRecueil\\b).)*?</(?:[\\w-]*:)?\\bRecueil\\b[\\s]*>[\\s]*";
                // The office code is inserted unescaped into the pattern, so any regex
                // metacharacter in it would change what is matched. When recueil is null (the
                // string did not deserialise), this line throws a NullReferenceException.
                string patternRegexCrpcenOFfice = string.Format(patternRegex, recueil.CrpcenOffice);
                // Regex.Replace substitutes every Recueil in the deed that carries this office
                // code, not only the first. If none match, the deed comes back unchanged with no
                // error.
                result = Regex.Replace(result, patternRegexCrpcenOFfice, recueilSignaturefilter, RegexOptions.Singleline);
            }

            return result;
        }

        /// <summary>
        /// retourne l'état de la validation
        /// </summary>
        /// <returns></returns>
        internal bool Validated()
        {
            // The cast throws if RulesValidated has no value, meaning Validate has not run yet.
            return (bool)RulesValidated;
        }

        /// <summary>
        /// Retourne le certificat de la famille
        /// Agit essentiellement sur la partie Documents
        /// </summary>
        /// <returns></returns>
        internal Certificat GetCertificat()
        {
            var recueil = RecueilSignature.Recueil;
            // Throws if RecueilSignature or its Recueil is null; the recueil id is used as the key
            // for the certificate lookup.
            return GetCertificat<RecueilType>(recueil, recueil.id);
        }
    }
}
