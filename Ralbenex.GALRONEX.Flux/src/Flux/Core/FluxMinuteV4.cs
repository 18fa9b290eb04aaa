using DTO = Ralbenex.GALRONEX.Flux.DTO;
using ECV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;
using ENUM = Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Flux.Core
{
    /// <summary>
    /// Wraps one deed package (the minute) and exposes its signed data; every member below reads or
    /// writes through Minute, so most throw once it is null or disposed.
    /// </summary>
    public class FluxMinuteV4 : FluxBase, IDisposable
    {
        private ECV4.MinuteType Minute { get; set; }

        private bool disposed = false;

        #region Constructeurs

        /// <summary>
        /// Kept private so a wrapper is never built without going through a minute.
        /// </summary>
        private FluxMinuteV4() { }

        public FluxMinuteV4(ECV4.MinuteType minute)
        {
            // la minute
            Minute = minute;
        }

        #endregion Constructeurs

        /// <summary>
        /// Cré une minute à partir d'un fichier xml
        /// </summary>
        /// <param name="filePath">Chemin du fichier à désérialiser</param>
        /// <returns></returns>
        public static FluxMinuteV4 CreateFromFile(string filePath)
        {
            return new FluxMinuteV4(CreateFromFile<ECV4.MinuteType>(filePath));
        }


        /// <summary>
        /// Créé une minute à partir du contenu encodé en base64 du flux XML de la minute
        /// </summary>
        /// <param name="fluxMinuteBase64">Le contenu bae64 du flux XML de la minute</param>
        /// <returns></returns>
        public static FluxMinuteV4 CreateFromBase64Value(string fluxMinuteBase64)
        {
            // A null input yields a null wrapper instead of an exception, so callers must test the
            // result.
            if (fluxMinuteBase64 == null)
                return null;
            return new FluxMinuteV4(DeserialisationBase64NonZippe<ECV4.MinuteType>(fluxMinuteBase64));
        }


        public void SaveMinuteToFile(string filePath, bool backup)
        {
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException($"Le nom du fichier n'est pas défini.");

            string backupFilePath = null;

            // The backup path stays null when no backup is asked for, and that null is then handed
            // to the disk clean-up step.
            if (backup)
                backupFilePath = FileUtil.BackupFile(filePath);

            // The minute is written first; the clean-up call after it relies on the new file
            // existing.
            SaveToFile(Minute, filePath);
            FileUtil.OptimiserDiskSpace(filePath, backupFilePath);
        }

        internal ECV4.MentionPosterieureSigneeType GetMentionsDeposees()
        {
            return Minute?.MentionPosterieure;
        }

        #region Propriétés communes

        public override string SerialiseToString()
        {
            return SerialisationToString(Minute, false);
        }

        public string MinuteBase64NonZippeValue()
        {
            return SerialisationBase64NonZippe<ECV4.MinuteType>(Minute);
        }

        public string MinuteBase64ZippeValue()
        {
            return SerialisationBase64Zippe<ECV4.MinuteType>(Minute);
        }

        #endregion Propriétés communes

        public bool ContainsMinute()
        {
            return Minute != null;
        }

        public DonneesTechniquesMinute GetDonneesTechniquesMinute()
        {
            return Minute.GetDonneesTechniquesMinute();
        }

        public MetadonneesActeDocument GetMetadonneesActe()
        {
            return Minute?.Acte?.GetMetadonneesActeDocument();
        }

        public DonneesTechniquesAnnexe[] GetDonneesTechniquesAnnexes()
        {
            return Minute?.Acte?.GetDonneesTechniquesAnnexes();
        }

        public ECV4.AnnexesTypeAnnexe[] GetAnnexesCorps()
        {
            return Minute?.Acte?.DonneesSigneesCommunes?.AnnexesActe;
        }

        public DTO.RecueilType GetRecueilNotaireInstrumentaire()
        {
            // Takes the first recueil of type AU; if there is none, ni is null and is still passed
            // to the conversion.
            ECV4.RecueilType ni = Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil
                .Where(r => r.NotaireType == ECV4.NotaireType.AU) // AU
                .FirstOrDefault();
            return ni.ToRalbenexType();
        }

        public DTO.RecueilType[] GetRecueilsNotairesParticipants()
        {
            // Every recueil that is not AU counts as a participant, so an empty array is returned
            // when only the AU recueil exists.
            ECV4.RecueilType[] notairesParticipants = Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil
               .Where(r => r.NotaireType != ECV4.NotaireType.AU) // AU
               .ToArray();
            return notairesParticipants.ToRalbenexType();
        }

        internal Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel.Certificats GetCertificats()
        {
            return Certificats;
        }

        internal DocumentsFlux GetDocuments()
        {
            return Documents;
        }

        /// <summary>
        /// Returns the position of the first AU recueil, or null when none exists, so
        /// SetRecueilNotaireInstrumentaire can replace it in place.
        /// </summary>
        public int? GetIndexRecueilNotaireInstrumentaire()
        {
            for (int i = 0; i < Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil.Length; i++)
            {
                if (Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil[i].NotaireType == ECV4.NotaireType.AU)
                    return i;
            }
            return null;
        }

        #region Modification du flux

        /// <summary>
        /// Does nothing when the package has no annexes or when no annexe matches the id; when
        /// several share the id, only the first is updated.
        /// </summary>
        internal void SetCorpsAnnexe(string id, byte[] corpsAnnexe)
        {
            // corps des annexes d'acte
            ECV4.AnnexesTypeAnnexe[] annexesCorps = Minute.Acte.DonneesSigneesCommunes.AnnexesActe;
            if (annexesCorps != null)
            {
                // les annexes sont trouvées via l'id
                ECV4.AnnexesTypeAnnexe corpsAnnexeActe = annexesCorps
                    .Where(a => a.id == id)
                    .FirstOrDefault();
                if (corpsAnnexeActe != null)
                {
                    corpsAnnexeActe.Value = corpsAnnexe;
                }
            }
        }

        #endregion Modification du flux

        internal DTO.AnnexesTypeAnnexe[] GetAnnexesActe()
        {
            return Minute.Acte.DonneesSigneesCommunes.AnnexesActe.ToRalbenexType();
        }

        internal bool ContainsAnnexesActe()
        {
            ECV4.AnnexesTypeAnnexe[] annexes = Minute?.Acte?.DonneesSigneesCommunes?.AnnexesActe;
            // An empty annexes array counts the same as no annexes.
            return annexes != null && annexes.Length > 0;
        }

        internal void ExtraireCertificats()
        {
            ExtraireCertificats<ECV4.MinuteType>(Minute);
        }

        #region Modification du flux

        #region Recueil
        public void SetRecueilNotaireInstrumentaire(DTO.RecueilType recueilNotaireInstrumentaire)
        {
            if (recueilNotaireInstrumentaire == null)
                return;
            // The new recueil replaces the existing AU entry at its index; without an AU entry
            // nothing is stored, and the call returns silently.
            int? index = GetIndexRecueilNotaireInstrumentaire();
            if (!index.HasValue)
                return;
            Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil[index.Value] = recueilNotaireInstrumentaire.ToEcaaseV4();
        }

        public void SetRecueils(DTO.RecueilType[] recueils)
        {
            // Replaces the whole collection, so any recueil missing from the argument is dropped
            // from the package.
            Minute.Acte.DonneesSigneesNI.RecueilsActe.Recueil = recueils.ToEcaaseV4();
        }
        #endregion Recueil

        #endregion Modification du flux

        public override void Validate()
        {
            // The validator set is rebuilt on every call and assigned before base.Validate, so the
            // base class always runs against this minute.
            Validators validators = new Validators
            {
                new NotNullObjectsValidator(new Dictionary<string, object>
                {
                    {nameof(Minute), Minute}
                }),
                new SchemaV4Validator(this),
                new NbNotairesInstrumentairesValidator(this)
            };

            Validators = validators;
            base.Validate();
        }

        #region Modifier flux à déposer

        /// <summary>
        /// Modifie le flux à déposer avec les informations données tout en vérifiant la cohérence des informations données
        /// </summary>
        /// <param name="identifiantRecueil"></param>
        /// <param name="identifiantSignataire"></param>
        /// <param name="natureSignataire"></param>
        /// <param name="signature"></param>
        /// <param name="corpsRecueil"></param>
        /// <param name="acteModifieParNotaireInstrumentaire"></param>
        /// <param name="cadreSignatureContent"></param>
        public void ModifierFluxADeposer(
            string identifiantRecueil,
            string identifiantSignataire,
            ENUM.NaturePartie natureSignataire,
            byte[] signature,
            byte[] corpsRecueil,
            byte[] acteModifieParNotaireInstrumentaire,
            CadreSignatureContent cadreSignatureContent)
        {
            // modification du recueil en fonction des paramètres donnés
            SetSignaturesRecueil(identifiantRecueil, identifiantSignataire, natureSignataire, signature, corpsRecueil, cadreSignatureContent);

            // update Texte corps acte
            SetTexteCorpsAAECadreSignature(cadreSignatureContent.ToTexteBrut());

            // Si le signataire est le notaire officiel alors on modifie les données de l'acte dans le flux 
            if (natureSignataire == ENUM.NaturePartie.NotaireInstrumentaire)
            {
                // update Texte corps acte
                SetTexteCorpsAAEDateSignature(cadreSignatureContent.DateSignatureFormattee);

                // update metadonnees acte
                SetDateEtablissement(cadreSignatureContent.DateSignature);

                // update corps acte
                CorpsAAE = acteModifieParNotaireInstrumentaire;
            }
        }

        /// <summary>
        /// Extraire les annexes d'actes dans le dossier passé en paramètre et remplace la zone dans le XML par du vide
        /// </summary>
        /// <param name="annexeFolderPath"></param>
        public void ExtraireAnnexes(string annexeFolderPath)
        {
            // si rien de spécifié alors on retour
            if (string.IsNullOrWhiteSpace(annexeFolderPath))
                return;

            // pour chaque annexes
            foreach (var annexeCorpsType in Minute.Acte.DonneesSigneesCommunes.AnnexesActe ?? new ECV4.AnnexesTypeAnnexe[0])
            {
                // The file name is derived from the annexe id, so annexes that share an id map to
                // the same file.
                string annexeFileName = Common.Constantes.KeyImageCorpsAnnexeActe(annexeCorpsType.id, false);
                string annexeFilePath = Path.Combine(annexeFolderPath, annexeFileName);

                // si le fichier existe déjà on n'extrait pas ?
                if (!File.Exists(annexeFilePath))
                    DocumentFlux.Extraire(annexeCorpsType.Value, annexeFilePath);

                // on supprime le contenu de la zone dans le flux XML
                annexeCorpsType.Value = null;
            }
        }

        public void SetSignaturesRecueil(
            string identifiantRecueil,
            string identifiantSignataire,
            ENUM.NaturePartie natureSignataire,
            byte[] signature,
            byte[] corpsRecueil,
            CadreSignatureContent cadreSignatureContent)
        {
            // ensemble des recueil du flux
            ECV4.RecueilType[] recueils = Minute?.Acte?.DonneesSigneesNI?.RecueilsActe?.Recueil;

            // A missing collection is an error here, whereas the getters above return null in that
            // case.
            if (recueils == null)
                throw new ApplicationException("Il n'y a aucun recueil dans le flux");

            // récupération du recueil en fonction de l'identifiant
            ECV4.RecueilType rec = recueils
                .Where(r => r.id == identifiantRecueil)
                .FirstOrDefault();

            // si on a pas trouvé de recueil avec l'id donné
            if (rec == null)
                throw new ApplicationException("Recueil " + identifiantRecueil + " non trouvé.");

            // image du corps du recueil
            rec.CorpsRecueil.ImageCorps = corpsRecueil;

            // si c'est un témoin -> position signature du témoin (SignaturesPartieTemoin)
            if (natureSignataire == ENUM.NaturePartie.PartieTemoin)
                rec.SetSignaturePartieTemoin(identifiantSignataire, signature, cadreSignatureContent);
        }

        public void SetDateEtablissement(DateTime? dateSignature)
        {
            ECV4.MetaDonneesActeType metaDonneesAct = Minute.Acte.DonneesSigneesCommunes.MetaDonneesActe;
            // Throws when dateSignature has no value.
            metaDonneesAct.DateEtablissement = dateSignature.Value;
        }

        public byte[] CorpsAAE { get => ImageCorpsAAE.Value; set => ImageCorpsAAE.Value = value; }

        public ECV4.CorpsTypeImageCorps ImageCorpsAAE
        {
            get => Minute.Acte.DonneesSigneesCommunes.CorpsActe.ImageCorps;
            set => Minute.Acte.DonneesSigneesCommunes.CorpsActe.ImageCorps = value;
        }

        public void SetTexteCorpsAAEDateSignature(string dateSignature)
        {
            // si la date signature n'est pas renseignée alors pas de modification
            if (string.IsNullOrWhiteSpace(dateSignature))
                return;

            // Construction du nouveau texte corps de l'acte :
            // 		- Insérer la date signée à la première ligne
            StringBuilder sb = new StringBuilder(dateSignature).AppendLine();
            sb.AppendLine().AppendLine(Minute.Acte.DonneesSigneesCommunes.CorpsActe.TexteCorps);

            // ecriture du texte corps de l'acte modifié en mémoire
            Minute.Acte.DonneesSigneesCommunes.CorpsActe.TexteCorps = sb.ToString();
        }

        public void SetTexteCorpsAAECadreSignature(string cadreSignatureTexte)
        {
            // si rien n'est renseigné alors on ne fait rien
            if (string.IsNullOrWhiteSpace(cadreSignatureTexte))
                return;

            // Obtention du texte corps de l'acte :
            // -> on supprime les sauty à la fin
            string texteCorpsActe = Minute.Acte.DonneesSigneesCommunes.CorpsActe.TexteCorps.Trim();

            // Construction du nouveau texte corps de l'acte :
            // 		- Ajout des blancs avant et après le cadre de signature
            // 		- Stocker le cadre signé à la suite du texte corps de l'acte
            StringBuilder sb = new StringBuilder(texteCorpsActe).AppendLine();
            sb.AppendLine().AppendLine(cadreSignatureTexte.Trim());

            // ecriture du texte corps de l'acte modifié en mémoire
            Minute.Acte.DonneesSigneesCommunes.CorpsActe.TexteCorps = sb.ToString();
        }

        #endregion Modifier flux à déposer

        public ValidationResult CheckMinute()
        {
            return Check(Minute);
        }

        /// <summary>
        /// Reports an error when the number of AU recueils is zero or more than one; a minute with
        /// no recueils at all passes this check.
        /// </summary>
        private ValidationResult Check(ECV4.MinuteType fluxContent)
        {
            ValidationResult validation = new ValidationResult();

            // la présence du recueil à conserver par le notaire instrumentaire
            ECV4.RecueilType[] recueils = fluxContent?.Acte?.DonneesSigneesNI?.RecueilsActe?.Recueil;

            if (recueils != null)
            {
                // on obtient le nombre de recueils à destination du notaire instrumentaire AU : destinataire certifié par un AUT 
                int recueilAU = recueils.ToList()
                                        .Where(r => r.NotaireType == ECV4.NotaireType.AU)
                                        .Count();

                if (recueilAU == 0)
                    validation.CodeErreur = ENUM.Erreurs.AucunRecueilNotaireInstrumentaire;
                else if (recueilAU > 1)
                {
                    validation.CodeErreur = ENUM.Erreurs.PlusieursRecueilsPourLeNotaireInstrumentaire;
                    validation.Remark = string.Format("Il y a {0} recueils destinés au notaire instrumentaire", recueilAU);
                }
            }

            return validation;
        }

        protected override void Dispose(bool disposing)
        {
            // Guards against a second dispose, so the base Dispose also runs only once.
            if (disposed)
                return;

            if (disposing)
            {
                // free managed resources
                Minute = null;
                Certificats = null;
            }

            disposed = true;
            //dispose the parent resources
            base.Dispose(disposing);
        }

        public bool IsValide()
        {
            // Validate runs only the first time; later calls reuse the stored result.
            if (!RulesValidated.HasValue)
                Validate();
            return RulesValidated.HasValue && RulesValidated == true;
        }

        public DTO.RecueilType[] GetRecueils()
        {
            var recueils = Minute?.Acte?.DonneesSigneesNI?.RecueilsActe;
            // An empty collection gives null, not an empty array.
            if (recueils == null || recueils.Recueil == null || recueils.Recueil.Count() == 0)
                return null;
            return recueils.Recueil.ToRalbenexType();
        }

        internal byte[] DigestControl { get => Minute.digestControl; set => Minute.digestControl = value; }
        internal byte[] DigestClercControl { get => Minute.digestClercControl; set => Minute.digestClercControl = value; }

        #region Metadonnées actes
        public string Objet { get => Minute.Acte.DonneesSigneesCommunes.MetaDonneesActe.Objet; set => Minute.Acte.DonneesSigneesCommunes.MetaDonneesActe.Objet = value; }
        public string ChronoOffice { get => Minute.Acte.DonneesSigneesCommunes.MetaDonneesActe.NumeroChronoOffice; set => Minute.Acte.DonneesSigneesCommunes.MetaDonneesActe.NumeroChronoOffice = value; }
        #endregion Metadonnées actes

        #region Données techniques minute
        public string CrpcenOffice { get => Minute.DonneesTechniquesActe.CrpcenOffice; set => Minute.DonneesTechniquesActe.CrpcenOffice = value; }
        public string NotaireRef { get => Minute.DonneesTechniquesActe.NotaireRef; set => Minute.DonneesTechniquesActe.NotaireRef = value; }
        public string ClercRef { get => Minute.DonneesTechniquesActe.ClercRef; set => Minute.DonneesTechniquesActe.ClercRef = value; }
        public DTO.NotaireType NotaireType { get => Minute.DonneesTechniquesActe.NotaireType.ToRalbenexType(); set => Minute.DonneesTechniquesActe.NotaireType = value.ToEcaaseV4(); }
        #endregion Données techniques minute

        internal bool Validated()
        {
            // Throws if Validate has never run.
            return RulesValidated.Value;
        }
    }
}
