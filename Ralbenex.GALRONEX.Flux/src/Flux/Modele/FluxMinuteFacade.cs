using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Flux.Core;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System;
using System.Linq;


namespace Ralbenex.GALRONEX.Flux.Modele
{
    /// <summary>
    /// Sends every call to whichever of FluxMinuteV4 or FluxMinuteV1 matches Schema, which is fixed
    /// in the constructor. Only that one instance is ever filled, by FillFromBase64Value or
    /// FillFromFile, and the other stays null. Any Schema other than XmlMinuteV4 or XmlMinuteV1
    /// makes every member throw ArgumentOutOfRangeException. A call made before a fill, or after
    /// Dispose, reaches a null instance and throws NullReferenceException. The one exception is
    /// ContainsMinute on V4, which checks for null and returns false.
    /// </summary>
    public class FluxMinuteFacade : IDisposable
    {
        /// <summary>
        /// [ECA-1009] Création de la property FluxMinuteV4
        /// </summary>
        private FluxMinuteV4 FluxMinuteV4 { get; set; }

        /// <summary>
        /// [ECA-1009] Création de la property FluxMinuteV1
        /// </summary>
        private FluxMinuteV1 FluxMinuteV1 { get; set; }

        /// <summary>
        /// [ECA-962] Property de Schéma
        /// </summary>
        public SchemaEcaase Schema { get; }

        /// <summary>
        /// [ECA-1019] Ajout de la propriété MinuteDeposeeLength
        /// </summary>
        public long? MinuteDeposeeLength { get; set; }

        /// <summary>
        /// Set by Dispose(bool) so that the inner flux instances are released only on the first
        /// call.
        /// </summary>
        private bool disposed = false;
 
        /// <summary>
        /// [ECA-1009] Création du constructeur vide, nécessaire pour Fody. Sinon, il y a une erreur à l'exécution.
        /// </summary>
        private FluxMinuteFacade()
        {
        }

        /// <summary>
        /// [ECA-1009] Création du constructeur de la facade
        /// </summary>
        /// <param name="schema"></param>
        public FluxMinuteFacade(SchemaEcaase schema)
        {
            // init the schema
            this.Schema = schema;
        }

        /// <summary>
        /// [ECA-1009] Compte les mentions postérieures
        /// </summary>
        /// <returns></returns>
        public int CompterMentionsPosterieures() => Schema == SchemaEcaase.XmlMinuteV4
            ? this.FluxMinuteV4.CompterMentionsPosterieures()
            : (Schema == SchemaEcaase.XmlMinuteV1
                ? this.FluxMinuteV1.CompterMentionsPosterieures()
                : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Remplissage XmlMinuteV1 et XmlMinuteV4 à partir du fluxMinuteBase64
        /// </summary>
        /// <param name="fluxMinuteBase64"></param>
        public void FillFromBase64Value(string fluxMinuteBase64)
        {
            // Only the property that matches Schema is assigned. The other one keeps what it held,
            // which is normally null.
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4 = FluxMinuteV4.CreateFromBase64Value(fluxMinuteBase64);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1 = FluxMinuteV1.CreateFromBase64Value(fluxMinuteBase64);
                        break;
                    }
                default:
                    // Reached for any enum value outside the two supported schemas. The reported
                    // parameter name is Schema, not the argument of the method.
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Sauvegarde de la minute en fichier local
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="backup"></param>
        public void SaveMinuteToFile(string filePath, bool backup)
        {
            // backup is forwarded unchanged, and what it does is decided by the flux for the
            // current schema.
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.SaveMinuteToFile(filePath, backup);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.SaveMinuteToFile(filePath, backup);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Vérifie si la minute contient une minute
        /// </summary>
        /// <returns>true si la minute contient <Minute> (quelque soit son contenu), false sinon</returns>
        public bool ContainsMinute()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? (FluxMinuteV4 != null && FluxMinuteV4.ContainsMinute())
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.ContainsMinute()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet de sérialiser la minute
        /// </summary>
        /// <returns></returns>
        public string SerialiseToString()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.SerialiseToString()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? this.FluxMinuteV1.SerialiseToString()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir la minute à partir du desiarlization des tag
        /// </summary>
        /// <returns></returns>
        public string MinuteBase64NonZippeValue()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.MinuteBase64NonZippeValue()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.MinuteBase64NonZippeValue()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Extraire les Certificats de tous les XmlCertificat de minute ET des annexes de type Acte
        /// </summary>
        public void ExtraireCertificats()
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.ExtraireCertificats();
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.ExtraireCertificats();
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet d’obtenir les certificats X509 utilisés dans Église AAE au format certificats
        /// </summary>
        /// <returns></returns>
        public Certificats GetCertificats()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetCertificats()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.GetCertificats()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet de changer le corps d'une annexe
        /// </summary>
        /// <param name="id">ID de l'annexe</param>
        /// <param name="corpsAnnexe">Corps au format byte[]</param>
        public void SetCorpsAnnexe(string id, byte[] corpsAnnexe)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.SetCorpsAnnexe(id, corpsAnnexe);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.SetCorpsAnnexe(id, corpsAnnexe);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet d’obtenir documents en tant que plus petit commun dénominateur entre XmlMinuteV4 et XmlMinuteV1 (cf. ExtraireDocuments)
        /// </summary>
        /// <returns></returns>
        public DocumentsFlux GetDocuments()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetDocuments()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.GetDocuments()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir les DonnésTechniquesMinute en tant que plus petit commun dénominateur entre XmlMinuteV4 et XmlMinuteV1 (cf. ExtraireDocuments)
        /// </summary>
        /// <returns></returns>
        public DonneesTechniquesMinute GetDonneesTechniquesMinute()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetDonneesTechniquesMinute()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? this.FluxMinuteV1.GetDonneesTechniquesMinute()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir les annexes de l'acte en tant que plus petit commun dénominateur entre XmlMinuteV4 et XmlMinuteV1 (cf. GetRecueilsElement)
        /// </summary>
        /// <returns></returns>
        public AnnexesTypeAnnexe[] GetAnnexesActe()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetAnnexesActe()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.GetAnnexesActe()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Extrait les documents de la minute en tant que plus petit commun dénominateur entre XmlMinuteV4 et XmlMinuteV1
        /// </summary>
        /// <param name="userPathes">Enregistre les documents associés à la minute dans le dossier de travail associé au dossier</param>
        /// <param name="progression">Enregistre la progression de la fonction dans l'objet de progression</param>
        public void ExtraireDocuments(UserPathes userPathes, ProgressionViewModel progression)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.ExtraireDocuments(userPathes, progression);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.ExtraireDocuments(userPathes, progression);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Vérifie si l'acte contient des annexes
        /// </summary>
        /// <returns></returns>
        public bool ContainsAnnexesActe()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.ContainsAnnexesActe()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.ContainsAnnexesActe()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir la minute en BASE64 zippé à partir du desiarlization des tag
        /// </summary>
        /// <returns></returns>
        public string MinuteBase64ZippeValue()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.MinuteBase64ZippeValue()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.MinuteBase64ZippeValue()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Récupère l'objet de l'acte
        /// </summary>
        /// <returns></returns>
        public string GetObjet()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.Objet
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.Objet
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Change l'objet de l'acte
        /// </summary>
        /// <param name="value"></param>
        public void SetObjet(string value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.Objet = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.Objet = value;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Change le chrono de l'Office
        /// </summary>
        /// <param name="value"></param>
        public void SetChronoOffice(string value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.ChronoOffice = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.ChronoOffice = value;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Change le référent notarial de l'Office
        /// </summary>
        /// <param name="value"></param>
        public void SetCrpcenOffice(string value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.CrpcenOffice = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.CrpcenOffice = value;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Change la référence notarial de l'Office
        /// </summary>
        /// <param name="value"></param>
        public void SetNotaireRef(string value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.NotaireRef = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    // For V1 the value is dropped without error, so callers can call this whatever
                    // the schema.
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Change la référence clerc de l'Office
        /// </summary>
        /// <param name="value"></param>
        public void SetClercRef(string value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.ClercRef = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    // For V1 the clerk reference is dropped without error, as in SetNotaireRef.
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Change le notaire type de l'Office
        /// </summary>
        /// <param name="value"></param>
        public void SetNotaireType(NotaireType value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.NotaireType = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.NotaireType = value;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet d’obtenir le recueil du notaire instrumentaire
        /// </summary>
        /// <returns></returns>
        public RecueilType GetRecueilNotaireInstrumentaire()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetRecueilNotaireInstrumentaire()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? this.FluxMinuteV1.GetRecueilNotaireInstrumentaire()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir les recueils des notaires participants
        /// </summary>
        /// <returns></returns>
        public RecueilType[] GetRecueilsNotairesParticipants()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetRecueilsNotairesParticipants()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.GetRecueilsNotairesParticipants()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir l’index du recueil du notaire instrumentaire
        /// </summary>
        /// <returns></returns>
        private int? GetIndexRecueilNotaireInstrumentaire()
           => Schema == SchemaEcaase.XmlMinuteV4
                ? this.FluxMinuteV4.GetIndexRecueilNotaireInstrumentaire()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.GetIndexRecueilNotaireInstrumentaire()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’ajouter le recueil du notaire instrumentaire à la minute
        /// </summary>
        /// <param name="recueilNotaireInstrumentaire"></param>
        public void SetRecueilNotaireInstrumentaire(RecueilType recueilNotaireInstrumentaire)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.SetRecueilNotaireInstrumentaire(recueilNotaireInstrumentaire);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.SetRecueilNotaireInstrumentaire(recueilNotaireInstrumentaire);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de changer les recueils de la minute
        /// </summary>
        /// <param name="recueils"></param>
        public void SetRecueils(RecueilType[] recueils)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.SetRecueils(recueils);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    // For V1 the call does nothing and the existing recueils stay as they were.
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de valider la minute vis à vis des Schéma XSD associé
        /// </summary>
        public void Validate()
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.Validate();
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.Validate();
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Renvoi un ValidationResult par rapport au schéma XSD de la minute en cours
        /// </summary>
        internal ValidationResult CheckMinute()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? FluxMinuteV4.CheckMinute()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.CheckMinute()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Ajoute la signature du notaire instrumentaire à la minute
        /// </summary>
        /// <param name="identifiantRecueil"></param>
        /// <param name="identifiantSignataire"></param>
        /// <param name="natureSignataire"></param>
        /// <param name="signature"></param>
        /// <param name="corpsRecueil"></param>
        /// <param name="acteModifieParNotaireInstrumentaire"></param>
        /// <param name="cadreSignatureContent"></param>
        public void ModifierFluxADeposer(string identifiantRecueil, string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, byte[] acteModifieParNotaireInstrumentaire, CadreSignatureContent cadreSignatureContent)
        {
            // All seven arguments are passed through unchanged and in the same order for both
            // schemas.
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.ModifierFluxADeposer(identifiantRecueil, identifiantSignataire, natureSignataire, signature, corpsRecueil, acteModifieParNotaireInstrumentaire, cadreSignatureContent);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.ModifierFluxADeposer(identifiantRecueil, identifiantSignataire, natureSignataire, signature, corpsRecueil, acteModifieParNotaireInstrumentaire, cadreSignatureContent);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Ecrit dans le noeud Minute/DonneesTechniquesMinute/DigestControle la valeur digest
        /// </summary>
        /// <param name="value"></param>
        public void SetDigestControl(byte[] value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.DigestControl = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.DigestControl = value;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Ecrit dans le noeud Minute/DonneesTechniquesMinute/DigestControleClerc la valeur digest
        /// </summary>
        /// <param name="value"></param>
        public void SetDigestClercControl(byte[] value)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.DigestClercControl = value;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    // For V1 the clerk digest is dropped without error. Only SetDigestControl
                    // reaches both schemas.
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet d’extraire dans un répertoire les actes
        /// </summary>
        /// <param name="annexeFolderPath">chemin du répertoire où déposer les annexes</param>
        public void ExtraireAnnexes(string annexeFolderPath)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.ExtraireAnnexes(annexeFolderPath);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.ExtraireAnnexes(annexeFolderPath);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de changer la date d’établissement de l’acte
        /// </summary>
        /// <param name="dateSignature"></param>
        public void SetDateEtablissement(DateTime? dateSignature)
        {
            // A null dateSignature is forwarded as is, and the flux decides what null means.
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        this.FluxMinuteV4.SetDateEtablissement(dateSignature);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        this.FluxMinuteV1.SetDateEtablissement(dateSignature);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de renseigner le corps AAE
        /// </summary>
        /// <param name="corpsAAE"></param>
        public void SetCorpsAAE(byte[] corpsAAE)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.CorpsAAE = corpsAAE;
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.CorpsAAE = corpsAAE;
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de changer le texte du corpsAAE pour la date de signature
        /// </summary>
        /// <param name="dateSignature"></param>
        private void SetTexteCorpsAAEDateSignature(string dateSignature)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.SetTexteCorpsAAEDateSignature(dateSignature);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.SetTexteCorpsAAEDateSignature(dateSignature);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de changer le texte du corpsAAE pour les cadres de signature
        /// </summary>
        /// <param name="cadreSignatureTexte"></param>
        public void SetTexteCorpsAAECadreSignature(string cadreSignatureTexte)
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4.SetTexteCorpsAAECadreSignature(cadreSignatureTexte);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1.SetTexteCorpsAAECadreSignature(cadreSignatureTexte);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] La validation du document XSD est elle OK ?
        /// </summary>
        /// <returns></returns>
        public bool IsValide()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? FluxMinuteV4.IsValide()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.IsValide()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        #region  Wrapping [ECA-1009] Méthodes appelées depuis le Framework

        /// <summary>
        /// [ECA-1009] Permet d’obtenir les recueils : plus petit commun dénominateur entre XmlMinuteV4 et XmlMinuteV1, puisque la propriété Recueils de V4 possède une List<RecueilType>
        /// </summary>
        /// <returns></returns>
        public RecueilType[] GetRecueils()
        {
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        return this.FluxMinuteV4.GetRecueils();
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        return FluxMinuteV1.GetRecueils();
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet de remplir les FLuxMinuteV4 et FluxMinuteV1 à partir d'un fichier local Minute.xml
        /// </summary>
        /// <param name="fileNameMinuteLocale"></param>
        public void FillFromFile(string fileNameMinuteLocale)
        {
            // The previous instance is replaced, not merged with the file content.
            switch (Schema)
            {
                case SchemaEcaase.XmlMinuteV4:
                    {
                        FluxMinuteV4 = FluxMinuteV4.CreateFromFile(fileNameMinuteLocale);
                        break;
                    }
                case SchemaEcaase.XmlMinuteV1:
                    {
                        FluxMinuteV1 = FluxMinuteV1.CreateFromFile(fileNameMinuteLocale);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(Schema));
            }
        }

        /// <summary>
        /// [ECA-1009] Permet l'accès de la lecture du digest du control
        /// </summary>
        /// <returns></returns>
        public byte[] GetDigestControl()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? FluxMinuteV4.DigestControl
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? this.FluxMinuteV1.DigestControl
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] La minute a t-elle été validé ?
        /// </summary>
        /// <returns></returns>
        public bool Validated()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? FluxMinuteV4.Validated()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? this.FluxMinuteV1.Validated()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));

        /// <summary>
        /// [ECA-1009] Permet d’obtenir la trace de la minute
        /// </summary>
        /// <returns></returns>
        public string GetTraces()
            => Schema == SchemaEcaase.XmlMinuteV4
                ? FluxMinuteV4.ToTrace(0).ToString()
                : (Schema == SchemaEcaase.XmlMinuteV1
                    ? FluxMinuteV1.ToTrace(0).ToString()
                    : throw new ArgumentOutOfRangeException(nameof(Schema)));
        #endregion

        #region Dispose 
        /// <summary>
        /// Calling this more than once has no further effect, because the inner references are
        /// cleared on the first call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed is set even when disposing is false, although within this class this method is
        /// only reached from Dispose(), with true.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!disposed)
                if (disposing)
                {
                    // Null-conditional because at most one of the two is filled, and neither is
                    // filled if no Fill method ran.
                    FluxMinuteV1?.Dispose();
                    FluxMinuteV4?.Dispose();
                    // Clearing the references means later calls through the facade fail with
                    // NullReferenceException instead of reaching a disposed flux.
                    FluxMinuteV1 = null;
                    FluxMinuteV4 = null;
                }
            // Indicate that the instance has been disposed. 
            disposed = true;
        }
        #endregion

        /// <summary>
        /// Retourne le nombre de signatures de l'ensemble des recuils
        /// </summary>
        public static int SignatairesRecueilsCount(RecueilType[] recueils)
        {
            // Counts the entries of SignaturePartiesTemoins across all recueils. For example, two
            // recueils with 2 and 3 entries give 5.
            var result = 0;
            // Null or empty input gives 0. Further on, a null recueil or a null
            // SignaturePartiesTemoins would throw.
            if (recueils == null || !recueils.Any()) return 0;

            foreach (var r in recueils)
            {
                // The entries are not inspected, so null entries are counted too.
                foreach (var s in r.SignaturePartiesTemoins)
                {
                    result++;
                }
            }
            return result;
        }
    }
}
