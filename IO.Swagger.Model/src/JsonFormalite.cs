/*
 * Carries one record of eighty-six optional properties between JSON text and C# code: mostly
 * nullable decimals and strings, plus four properties typed as JsonActeTypeFormalite,
 * JsonTypeFormalite, JsonRetourType and JsonHypothequesRadiationType. The constructor takes every
 * property as an optional argument and stores it unchanged, and no property is required, converted
 * or checked, so any subset may be null. ToJson writes the record through Newtonsoft.Json under
 * the DataMember names and leaves out properties that hold their type's default. Equals compares
 * all properties in declaration order, and GetHashCode folds the non-null ones into a 41/59
 * polynomial, so equal instances hash alike. ToString lists the same properties for reading, and
 * Validate reports no errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonFormalite
    /// </summary>
    [DataContract]
    public class JsonFormalite : IEquatable<JsonFormalite>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFormalite" /> class.
        /// </summary>
        /// <param name="formaliteId">formaliteId.</param>
        /// <param name="acteType">acteType.</param>
        /// <param name="acteId">acteId.</param>
        /// <param name="type">type.</param>
        /// <param name="bureauId">bureauId.</param>
        /// <param name="depotDate">depotDate.</param>
        /// <param name="retourCode">retourCode.</param>
        /// <param name="retourDate">retourDate.</param>
        /// <param name="successionBureauNumero">successionBureauNumero.</param>
        /// <param name="successionDate">successionDate.</param>
        /// <param name="oppositionNotificationDate">oppositionNotificationDate.</param>
        /// <param name="oppositionNotificationDestinataire">oppositionNotificationDestinataire.</param>
        /// <param name="oppositionNotificationObjet">oppositionNotificationObjet.</param>
        /// <param name="bordereauEnregistrementDate">bordereauEnregistrementDate.</param>
        /// <param name="bordereauEnregistrementFolioNumero">bordereauEnregistrementFolioNumero.</param>
        /// <param name="bordereauEnregistrementLibelle">bordereauEnregistrementLibelle.</param>
        /// <param name="bordereauEnregistrementNumero">bordereauEnregistrementNumero.</param>
        /// <param name="bordereauEnregistrementCase">bordereauEnregistrementCase.</param>
        /// <param name="bordereauEnregistrementMontantDroits">bordereauEnregistrementMontantDroits.</param>
        /// <param name="hypothequesEnregistrementDate">hypothequesEnregistrementDate.</param>
        /// <param name="hypothequesVolume">hypothequesVolume.</param>
        /// <param name="hypothequesNumero">hypothequesNumero.</param>
        /// <param name="hypothequesMontantDroits">hypothequesMontantDroits.</param>
        /// <param name="hypothequesLibelle">hypothequesLibelle.</param>
        /// <param name="hypothequesRectifEnregistrementDate">hypothequesRectifEnregistrementDate.</param>
        /// <param name="hypothequesRectifVolume">hypothequesRectifVolume.</param>
        /// <param name="hypothequesRectifNumero">hypothequesRectifNumero.</param>
        /// <param name="hypothequesRectifMontantDroits">hypothequesRectifMontantDroits.</param>
        /// <param name="hypothequesRectifLibelle">hypothequesRectifLibelle.</param>
        /// <param name="tribunalGreffeDescription">tribunalGreffeDescription.</param>
        /// <param name="tribunalGreffeEnregistrementDate">tribunalGreffeEnregistrementDate.</param>
        /// <param name="tribunalGreffeReferences">tribunalGreffeReferences.</param>
        /// <param name="tribunalGreffeJournalNom">tribunalGreffeJournalNom.</param>
        /// <param name="tribunalGreffeParutionDate">tribunalGreffeParutionDate.</param>
        /// <param name="tribunalGreffeBodaccParutionDate">tribunalGreffeBodaccParutionDate.</param>
        /// <param name="copieExecutoireDate">copieExecutoireDate.</param>
        /// <param name="copieExecutoireDestinataire">copieExecutoireDestinataire.</param>
        /// <param name="parapheurId">parapheurId.</param>
        /// <param name="successionEnregistrementDate">successionEnregistrementDate.</param>
        /// <param name="successionEnregistrementReferences">successionEnregistrementReferences.</param>
        /// <param name="hypothequesRadiationNatureCode">hypothequesRadiationNatureCode.</param>
        /// <param name="hypothequesRadiationInscriptionDate">hypothequesRadiationInscriptionDate.</param>
        /// <param name="hypothequesRadiationType">hypothequesRadiationType.</param>
        /// <param name="hypothequesRadiationRectifInscriptionDate">hypothequesRadiationRectifInscriptionDate.</param>
        /// <param name="formaliteLibreLibelle">formaliteLibreLibelle.</param>
        /// <param name="formaliteLibreDate">formaliteLibreDate.</param>
        /// <param name="formaliteLibreRetourDate">formaliteLibreRetourDate.</param>
        /// <param name="formaliteLibreObjet">formaliteLibreObjet.</param>
        /// <param name="observations">observations.</param>
        /// <param name="pviLibelle">pviLibelle.</param>
        /// <param name="pviDate">pviDate.</param>
        /// <param name="pviMontant">pviMontant.</param>
        /// <param name="produitPlaneteId">produitPlaneteId.</param>
        /// <param name="retourIndex">retourIndex.</param>
        /// <param name="complement">complement.</param>
        /// <param name="reference">reference.</param>
        /// <param name="repriseSoft">repriseSoft.</param>
        /// <param name="repriseCrpcen">repriseCrpcen.</param>
        /// <param name="repriseId">repriseId.</param>
        /// <param name="hypothequesSagesRefEnliassement">hypothequesSagesRefEnliassement.</param>
        /// <param name="hypothequesRectifSagesRefEnliassement">hypothequesRectifSagesRefEnliassement.</param>
        /// <param name="etat">etat.</param>
        /// <param name="droitBaseTaxable">droitBaseTaxable.</param>
        /// <param name="droitMontantDroits">droitMontantDroits.</param>
        /// <param name="droitEtatSurFormalite">droitEtatSurFormalite.</param>
        /// <param name="droitSalaireConservateur">droitSalaireConservateur.</param>
        /// <param name="droitMontantTva">droitMontantTva.</param>
        /// <param name="droitMontantPlusValue">droitMontantPlusValue.</param>
        /// <param name="droitFraisRenvoi">droitFraisRenvoi.</param>
        /// <param name="droitTotalGeneral">droitTotalGeneral.</param>
        /// <param name="droitProvision">droitProvision.</param>
        /// <param name="droitObservations">droitObservations.</param>
        /// <param name="droitRectifBaseTaxable">droitRectifBaseTaxable.</param>
        /// <param name="droitRectifMontantDroits">droitRectifMontantDroits.</param>
        /// <param name="droitRectifEtatSurFormalite">droitRectifEtatSurFormalite.</param>
        /// <param name="droitRectifSalaireConservateur">droitRectifSalaireConservateur.</param>
        /// <param name="droitRectifMontantTva">droitRectifMontantTva.</param>
        /// <param name="droitRectifMontantPlusValue">droitRectifMontantPlusValue.</param>
        /// <param name="droitRectifFraisRenvoi">droitRectifFraisRenvoi.</param>
        /// <param name="droitRectifTotalGeneral">droitRectifTotalGeneral.</param>
        /// <param name="droitRectifProvision">droitRectifProvision.</param>
        /// <param name="droitRectifObservations">droitRectifObservations.</param>
        /// <param name="recetteImpotsId">recetteImpotsId.</param>
        /// <param name="bureauLivreFoncierId">bureauLivreFoncierId.</param>
        /// <param name="contactGreffeTribunalId">contactGreffeTribunalId.</param>
        /// <param name="referenceRecuSF">referenceRecuSF.</param>
        public JsonFormalite(decimal? formaliteId = default(decimal?), JsonActeTypeFormalite acteType = default(JsonActeTypeFormalite), decimal? acteId = default(decimal?), JsonTypeFormalite type = default(JsonTypeFormalite), decimal? bureauId = default(decimal?), string depotDate = default(string), JsonRetourType retourCode = default(JsonRetourType), string retourDate = default(string), decimal? successionBureauNumero = default(decimal?), string successionDate = default(string), string oppositionNotificationDate = default(string), string oppositionNotificationDestinataire = default(string), string oppositionNotificationObjet = default(string), string bordereauEnregistrementDate = default(string), string bordereauEnregistrementFolioNumero = default(string), string bordereauEnregistrementLibelle = default(string), string bordereauEnregistrementNumero = default(string), string bordereauEnregistrementCase = default(string), decimal? bordereauEnregistrementMontantDroits = default(decimal?), string hypothequesEnregistrementDate = default(string), string hypothequesVolume = default(string), string hypothequesNumero = default(string), decimal? hypothequesMontantDroits = default(decimal?), string hypothequesLibelle = default(string), string hypothequesRectifEnregistrementDate = default(string), string hypothequesRectifVolume = default(string), string hypothequesRectifNumero = default(string), decimal? hypothequesRectifMontantDroits = default(decimal?), string hypothequesRectifLibelle = default(string), string tribunalGreffeDescription = default(string), string tribunalGreffeEnregistrementDate = default(string), string tribunalGreffeReferences = default(string), string tribunalGreffeJournalNom = default(string), string tribunalGreffeParutionDate = default(string), string tribunalGreffeBodaccParutionDate = default(string), string copieExecutoireDate = default(string), string copieExecutoireDestinataire = default(string), decimal? parapheurId = default(decimal?), string successionEnregistrementDate = default(string), string successionEnregistrementReferences = default(string), string hypothequesRadiationNatureCode = default(string), string hypothequesRadiationInscriptionDate = default(string), JsonHypothequesRadiationType hypothequesRadiationType = default(JsonHypothequesRadiationType), string hypothequesRadiationRectifInscriptionDate = default(string), string formaliteLibreLibelle = default(string), string formaliteLibreDate = default(string), string formaliteLibreRetourDate = default(string), string formaliteLibreObjet = default(string), string observations = default(string), string pviLibelle = default(string), string pviDate = default(string), decimal? pviMontant = default(decimal?), decimal? produitPlaneteId = default(decimal?), decimal? retourIndex = default(decimal?), string complement = default(string), string reference = default(string), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string hypothequesSagesRefEnliassement = default(string), string hypothequesRectifSagesRefEnliassement = default(string), string etat = default(string), decimal? droitBaseTaxable = default(decimal?), decimal? droitMontantDroits = default(decimal?), decimal? droitEtatSurFormalite = default(decimal?), decimal? droitSalaireConservateur = default(decimal?), decimal? droitMontantTva = default(decimal?), decimal? droitMontantPlusValue = default(decimal?), decimal? droitFraisRenvoi = default(decimal?), decimal? droitTotalGeneral = default(decimal?), decimal? droitProvision = default(decimal?), string droitObservations = default(string), decimal? droitRectifBaseTaxable = default(decimal?), decimal? droitRectifMontantDroits = default(decimal?), decimal? droitRectifEtatSurFormalite = default(decimal?), decimal? droitRectifSalaireConservateur = default(decimal?), decimal? droitRectifMontantTva = default(decimal?), decimal? droitRectifMontantPlusValue = default(decimal?), decimal? droitRectifFraisRenvoi = default(decimal?), decimal? droitRectifTotalGeneral = default(decimal?), decimal? droitRectifProvision = default(decimal?), string droitRectifObservations = default(string), decimal? recetteImpotsId = default(decimal?), decimal? bureauLivreFoncierId = default(decimal?), decimal? contactGreffeTribunalId = default(decimal?), string referenceRecuSF = default(string))
        {
            // Each argument is stored exactly as passed, with no null check, trimming, range check
            // or defensive copy. An omitted argument leaves its property null, or at its type's
            // default for the four typed properties. Because every setter is public, these values
            // are only the starting state and callers may overwrite any of them later.
            this.FormaliteId = formaliteId;
            // ActeType keeps the JsonActeTypeFormalite the caller passed. Equals, GetHashCode and
            // ToString defer to that type's own members for this property, so how that type
            // compares and prints decides how this property does.
            this.ActeType = acteType;
            // ActeId is a nullable decimal, so null (not supplied) and 0 stay distinct. Null is
            // left out of the JSON and skipped by GetHashCode, while 0 is written as a number and
            // hashed like any other value.
            this.ActeId = acteId;
            // Type is written under the JSON key "type" and is compared through
            // JsonTypeFormalite's own equality, like ActeType.
            this.Type = type;
            // BureauId, like every other *Id property here except RepriseId, is a decimal? rather
            // than an integer type. It therefore keeps any fractional digits it is given, and no
            // range is enforced beyond decimal's own.
            this.BureauId = bureauId;
            // DepotDate is raw text, not a DateTime, and no format is parsed or enforced here.
            // Equals compares it character by character, so the same day written with and without
            // leading zeros counts as two different values.
            this.DepotDate = depotDate;
            // RetourCode holds a JsonRetourType and is written under the key "retourCode"; the
            // property name and the JSON key differ only in the case of the first letter, a
            // pattern every property in the class follows.
            this.RetourCode = retourCode;
            // RetourDate is text like DepotDate, so a caller that sorts or compares dates must
            // parse them first; this class never does.
            this.RetourDate = retourDate;
            // SuccessionBureauNumero is a decimal? and serializes as a JSON number. The Numero
            // properties of the BordereauEnregistrement* and Hypotheques* groups are strings and
            // serialize as quoted text.
            this.SuccessionBureauNumero = successionBureauNumero;
            // An empty SuccessionDate is a real value, distinct from null. It is serialized as ""
            // and hashed, because EmitDefaultValue only drops the null default.
            this.SuccessionDate = successionDate;
            // The three OppositionNotification* strings start here and are independent of each
            // other: nothing requires them to be set together, so any one of them may be present
            // without the others.
            this.OppositionNotificationDate = oppositionNotificationDate;
            // OppositionNotificationDestinataire is free text with no length or content limit
            // enforced by this class.
            this.OppositionNotificationDestinataire = oppositionNotificationDestinataire;
            // OppositionNotificationObjet is likewise free text; an empty string and null behave
            // differently in JSON and equality, though ToString prints both as nothing.
            this.OppositionNotificationObjet = oppositionNotificationObjet;
            // The BordereauEnregistrement* group starting here holds five strings and one
            // decimal?, BordereauEnregistrementMontantDroits. Each member is set, serialized and
            // compared on its own.
            this.BordereauEnregistrementDate = bordereauEnregistrementDate;
            // BordereauEnregistrementFolioNumero is a string, so leading zeros and letters survive
            // unchanged; stored as a number they would be lost.
            this.BordereauEnregistrementFolioNumero = bordereauEnregistrementFolioNumero;
            // BordereauEnregistrementLibelle is stored verbatim, including any surrounding
            // whitespace, which also takes part in Equals.
            this.BordereauEnregistrementLibelle = bordereauEnregistrementLibelle;
            // BordereauEnregistrementNumero is text for the same reason as the folio number, so
            // "007" and "7" are different values here.
            this.BordereauEnregistrementNumero = bordereauEnregistrementNumero;
            // BordereauEnregistrementCase is plain text; the property name Case is an ordinary
            // identifier in C#, since case is only a keyword in lowercase.
            this.BordereauEnregistrementCase = bordereauEnregistrementCase;
            // BordereauEnregistrementMontantDroits is a decimal, which holds base-ten values such
            // as 0.1 exactly. As a decimal? an absent amount stays null instead of becoming 0, so
            // "no amount" and "amount of zero" remain distinguishable in JSON and in Equals.
            this.BordereauEnregistrementMontantDroits = bordereauEnregistrementMontantDroits;
            // The Hypotheques* values starting here match the HypothequesRectif* values below name
            // for name: enregistrement date, volume, numero, montant droits and libelle. Nothing
            // copies values between the two sets or checks one against the other.
            this.HypothequesEnregistrementDate = hypothequesEnregistrementDate;
            // HypothequesVolume is text, so it serializes as a quoted string even when it holds
            // only digits.
            this.HypothequesVolume = hypothequesVolume;
            // HypothequesNumero is text for the same reason; leading zeros are kept.
            this.HypothequesNumero = hypothequesNumero;
            // HypothequesMontantDroits is the only numeric value of this group, a decimal? that
            // keeps null and 0 apart.
            this.HypothequesMontantDroits = hypothequesMontantDroits;
            // HypothequesLibelle closes the group and is free text with no limit enforced.
            this.HypothequesLibelle = hypothequesLibelle;
            // The HypothequesRectif* values are stored beside the Hypotheques* values, not instead
            // of them. Both sets are serialized, printed, compared and hashed, so a record may
            // carry either set, both or neither.
            this.HypothequesRectifEnregistrementDate = hypothequesRectifEnregistrementDate;
            // HypothequesRectifVolume is text, like its counterpart HypothequesVolume.
            this.HypothequesRectifVolume = hypothequesRectifVolume;
            // HypothequesRectifNumero is text, like HypothequesNumero.
            this.HypothequesRectifNumero = hypothequesRectifNumero;
            // HypothequesRectifMontantDroits is a decimal?, set independently of
            // HypothequesMontantDroits; no difference or total between the two is derived anywhere
            // in this class.
            this.HypothequesRectifMontantDroits = hypothequesRectifMontantDroits;
            // HypothequesRectifLibelle ends the HypothequesRectif* group.
            this.HypothequesRectifLibelle = hypothequesRectifLibelle;
            // The six TribunalGreffe* properties starting here are all strings, including the
            // enregistrement date and the two parution dates, so none of them is validated as a
            // date.
            this.TribunalGreffeDescription = tribunalGreffeDescription;
            // TribunalGreffeEnregistrementDate is text; its format is whatever the producer of the
            // JSON sent.
            this.TribunalGreffeEnregistrementDate = tribunalGreffeEnregistrementDate;
            // TribunalGreffeReferences is a single string, not a list, so several references would
            // have to share one text value.
            this.TribunalGreffeReferences = tribunalGreffeReferences;
            // TribunalGreffeJournalNom is free text.
            this.TribunalGreffeJournalNom = tribunalGreffeJournalNom;
            // TribunalGreffeParutionDate and the following TribunalGreffeBodaccParutionDate are
            // two separate strings; nothing relates one to the other.
            this.TribunalGreffeParutionDate = tribunalGreffeParutionDate;
            // TribunalGreffeBodaccParutionDate is stored as given, with no check against
            // TribunalGreffeParutionDate.
            this.TribunalGreffeBodaccParutionDate = tribunalGreffeBodaccParutionDate;
            // The two CopieExecutoire* values starting here are both strings, a date and a
            // destinataire, set independently.
            this.CopieExecutoireDate = copieExecutoireDate;
            // CopieExecutoireDestinataire is free text.
            this.CopieExecutoireDestinataire = copieExecutoireDestinataire;
            // ParapheurId is a decimal? identifier; null means none was given and keeps the
            // "parapheurId" key out of the JSON.
            this.ParapheurId = parapheurId;
            // SuccessionEnregistrementDate is text and is stored separately from SuccessionDate;
            // the two are never compared with each other.
            this.SuccessionEnregistrementDate = successionEnregistrementDate;
            // SuccessionEnregistrementReferences is a single string, like
            // TribunalGreffeReferences.
            this.SuccessionEnregistrementReferences = successionEnregistrementReferences;
            // HypothequesRadiationNatureCode is a plain string, even though
            // HypothequesRadiationType beside it has a dedicated type. No set of allowed codes is
            // checked here, so any text is accepted.
            this.HypothequesRadiationNatureCode = hypothequesRadiationNatureCode;
            // HypothequesRadiationInscriptionDate is text, with no date parsing.
            this.HypothequesRadiationInscriptionDate = hypothequesRadiationInscriptionDate;
            // HypothequesRadiationType holds a JsonHypothequesRadiationType; its JSON form,
            // equality and hash come from that type.
            this.HypothequesRadiationType = hypothequesRadiationType;
            // HypothequesRadiationRectifInscriptionDate is stored apart from
            // HypothequesRadiationInscriptionDate, with no ordering between them enforced.
            this.HypothequesRadiationRectifInscriptionDate = hypothequesRadiationRectifInscriptionDate;
            // The four FormaliteLibre* properties starting here are all strings, including the two
            // dates.
            this.FormaliteLibreLibelle = formaliteLibreLibelle;
            // FormaliteLibreDate is text, like every other date in this class.
            this.FormaliteLibreDate = formaliteLibreDate;
            // FormaliteLibreRetourDate is unrelated in code to RetourDate; the two are separate
            // properties under separate JSON keys.
            this.FormaliteLibreRetourDate = formaliteLibreRetourDate;
            // FormaliteLibreObjet is free text.
            this.FormaliteLibreObjet = formaliteLibreObjet;
            // Observations is free text that ToString prints verbatim, so a value containing a
            // newline spreads over several lines of that output.
            this.Observations = observations;
            // The three Pvi* properties starting here are two strings and one decimal?,
            // PviMontant.
            this.PviLibelle = pviLibelle;
            // PviDate is text.
            this.PviDate = pviDate;
            // PviMontant is a decimal?, so an absent amount stays null rather than 0.
            this.PviMontant = pviMontant;
            // ProduitPlaneteId is a decimal? identifier like the other numeric *Id properties.
            this.ProduitPlaneteId = produitPlaneteId;
            // RetourIndex is a decimal?, so any non-whole number it receives is kept as given.
            this.RetourIndex = retourIndex;
            // Complement is free text.
            this.Complement = complement;
            // Reference is a single free-text value, distinct from ReferenceRecuSF and from the
            // *References properties.
            this.Reference = reference;
            // The three Reprise* values starting here are all strings, RepriseId included, which
            // sets it apart from the other *Id properties that are decimal?.
            this.RepriseSoft = repriseSoft;
            // RepriseCrpcen is text and is stored as given.
            this.RepriseCrpcen = repriseCrpcen;
            // RepriseId is text, so an identifier with leading zeros or letters is kept intact and
            // serializes as a quoted string.
            this.RepriseId = repriseId;
            this.HypothequesSagesRefEnliassement = hypothequesSagesRefEnliassement;
            // HypothequesRectifSagesRefEnliassement is set independently of
            // HypothequesSagesRefEnliassement.
            this.HypothequesRectifSagesRefEnliassement = hypothequesRectifSagesRefEnliassement;
            // Etat is a plain string rather than one of the typed values, so any text is accepted
            // and comparison is case-sensitive.
            this.Etat = etat;
            // The Droit* group starting here holds nine decimal? values followed by the string
            // DroitObservations. Each amount is stored exactly as given.
            this.DroitBaseTaxable = droitBaseTaxable;
            // DroitMontantDroits is stored as given; it is not derived from DroitBaseTaxable or
            // any other value.
            this.DroitMontantDroits = droitMontantDroits;
            // DroitEtatSurFormalite is a decimal? amount like the rest of the group.
            this.DroitEtatSurFormalite = droitEtatSurFormalite;
            // DroitSalaireConservateur is a decimal?.
            this.DroitSalaireConservateur = droitSalaireConservateur;
            // DroitMontantTva is a decimal? stored as given; nothing here computes it from another
            // amount.
            this.DroitMontantTva = droitMontantTva;
            // DroitMontantPlusValue is a decimal?.
            this.DroitMontantPlusValue = droitMontantPlusValue;
            // DroitFraisRenvoi is a decimal?.
            this.DroitFraisRenvoi = droitFraisRenvoi;
            // DroitTotalGeneral is taken verbatim from the caller. It is neither computed from the
            // other Droit* amounts nor checked against them, so nothing in this class keeps the
            // total consistent with its parts.
            this.DroitTotalGeneral = droitTotalGeneral;
            // DroitProvision is a decimal?.
            this.DroitProvision = droitProvision;
            // DroitObservations is the only text member of the Droit* group.
            this.DroitObservations = droitObservations;
            // The DroitRectif* group starting here has the same names as the Droit* group with
            // Rectif added. It is stored beside that group, never merged with or derived from it.
            this.DroitRectifBaseTaxable = droitRectifBaseTaxable;
            // DroitRectifMontantDroits is independent of DroitMontantDroits.
            this.DroitRectifMontantDroits = droitRectifMontantDroits;
            // DroitRectifEtatSurFormalite is a decimal?.
            this.DroitRectifEtatSurFormalite = droitRectifEtatSurFormalite;
            // DroitRectifSalaireConservateur is a decimal?.
            this.DroitRectifSalaireConservateur = droitRectifSalaireConservateur;
            // DroitRectifMontantTva is a decimal?.
            this.DroitRectifMontantTva = droitRectifMontantTva;
            // DroitRectifMontantPlusValue is a decimal?.
            this.DroitRectifMontantPlusValue = droitRectifMontantPlusValue;
            // DroitRectifFraisRenvoi is a decimal?.
            this.DroitRectifFraisRenvoi = droitRectifFraisRenvoi;
            // DroitRectifTotalGeneral, like DroitTotalGeneral, is stored as given and never summed
            // or checked.
            this.DroitRectifTotalGeneral = droitRectifTotalGeneral;
            // DroitRectifProvision is a decimal?.
            this.DroitRectifProvision = droitRectifProvision;
            // DroitRectifObservations is the only text member of the DroitRectif* group.
            this.DroitRectifObservations = droitRectifObservations;
            // The three identifiers starting here, RecetteImpotsId, BureauLivreFoncierId and
            // ContactGreffeTribunalId, are decimal? values like the other numeric ids.
            this.RecetteImpotsId = recetteImpotsId;
            // BureauLivreFoncierId is separate from BureauId; nothing links the two values.
            this.BureauLivreFoncierId = bureauLivreFoncierId;
            // ContactGreffeTribunalId is a decimal? identifier.
            this.ContactGreffeTribunalId = contactGreffeTribunalId;
            // ReferenceRecuSF is the last property, and it also comes last in ToString, Equals and
            // GetHashCode. A new property has to be added to the constructor, its own declaration
            // and all three methods to be written, printed, compared and hashed.
            this.ReferenceRecuSF = referenceRecuSF;
        }

        /// <summary>
        /// Gets or Sets FormaliteId
        /// </summary>
        [DataMember(Name="formaliteId", EmitDefaultValue=false)]
        public decimal? FormaliteId { get; set; }

        /// <summary>
        /// Gets or Sets ActeType
        /// </summary>
        [DataMember(Name="acteType", EmitDefaultValue=false)]
        public JsonActeTypeFormalite ActeType { get; set; }

        /// <summary>
        /// Gets or Sets ActeId
        /// </summary>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeFormalite Type { get; set; }

        /// <summary>
        /// Gets or Sets BureauId
        /// </summary>
        [DataMember(Name="bureauId", EmitDefaultValue=false)]
        public decimal? BureauId { get; set; }

        /// <summary>
        /// Gets or Sets DepotDate
        /// </summary>
        [DataMember(Name="depotDate", EmitDefaultValue=false)]
        public string DepotDate { get; set; }

        /// <summary>
        /// Gets or Sets RetourCode
        /// </summary>
        [DataMember(Name="retourCode", EmitDefaultValue=false)]
        public JsonRetourType RetourCode { get; set; }

        /// <summary>
        /// Gets or Sets RetourDate
        /// </summary>
        [DataMember(Name="retourDate", EmitDefaultValue=false)]
        public string RetourDate { get; set; }

        /// <summary>
        /// Gets or Sets SuccessionBureauNumero
        /// </summary>
        [DataMember(Name="successionBureauNumero", EmitDefaultValue=false)]
        public decimal? SuccessionBureauNumero { get; set; }

        /// <summary>
        /// Gets or Sets SuccessionDate
        /// </summary>
        [DataMember(Name="successionDate", EmitDefaultValue=false)]
        public string SuccessionDate { get; set; }

        /// <summary>
        /// Gets or Sets OppositionNotificationDate
        /// </summary>
        [DataMember(Name="oppositionNotificationDate", EmitDefaultValue=false)]
        public string OppositionNotificationDate { get; set; }

        /// <summary>
        /// Gets or Sets OppositionNotificationDestinataire
        /// </summary>
        [DataMember(Name="oppositionNotificationDestinataire", EmitDefaultValue=false)]
        public string OppositionNotificationDestinataire { get; set; }

        /// <summary>
        /// Gets or Sets OppositionNotificationObjet
        /// </summary>
        [DataMember(Name="oppositionNotificationObjet", EmitDefaultValue=false)]
        public string OppositionNotificationObjet { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementDate
        /// </summary>
        [DataMember(Name="bordereauEnregistrementDate", EmitDefaultValue=false)]
        public string BordereauEnregistrementDate { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementFolioNumero
        /// </summary>
        [DataMember(Name="bordereauEnregistrementFolioNumero", EmitDefaultValue=false)]
        public string BordereauEnregistrementFolioNumero { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementLibelle
        /// </summary>
        [DataMember(Name="bordereauEnregistrementLibelle", EmitDefaultValue=false)]
        public string BordereauEnregistrementLibelle { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementNumero
        /// </summary>
        [DataMember(Name="bordereauEnregistrementNumero", EmitDefaultValue=false)]
        public string BordereauEnregistrementNumero { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementCase
        /// </summary>
        [DataMember(Name="bordereauEnregistrementCase", EmitDefaultValue=false)]
        public string BordereauEnregistrementCase { get; set; }

        /// <summary>
        /// Gets or Sets BordereauEnregistrementMontantDroits
        /// </summary>
        [DataMember(Name="bordereauEnregistrementMontantDroits", EmitDefaultValue=false)]
        public decimal? BordereauEnregistrementMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesEnregistrementDate
        /// </summary>
        [DataMember(Name="hypothequesEnregistrementDate", EmitDefaultValue=false)]
        public string HypothequesEnregistrementDate { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesVolume
        /// </summary>
        [DataMember(Name="hypothequesVolume", EmitDefaultValue=false)]
        public string HypothequesVolume { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesNumero
        /// </summary>
        [DataMember(Name="hypothequesNumero", EmitDefaultValue=false)]
        public string HypothequesNumero { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesMontantDroits
        /// </summary>
        [DataMember(Name="hypothequesMontantDroits", EmitDefaultValue=false)]
        public decimal? HypothequesMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesLibelle
        /// </summary>
        [DataMember(Name="hypothequesLibelle", EmitDefaultValue=false)]
        public string HypothequesLibelle { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifEnregistrementDate
        /// </summary>
        [DataMember(Name="hypothequesRectifEnregistrementDate", EmitDefaultValue=false)]
        public string HypothequesRectifEnregistrementDate { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifVolume
        /// </summary>
        [DataMember(Name="hypothequesRectifVolume", EmitDefaultValue=false)]
        public string HypothequesRectifVolume { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifNumero
        /// </summary>
        [DataMember(Name="hypothequesRectifNumero", EmitDefaultValue=false)]
        public string HypothequesRectifNumero { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifMontantDroits
        /// </summary>
        [DataMember(Name="hypothequesRectifMontantDroits", EmitDefaultValue=false)]
        public decimal? HypothequesRectifMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifLibelle
        /// </summary>
        [DataMember(Name="hypothequesRectifLibelle", EmitDefaultValue=false)]
        public string HypothequesRectifLibelle { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeDescription
        /// </summary>
        [DataMember(Name="tribunalGreffeDescription", EmitDefaultValue=false)]
        public string TribunalGreffeDescription { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeEnregistrementDate
        /// </summary>
        [DataMember(Name="tribunalGreffeEnregistrementDate", EmitDefaultValue=false)]
        public string TribunalGreffeEnregistrementDate { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeReferences
        /// </summary>
        [DataMember(Name="tribunalGreffeReferences", EmitDefaultValue=false)]
        public string TribunalGreffeReferences { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeJournalNom
        /// </summary>
        [DataMember(Name="tribunalGreffeJournalNom", EmitDefaultValue=false)]
        public string TribunalGreffeJournalNom { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeParutionDate
        /// </summary>
        [DataMember(Name="tribunalGreffeParutionDate", EmitDefaultValue=false)]
        public string TribunalGreffeParutionDate { get; set; }

        /// <summary>
        /// Gets or Sets TribunalGreffeBodaccParutionDate
        /// </summary>
        [DataMember(Name="tribunalGreffeBodaccParutionDate", EmitDefaultValue=false)]
        public string TribunalGreffeBodaccParutionDate { get; set; }

        /// <summary>
        /// Gets or Sets CopieExecutoireDate
        /// </summary>
        [DataMember(Name="copieExecutoireDate", EmitDefaultValue=false)]
        public string CopieExecutoireDate { get; set; }

        /// <summary>
        /// Gets or Sets CopieExecutoireDestinataire
        /// </summary>
        [DataMember(Name="copieExecutoireDestinataire", EmitDefaultValue=false)]
        public string CopieExecutoireDestinataire { get; set; }

        /// <summary>
        /// Gets or Sets ParapheurId
        /// </summary>
        [DataMember(Name="parapheurId", EmitDefaultValue=false)]
        public decimal? ParapheurId { get; set; }

        /// <summary>
        /// Gets or Sets SuccessionEnregistrementDate
        /// </summary>
        [DataMember(Name="successionEnregistrementDate", EmitDefaultValue=false)]
        public string SuccessionEnregistrementDate { get; set; }

        /// <summary>
        /// Gets or Sets SuccessionEnregistrementReferences
        /// </summary>
        [DataMember(Name="successionEnregistrementReferences", EmitDefaultValue=false)]
        public string SuccessionEnregistrementReferences { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRadiationNatureCode
        /// </summary>
        [DataMember(Name="hypothequesRadiationNatureCode", EmitDefaultValue=false)]
        public string HypothequesRadiationNatureCode { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRadiationInscriptionDate
        /// </summary>
        [DataMember(Name="hypothequesRadiationInscriptionDate", EmitDefaultValue=false)]
        public string HypothequesRadiationInscriptionDate { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRadiationType
        /// </summary>
        [DataMember(Name="hypothequesRadiationType", EmitDefaultValue=false)]
        public JsonHypothequesRadiationType HypothequesRadiationType { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRadiationRectifInscriptionDate
        /// </summary>
        [DataMember(Name="hypothequesRadiationRectifInscriptionDate", EmitDefaultValue=false)]
        public string HypothequesRadiationRectifInscriptionDate { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteLibreLibelle
        /// </summary>
        [DataMember(Name="formaliteLibreLibelle", EmitDefaultValue=false)]
        public string FormaliteLibreLibelle { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteLibreDate
        /// </summary>
        [DataMember(Name="formaliteLibreDate", EmitDefaultValue=false)]
        public string FormaliteLibreDate { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteLibreRetourDate
        /// </summary>
        [DataMember(Name="formaliteLibreRetourDate", EmitDefaultValue=false)]
        public string FormaliteLibreRetourDate { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteLibreObjet
        /// </summary>
        [DataMember(Name="formaliteLibreObjet", EmitDefaultValue=false)]
        public string FormaliteLibreObjet { get; set; }

        /// <summary>
        /// Gets or Sets Observations
        /// </summary>
        [DataMember(Name="observations", EmitDefaultValue=false)]
        public string Observations { get; set; }

        /// <summary>
        /// Gets or Sets PviLibelle
        /// </summary>
        [DataMember(Name="pviLibelle", EmitDefaultValue=false)]
        public string PviLibelle { get; set; }

        /// <summary>
        /// Gets or Sets PviDate
        /// </summary>
        [DataMember(Name="pviDate", EmitDefaultValue=false)]
        public string PviDate { get; set; }

        /// <summary>
        /// Gets or Sets PviMontant
        /// </summary>
        [DataMember(Name="pviMontant", EmitDefaultValue=false)]
        public decimal? PviMontant { get; set; }

        /// <summary>
        /// Gets or Sets ProduitPlaneteId
        /// </summary>
        [DataMember(Name="produitPlaneteId", EmitDefaultValue=false)]
        public decimal? ProduitPlaneteId { get; set; }

        /// <summary>
        /// Gets or Sets RetourIndex
        /// </summary>
        [DataMember(Name="retourIndex", EmitDefaultValue=false)]
        public decimal? RetourIndex { get; set; }

        /// <summary>
        /// Gets or Sets Complement
        /// </summary>
        [DataMember(Name="complement", EmitDefaultValue=false)]
        public string Complement { get; set; }

        /// <summary>
        /// Gets or Sets Reference
        /// </summary>
        [DataMember(Name="reference", EmitDefaultValue=false)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }

        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }

        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesSagesRefEnliassement
        /// </summary>
        [DataMember(Name="hypothequesSagesRefEnliassement", EmitDefaultValue=false)]
        public string HypothequesSagesRefEnliassement { get; set; }

        /// <summary>
        /// Gets or Sets HypothequesRectifSagesRefEnliassement
        /// </summary>
        [DataMember(Name="hypothequesRectifSagesRefEnliassement", EmitDefaultValue=false)]
        public string HypothequesRectifSagesRefEnliassement { get; set; }

        /// <summary>
        /// Gets or Sets Etat
        /// </summary>
        [DataMember(Name="etat", EmitDefaultValue=false)]
        public string Etat { get; set; }

        /// <summary>
        /// Gets or Sets DroitBaseTaxable
        /// </summary>
        [DataMember(Name="droitBaseTaxable", EmitDefaultValue=false)]
        public decimal? DroitBaseTaxable { get; set; }

        /// <summary>
        /// Gets or Sets DroitMontantDroits
        /// </summary>
        [DataMember(Name="droitMontantDroits", EmitDefaultValue=false)]
        public decimal? DroitMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets DroitEtatSurFormalite
        /// </summary>
        [DataMember(Name="droitEtatSurFormalite", EmitDefaultValue=false)]
        public decimal? DroitEtatSurFormalite { get; set; }

        /// <summary>
        /// Gets or Sets DroitSalaireConservateur
        /// </summary>
        [DataMember(Name="droitSalaireConservateur", EmitDefaultValue=false)]
        public decimal? DroitSalaireConservateur { get; set; }

        /// <summary>
        /// Gets or Sets DroitMontantTva
        /// </summary>
        [DataMember(Name="droitMontantTva", EmitDefaultValue=false)]
        public decimal? DroitMontantTva { get; set; }

        /// <summary>
        /// Gets or Sets DroitMontantPlusValue
        /// </summary>
        [DataMember(Name="droitMontantPlusValue", EmitDefaultValue=false)]
        public decimal? DroitMontantPlusValue { get; set; }

        /// <summary>
        /// Gets or Sets DroitFraisRenvoi
        /// </summary>
        [DataMember(Name="droitFraisRenvoi", EmitDefaultValue=false)]
        public decimal? DroitFraisRenvoi { get; set; }

        /// <summary>
        /// Gets or Sets DroitTotalGeneral
        /// </summary>
        [DataMember(Name="droitTotalGeneral", EmitDefaultValue=false)]
        public decimal? DroitTotalGeneral { get; set; }

        /// <summary>
        /// Gets or Sets DroitProvision
        /// </summary>
        [DataMember(Name="droitProvision", EmitDefaultValue=false)]
        public decimal? DroitProvision { get; set; }

        /// <summary>
        /// Gets or Sets DroitObservations
        /// </summary>
        [DataMember(Name="droitObservations", EmitDefaultValue=false)]
        public string DroitObservations { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifBaseTaxable
        /// </summary>
        [DataMember(Name="droitRectifBaseTaxable", EmitDefaultValue=false)]
        public decimal? DroitRectifBaseTaxable { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifMontantDroits
        /// </summary>
        [DataMember(Name="droitRectifMontantDroits", EmitDefaultValue=false)]
        public decimal? DroitRectifMontantDroits { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifEtatSurFormalite
        /// </summary>
        [DataMember(Name="droitRectifEtatSurFormalite", EmitDefaultValue=false)]
        public decimal? DroitRectifEtatSurFormalite { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifSalaireConservateur
        /// </summary>
        [DataMember(Name="droitRectifSalaireConservateur", EmitDefaultValue=false)]
        public decimal? DroitRectifSalaireConservateur { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifMontantTva
        /// </summary>
        [DataMember(Name="droitRectifMontantTva", EmitDefaultValue=false)]
        public decimal? DroitRectifMontantTva { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifMontantPlusValue
        /// </summary>
        [DataMember(Name="droitRectifMontantPlusValue", EmitDefaultValue=false)]
        public decimal? DroitRectifMontantPlusValue { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifFraisRenvoi
        /// </summary>
        [DataMember(Name="droitRectifFraisRenvoi", EmitDefaultValue=false)]
        public decimal? DroitRectifFraisRenvoi { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifTotalGeneral
        /// </summary>
        [DataMember(Name="droitRectifTotalGeneral", EmitDefaultValue=false)]
        public decimal? DroitRectifTotalGeneral { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifProvision
        /// </summary>
        [DataMember(Name="droitRectifProvision", EmitDefaultValue=false)]
        public decimal? DroitRectifProvision { get; set; }

        /// <summary>
        /// Gets or Sets DroitRectifObservations
        /// </summary>
        [DataMember(Name="droitRectifObservations", EmitDefaultValue=false)]
        public string DroitRectifObservations { get; set; }

        /// <summary>
        /// Gets or Sets RecetteImpotsId
        /// </summary>
        [DataMember(Name="recetteImpotsId", EmitDefaultValue=false)]
        public decimal? RecetteImpotsId { get; set; }

        /// <summary>
        /// Gets or Sets BureauLivreFoncierId
        /// </summary>
        [DataMember(Name="bureauLivreFoncierId", EmitDefaultValue=false)]
        public decimal? BureauLivreFoncierId { get; set; }

        /// <summary>
        /// Gets or Sets ContactGreffeTribunalId
        /// </summary>
        [DataMember(Name="contactGreffeTribunalId", EmitDefaultValue=false)]
        public decimal? ContactGreffeTribunalId { get; set; }

        /// <summary>
        /// Gets or Sets ReferenceRecuSF
        /// </summary>
        [DataMember(Name="referenceRecuSF", EmitDefaultValue=false)]
        public string ReferenceRecuSF { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // One StringBuilder gathers all eighty-eight output lines (the header, one line per
            // property and the closing brace) before a single ToString call turns them into the
            // result.
            StringBuilder sb = new StringBuilder();
            // The header and every following line end with "\n" rather than Environment.NewLine,
            // so the text uses bare line feeds on every platform.
            sb.Append("class JsonFormalite {\n");
            // A null decimal? goes through Append(object) and adds nothing, leaving "
            // FormaliteId: " with an empty value. A set value is formatted with the current
            // culture, so 12.5 can appear as 12,5.
            sb.Append("  FormaliteId: ").Append(FormaliteId).Append("\n");
            // ActeType prints through its type's own ToString; a null value prints nothing, just
            // like a null string or decimal.
            sb.Append("  ActeType: ").Append(ActeType).Append("\n");
            // Lines follow declaration order, the same order that Equals and GetHashCode walk.
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            // Type prints through JsonTypeFormalite's ToString.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  BureauId: ").Append(BureauId).Append("\n");
            // Strings are appended without quotes, so an empty string and null both show as
            // nothing here, even though Equals and the JSON output tell them apart.
            sb.Append("  DepotDate: ").Append(DepotDate).Append("\n");
            // RetourCode prints through JsonRetourType's ToString.
            sb.Append("  RetourCode: ").Append(RetourCode).Append("\n");
            sb.Append("  RetourDate: ").Append(RetourDate).Append("\n");
            // SuccessionBureauNumero is printed with the current culture's decimal format, like
            // every decimal? line.
            sb.Append("  SuccessionBureauNumero: ").Append(SuccessionBureauNumero).Append("\n");
            sb.Append("  SuccessionDate: ").Append(SuccessionDate).Append("\n");
            sb.Append("  OppositionNotificationDate: ").Append(OppositionNotificationDate).Append("\n");
            sb.Append("  OppositionNotificationDestinataire: ").Append(OppositionNotificationDestinataire).Append("\n");
            sb.Append("  OppositionNotificationObjet: ").Append(OppositionNotificationObjet).Append("\n");
            // The BordereauEnregistrement* lines from here on print in the same order as the
            // constructor assigns them.
            sb.Append("  BordereauEnregistrementDate: ").Append(BordereauEnregistrementDate).Append("\n");
            sb.Append("  BordereauEnregistrementFolioNumero: ").Append(BordereauEnregistrementFolioNumero).Append("\n");
            sb.Append("  BordereauEnregistrementLibelle: ").Append(BordereauEnregistrementLibelle).Append("\n");
            sb.Append("  BordereauEnregistrementNumero: ").Append(BordereauEnregistrementNumero).Append("\n");
            sb.Append("  BordereauEnregistrementCase: ").Append(BordereauEnregistrementCase).Append("\n");
            // BordereauEnregistrementMontantDroits prints with as many decimal places as the
            // stored value carries, so 5.00 prints as 5.00 and not as 5.
            sb.Append("  BordereauEnregistrementMontantDroits: ").Append(BordereauEnregistrementMontantDroits).Append("\n");
            // The Hypotheques* lines follow, then the HypothequesRectif* lines, each set in its
            // declared order.
            sb.Append("  HypothequesEnregistrementDate: ").Append(HypothequesEnregistrementDate).Append("\n");
            sb.Append("  HypothequesVolume: ").Append(HypothequesVolume).Append("\n");
            sb.Append("  HypothequesNumero: ").Append(HypothequesNumero).Append("\n");
            sb.Append("  HypothequesMontantDroits: ").Append(HypothequesMontantDroits).Append("\n");
            sb.Append("  HypothequesLibelle: ").Append(HypothequesLibelle).Append("\n");
            sb.Append("  HypothequesRectifEnregistrementDate: ").Append(HypothequesRectifEnregistrementDate).Append("\n");
            sb.Append("  HypothequesRectifVolume: ").Append(HypothequesRectifVolume).Append("\n");
            sb.Append("  HypothequesRectifNumero: ").Append(HypothequesRectifNumero).Append("\n");
            sb.Append("  HypothequesRectifMontantDroits: ").Append(HypothequesRectifMontantDroits).Append("\n");
            sb.Append("  HypothequesRectifLibelle: ").Append(HypothequesRectifLibelle).Append("\n");
            // The TribunalGreffe* lines follow, all of them strings printed unquoted.
            sb.Append("  TribunalGreffeDescription: ").Append(TribunalGreffeDescription).Append("\n");
            sb.Append("  TribunalGreffeEnregistrementDate: ").Append(TribunalGreffeEnregistrementDate).Append("\n");
            sb.Append("  TribunalGreffeReferences: ").Append(TribunalGreffeReferences).Append("\n");
            sb.Append("  TribunalGreffeJournalNom: ").Append(TribunalGreffeJournalNom).Append("\n");
            sb.Append("  TribunalGreffeParutionDate: ").Append(TribunalGreffeParutionDate).Append("\n");
            sb.Append("  TribunalGreffeBodaccParutionDate: ").Append(TribunalGreffeBodaccParutionDate).Append("\n");
            // The CopieExecutoire* lines follow.
            sb.Append("  CopieExecutoireDate: ").Append(CopieExecutoireDate).Append("\n");
            sb.Append("  CopieExecutoireDestinataire: ").Append(CopieExecutoireDestinataire).Append("\n");
            sb.Append("  ParapheurId: ").Append(ParapheurId).Append("\n");
            sb.Append("  SuccessionEnregistrementDate: ").Append(SuccessionEnregistrementDate).Append("\n");
            sb.Append("  SuccessionEnregistrementReferences: ").Append(SuccessionEnregistrementReferences).Append("\n");
            sb.Append("  HypothequesRadiationNatureCode: ").Append(HypothequesRadiationNatureCode).Append("\n");
            sb.Append("  HypothequesRadiationInscriptionDate: ").Append(HypothequesRadiationInscriptionDate).Append("\n");
            // HypothequesRadiationType prints through its own type's ToString.
            sb.Append("  HypothequesRadiationType: ").Append(HypothequesRadiationType).Append("\n");
            sb.Append("  HypothequesRadiationRectifInscriptionDate: ").Append(HypothequesRadiationRectifInscriptionDate).Append("\n");
            // The FormaliteLibre* lines follow.
            sb.Append("  FormaliteLibreLibelle: ").Append(FormaliteLibreLibelle).Append("\n");
            sb.Append("  FormaliteLibreDate: ").Append(FormaliteLibreDate).Append("\n");
            sb.Append("  FormaliteLibreRetourDate: ").Append(FormaliteLibreRetourDate).Append("\n");
            sb.Append("  FormaliteLibreObjet: ").Append(FormaliteLibreObjet).Append("\n");
            // Observations is printed verbatim; an embedded newline breaks the
            // one-line-per-property layout of this output.
            sb.Append("  Observations: ").Append(Observations).Append("\n");
            // The Pvi* lines follow.
            sb.Append("  PviLibelle: ").Append(PviLibelle).Append("\n");
            sb.Append("  PviDate: ").Append(PviDate).Append("\n");
            sb.Append("  PviMontant: ").Append(PviMontant).Append("\n");
            sb.Append("  ProduitPlaneteId: ").Append(ProduitPlaneteId).Append("\n");
            sb.Append("  RetourIndex: ").Append(RetourIndex).Append("\n");
            sb.Append("  Complement: ").Append(Complement).Append("\n");
            sb.Append("  Reference: ").Append(Reference).Append("\n");
            // The Reprise* lines follow, all text.
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            sb.Append("  HypothequesSagesRefEnliassement: ").Append(HypothequesSagesRefEnliassement).Append("\n");
            sb.Append("  HypothequesRectifSagesRefEnliassement: ").Append(HypothequesRectifSagesRefEnliassement).Append("\n");
            // Etat prints as raw text.
            sb.Append("  Etat: ").Append(Etat).Append("\n");
            // The Droit* lines follow, one per amount, then DroitObservations.
            sb.Append("  DroitBaseTaxable: ").Append(DroitBaseTaxable).Append("\n");
            sb.Append("  DroitMontantDroits: ").Append(DroitMontantDroits).Append("\n");
            sb.Append("  DroitEtatSurFormalite: ").Append(DroitEtatSurFormalite).Append("\n");
            sb.Append("  DroitSalaireConservateur: ").Append(DroitSalaireConservateur).Append("\n");
            sb.Append("  DroitMontantTva: ").Append(DroitMontantTva).Append("\n");
            sb.Append("  DroitMontantPlusValue: ").Append(DroitMontantPlusValue).Append("\n");
            sb.Append("  DroitFraisRenvoi: ").Append(DroitFraisRenvoi).Append("\n");
            // DroitTotalGeneral prints its stored value; nothing is summed here.
            sb.Append("  DroitTotalGeneral: ").Append(DroitTotalGeneral).Append("\n");
            sb.Append("  DroitProvision: ").Append(DroitProvision).Append("\n");
            sb.Append("  DroitObservations: ").Append(DroitObservations).Append("\n");
            // The DroitRectif* lines follow in the same pattern as the Droit* lines.
            sb.Append("  DroitRectifBaseTaxable: ").Append(DroitRectifBaseTaxable).Append("\n");
            sb.Append("  DroitRectifMontantDroits: ").Append(DroitRectifMontantDroits).Append("\n");
            sb.Append("  DroitRectifEtatSurFormalite: ").Append(DroitRectifEtatSurFormalite).Append("\n");
            sb.Append("  DroitRectifSalaireConservateur: ").Append(DroitRectifSalaireConservateur).Append("\n");
            sb.Append("  DroitRectifMontantTva: ").Append(DroitRectifMontantTva).Append("\n");
            sb.Append("  DroitRectifMontantPlusValue: ").Append(DroitRectifMontantPlusValue).Append("\n");
            sb.Append("  DroitRectifFraisRenvoi: ").Append(DroitRectifFraisRenvoi).Append("\n");
            sb.Append("  DroitRectifTotalGeneral: ").Append(DroitRectifTotalGeneral).Append("\n");
            sb.Append("  DroitRectifProvision: ").Append(DroitRectifProvision).Append("\n");
            sb.Append("  DroitRectifObservations: ").Append(DroitRectifObservations).Append("\n");
            // The three decimal? identifiers follow.
            sb.Append("  RecetteImpotsId: ").Append(RecetteImpotsId).Append("\n");
            sb.Append("  BureauLivreFoncierId: ").Append(BureauLivreFoncierId).Append("\n");
            sb.Append("  ContactGreffeTribunalId: ").Append(ContactGreffeTribunalId).Append("\n");
            // ReferenceRecuSF is the last property line.
            sb.Append("  ReferenceRecuSF: ").Append(ReferenceRecuSF).Append("\n");
            // The closing brace also ends with "\n", so the returned text always ends in a
            // newline.
            sb.Append("}\n");
            // The result is meant for reading, not for parsing: unlike ToJson it neither quotes
            // nor escapes any value.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Newtonsoft.Json and indented formatting. Because the class carries
            // [DataContract], only the [DataMember] properties are written, each under its Name
            // value. EmitDefaultValue=false drops every property that holds its type's default,
            // which is null for the strings and decimals. The method is virtual, so a derived
            // class can replace this output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for any object that is not a
            // JsonFormalite or a class derived from it, and the typed overload then returns false.
            // An instance of a derived class whose properties match therefore counts as equal.
            return this.Equals(input as JsonFormalite);
        }

        /// <summary>
        /// Returns true if JsonFormalite instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFormalite to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFormalite input)
        {
            // A null argument is never equal, so x.Equals(null) returns false instead of throwing.
            if (input == null)
                return false;

            // Each property test passes when == already matches (both null, equal strings, equal
            // decimals, or whatever == means for the four typed properties), or when the left
            // value is non-null and its Equals accepts the right value. A null on only one side
            // fails both tests. The && chain stops at the first mismatch. Decimals compare by
            // value, so 1.0 equals 1.00, while strings must match exactly, case included.
            return 
                (
                    this.FormaliteId == input.FormaliteId ||
                    (this.FormaliteId != null &&
                    this.FormaliteId.Equals(input.FormaliteId))
                ) && 
                (
                    this.ActeType == input.ActeType ||
                    (this.ActeType != null &&
                    this.ActeType.Equals(input.ActeType))
                ) && 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.BureauId == input.BureauId ||
                    (this.BureauId != null &&
                    this.BureauId.Equals(input.BureauId))
                ) && 
                (
                    this.DepotDate == input.DepotDate ||
                    (this.DepotDate != null &&
                    this.DepotDate.Equals(input.DepotDate))
                ) && 
                (
                    this.RetourCode == input.RetourCode ||
                    (this.RetourCode != null &&
                    this.RetourCode.Equals(input.RetourCode))
                ) && 
                (
                    this.RetourDate == input.RetourDate ||
                    (this.RetourDate != null &&
                    this.RetourDate.Equals(input.RetourDate))
                ) && 
                (
                    this.SuccessionBureauNumero == input.SuccessionBureauNumero ||
                    (this.SuccessionBureauNumero != null &&
                    this.SuccessionBureauNumero.Equals(input.SuccessionBureauNumero))
                ) && 
                (
                    this.SuccessionDate == input.SuccessionDate ||
                    (this.SuccessionDate != null &&
                    this.SuccessionDate.Equals(input.SuccessionDate))
                ) && 
                (
                    this.OppositionNotificationDate == input.OppositionNotificationDate ||
                    (this.OppositionNotificationDate != null &&
                    this.OppositionNotificationDate.Equals(input.OppositionNotificationDate))
                ) && 
                (
                    this.OppositionNotificationDestinataire == input.OppositionNotificationDestinataire ||
                    (this.OppositionNotificationDestinataire != null &&
                    this.OppositionNotificationDestinataire.Equals(input.OppositionNotificationDestinataire))
                ) && 
                (
                    this.OppositionNotificationObjet == input.OppositionNotificationObjet ||
                    (this.OppositionNotificationObjet != null &&
                    this.OppositionNotificationObjet.Equals(input.OppositionNotificationObjet))
                ) && 
                (
                    this.BordereauEnregistrementDate == input.BordereauEnregistrementDate ||
                    (this.BordereauEnregistrementDate != null &&
                    this.BordereauEnregistrementDate.Equals(input.BordereauEnregistrementDate))
                ) && 
                (
                    this.BordereauEnregistrementFolioNumero == input.BordereauEnregistrementFolioNumero ||
                    (this.BordereauEnregistrementFolioNumero != null &&
                    this.BordereauEnregistrementFolioNumero.Equals(input.BordereauEnregistrementFolioNumero))
                ) && 
                (
                    this.BordereauEnregistrementLibelle == input.BordereauEnregistrementLibelle ||
                    (this.BordereauEnregistrementLibelle != null &&
                    this.BordereauEnregistrementLibelle.Equals(input.BordereauEnregistrementLibelle))
                ) && 
                (
                    this.BordereauEnregistrementNumero == input.BordereauEnregistrementNumero ||
                    (this.BordereauEnregistrementNumero != null &&
                    this.BordereauEnregistrementNumero.Equals(input.BordereauEnregistrementNumero))
                ) && 
                (
                    this.BordereauEnregistrementCase == input.BordereauEnregistrementCase ||
                    (this.BordereauEnregistrementCase != null &&
                    this.BordereauEnregistrementCase.Equals(input.BordereauEnregistrementCase))
                ) && 
                (
                    this.BordereauEnregistrementMontantDroits == input.BordereauEnregistrementMontantDroits ||
                    (this.BordereauEnregistrementMontantDroits != null &&
                    this.BordereauEnregistrementMontantDroits.Equals(input.BordereauEnregistrementMontantDroits))
                ) && 
                (
                    this.HypothequesEnregistrementDate == input.HypothequesEnregistrementDate ||
                    (this.HypothequesEnregistrementDate != null &&
                    this.HypothequesEnregistrementDate.Equals(input.HypothequesEnregistrementDate))
                ) && 
                (
                    this.HypothequesVolume == input.HypothequesVolume ||
                    (this.HypothequesVolume != null &&
                    this.HypothequesVolume.Equals(input.HypothequesVolume))
                ) && 
                (
                    this.HypothequesNumero == input.HypothequesNumero ||
                    (this.HypothequesNumero != null &&
                    this.HypothequesNumero.Equals(input.HypothequesNumero))
                ) && 
                (
                    this.HypothequesMontantDroits == input.HypothequesMontantDroits ||
                    (this.HypothequesMontantDroits != null &&
                    this.HypothequesMontantDroits.Equals(input.HypothequesMontantDroits))
                ) && 
                (
                    this.HypothequesLibelle == input.HypothequesLibelle ||
                    (this.HypothequesLibelle != null &&
                    this.HypothequesLibelle.Equals(input.HypothequesLibelle))
                ) && 
                (
                    this.HypothequesRectifEnregistrementDate == input.HypothequesRectifEnregistrementDate ||
                    (this.HypothequesRectifEnregistrementDate != null &&
                    this.HypothequesRectifEnregistrementDate.Equals(input.HypothequesRectifEnregistrementDate))
                ) && 
                (
                    this.HypothequesRectifVolume == input.HypothequesRectifVolume ||
                    (this.HypothequesRectifVolume != null &&
                    this.HypothequesRectifVolume.Equals(input.HypothequesRectifVolume))
                ) && 
                (
                    this.HypothequesRectifNumero == input.HypothequesRectifNumero ||
                    (this.HypothequesRectifNumero != null &&
                    this.HypothequesRectifNumero.Equals(input.HypothequesRectifNumero))
                ) && 
                (
                    this.HypothequesRectifMontantDroits == input.HypothequesRectifMontantDroits ||
                    (this.HypothequesRectifMontantDroits != null &&
                    this.HypothequesRectifMontantDroits.Equals(input.HypothequesRectifMontantDroits))
                ) && 
                (
                    this.HypothequesRectifLibelle == input.HypothequesRectifLibelle ||
                    (this.HypothequesRectifLibelle != null &&
                    this.HypothequesRectifLibelle.Equals(input.HypothequesRectifLibelle))
                ) && 
                (
                    this.TribunalGreffeDescription == input.TribunalGreffeDescription ||
                    (this.TribunalGreffeDescription != null &&
                    this.TribunalGreffeDescription.Equals(input.TribunalGreffeDescription))
                ) && 
                (
                    this.TribunalGreffeEnregistrementDate == input.TribunalGreffeEnregistrementDate ||
                    (this.TribunalGreffeEnregistrementDate != null &&
                    this.TribunalGreffeEnregistrementDate.Equals(input.TribunalGreffeEnregistrementDate))
                ) && 
                (
                    this.TribunalGreffeReferences == input.TribunalGreffeReferences ||
                    (this.TribunalGreffeReferences != null &&
                    this.TribunalGreffeReferences.Equals(input.TribunalGreffeReferences))
                ) && 
                (
                    this.TribunalGreffeJournalNom == input.TribunalGreffeJournalNom ||
                    (this.TribunalGreffeJournalNom != null &&
                    this.TribunalGreffeJournalNom.Equals(input.TribunalGreffeJournalNom))
                ) && 
                (
                    this.TribunalGreffeParutionDate == input.TribunalGreffeParutionDate ||
                    (this.TribunalGreffeParutionDate != null &&
                    this.TribunalGreffeParutionDate.Equals(input.TribunalGreffeParutionDate))
                ) && 
                (
                    this.TribunalGreffeBodaccParutionDate == input.TribunalGreffeBodaccParutionDate ||
                    (this.TribunalGreffeBodaccParutionDate != null &&
                    this.TribunalGreffeBodaccParutionDate.Equals(input.TribunalGreffeBodaccParutionDate))
                ) && 
                (
                    this.CopieExecutoireDate == input.CopieExecutoireDate ||
                    (this.CopieExecutoireDate != null &&
                    this.CopieExecutoireDate.Equals(input.CopieExecutoireDate))
                ) && 
                (
                    this.CopieExecutoireDestinataire == input.CopieExecutoireDestinataire ||
                    (this.CopieExecutoireDestinataire != null &&
                    this.CopieExecutoireDestinataire.Equals(input.CopieExecutoireDestinataire))
                ) && 
                (
                    this.ParapheurId == input.ParapheurId ||
                    (this.ParapheurId != null &&
                    this.ParapheurId.Equals(input.ParapheurId))
                ) && 
                (
                    this.SuccessionEnregistrementDate == input.SuccessionEnregistrementDate ||
                    (this.SuccessionEnregistrementDate != null &&
                    this.SuccessionEnregistrementDate.Equals(input.SuccessionEnregistrementDate))
                ) && 
                (
                    this.SuccessionEnregistrementReferences == input.SuccessionEnregistrementReferences ||
                    (this.SuccessionEnregistrementReferences != null &&
                    this.SuccessionEnregistrementReferences.Equals(input.SuccessionEnregistrementReferences))
                ) && 
                (
                    this.HypothequesRadiationNatureCode == input.HypothequesRadiationNatureCode ||
                    (this.HypothequesRadiationNatureCode != null &&
                    this.HypothequesRadiationNatureCode.Equals(input.HypothequesRadiationNatureCode))
                ) && 
                (
                    this.HypothequesRadiationInscriptionDate == input.HypothequesRadiationInscriptionDate ||
                    (this.HypothequesRadiationInscriptionDate != null &&
                    this.HypothequesRadiationInscriptionDate.Equals(input.HypothequesRadiationInscriptionDate))
                ) && 
                (
                    this.HypothequesRadiationType == input.HypothequesRadiationType ||
                    (this.HypothequesRadiationType != null &&
                    this.HypothequesRadiationType.Equals(input.HypothequesRadiationType))
                ) && 
                (
                    this.HypothequesRadiationRectifInscriptionDate == input.HypothequesRadiationRectifInscriptionDate ||
                    (this.HypothequesRadiationRectifInscriptionDate != null &&
                    this.HypothequesRadiationRectifInscriptionDate.Equals(input.HypothequesRadiationRectifInscriptionDate))
                ) && 
                (
                    this.FormaliteLibreLibelle == input.FormaliteLibreLibelle ||
                    (this.FormaliteLibreLibelle != null &&
                    this.FormaliteLibreLibelle.Equals(input.FormaliteLibreLibelle))
                ) && 
                (
                    this.FormaliteLibreDate == input.FormaliteLibreDate ||
                    (this.FormaliteLibreDate != null &&
                    this.FormaliteLibreDate.Equals(input.FormaliteLibreDate))
                ) && 
                (
                    this.FormaliteLibreRetourDate == input.FormaliteLibreRetourDate ||
                    (this.FormaliteLibreRetourDate != null &&
                    this.FormaliteLibreRetourDate.Equals(input.FormaliteLibreRetourDate))
                ) && 
                (
                    this.FormaliteLibreObjet == input.FormaliteLibreObjet ||
                    (this.FormaliteLibreObjet != null &&
                    this.FormaliteLibreObjet.Equals(input.FormaliteLibreObjet))
                ) && 
                (
                    this.Observations == input.Observations ||
                    (this.Observations != null &&
                    this.Observations.Equals(input.Observations))
                ) && 
                (
                    this.PviLibelle == input.PviLibelle ||
                    (this.PviLibelle != null &&
                    this.PviLibelle.Equals(input.PviLibelle))
                ) && 
                (
                    this.PviDate == input.PviDate ||
                    (this.PviDate != null &&
                    this.PviDate.Equals(input.PviDate))
                ) && 
                (
                    this.PviMontant == input.PviMontant ||
                    (this.PviMontant != null &&
                    this.PviMontant.Equals(input.PviMontant))
                ) && 
                (
                    this.ProduitPlaneteId == input.ProduitPlaneteId ||
                    (this.ProduitPlaneteId != null &&
                    this.ProduitPlaneteId.Equals(input.ProduitPlaneteId))
                ) && 
                (
                    this.RetourIndex == input.RetourIndex ||
                    (this.RetourIndex != null &&
                    this.RetourIndex.Equals(input.RetourIndex))
                ) && 
                (
                    this.Complement == input.Complement ||
                    (this.Complement != null &&
                    this.Complement.Equals(input.Complement))
                ) && 
                (
                    this.Reference == input.Reference ||
                    (this.Reference != null &&
                    this.Reference.Equals(input.Reference))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.HypothequesSagesRefEnliassement == input.HypothequesSagesRefEnliassement ||
                    (this.HypothequesSagesRefEnliassement != null &&
                    this.HypothequesSagesRefEnliassement.Equals(input.HypothequesSagesRefEnliassement))
                ) && 
                (
                    this.HypothequesRectifSagesRefEnliassement == input.HypothequesRectifSagesRefEnliassement ||
                    (this.HypothequesRectifSagesRefEnliassement != null &&
                    this.HypothequesRectifSagesRefEnliassement.Equals(input.HypothequesRectifSagesRefEnliassement))
                ) && 
                (
                    this.Etat == input.Etat ||
                    (this.Etat != null &&
                    this.Etat.Equals(input.Etat))
                ) && 
                (
                    this.DroitBaseTaxable == input.DroitBaseTaxable ||
                    (this.DroitBaseTaxable != null &&
                    this.DroitBaseTaxable.Equals(input.DroitBaseTaxable))
                ) && 
                (
                    this.DroitMontantDroits == input.DroitMontantDroits ||
                    (this.DroitMontantDroits != null &&
                    this.DroitMontantDroits.Equals(input.DroitMontantDroits))
                ) && 
                (
                    this.DroitEtatSurFormalite == input.DroitEtatSurFormalite ||
                    (this.DroitEtatSurFormalite != null &&
                    this.DroitEtatSurFormalite.Equals(input.DroitEtatSurFormalite))
                ) && 
                (
                    this.DroitSalaireConservateur == input.DroitSalaireConservateur ||
                    (this.DroitSalaireConservateur != null &&
                    this.DroitSalaireConservateur.Equals(input.DroitSalaireConservateur))
                ) && 
                (
                    this.DroitMontantTva == input.DroitMontantTva ||
                    (this.DroitMontantTva != null &&
                    this.DroitMontantTva.Equals(input.DroitMontantTva))
                ) && 
                (
                    this.DroitMontantPlusValue == input.DroitMontantPlusValue ||
                    (this.DroitMontantPlusValue != null &&
                    this.DroitMontantPlusValue.Equals(input.DroitMontantPlusValue))
                ) && 
                (
                    this.DroitFraisRenvoi == input.DroitFraisRenvoi ||
                    (this.DroitFraisRenvoi != null &&
                    this.DroitFraisRenvoi.Equals(input.DroitFraisRenvoi))
                ) && 
                (
                    this.DroitTotalGeneral == input.DroitTotalGeneral ||
                    (this.DroitTotalGeneral != null &&
                    this.DroitTotalGeneral.Equals(input.DroitTotalGeneral))
                ) && 
                (
                    this.DroitProvision == input.DroitProvision ||
                    (this.DroitProvision != null &&
                    this.DroitProvision.Equals(input.DroitProvision))
                ) && 
                (
                    this.DroitObservations == input.DroitObservations ||
                    (this.DroitObservations != null &&
                    this.DroitObservations.Equals(input.DroitObservations))
                ) && 
                (
                    this.DroitRectifBaseTaxable == input.DroitRectifBaseTaxable ||
                    (this.DroitRectifBaseTaxable != null &&
                    this.DroitRectifBaseTaxable.Equals(input.DroitRectifBaseTaxable))
                ) && 
                (
                    this.DroitRectifMontantDroits == input.DroitRectifMontantDroits ||
                    (this.DroitRectifMontantDroits != null &&
                    this.DroitRectifMontantDroits.Equals(input.DroitRectifMontantDroits))
                ) && 
                (
                    this.DroitRectifEtatSurFormalite == input.DroitRectifEtatSurFormalite ||
                    (this.DroitRectifEtatSurFormalite != null &&
                    this.DroitRectifEtatSurFormalite.Equals(input.DroitRectifEtatSurFormalite))
                ) && 
                (
                    this.DroitRectifSalaireConservateur == input.DroitRectifSalaireConservateur ||
                    (this.DroitRectifSalaireConservateur != null &&
                    this.DroitRectifSalaireConservateur.Equals(input.DroitRectifSalaireConservateur))
                ) && 
                (
                    this.DroitRectifMontantTva == input.DroitRectifMontantTva ||
                    (this.DroitRectifMontantTva != null &&
                    this.DroitRectifMontantTva.Equals(input.DroitRectifMontantTva))
                ) && 
                (
                    this.DroitRectifMontantPlusValue == input.DroitRectifMontantPlusValue ||
                    (this.DroitRectifMontantPlusValue != null &&
                    this.DroitRectifMontantPlusValue.Equals(input.DroitRectifMontantPlusValue))
                ) && 
                (
                    this.DroitRectifFraisRenvoi == input.DroitRectifFraisRenvoi ||
                    (this.DroitRectifFraisRenvoi != null &&
                    this.DroitRectifFraisRenvoi.Equals(input.DroitRectifFraisRenvoi))
                ) && 
                (
                    this.DroitRectifTotalGeneral == input.DroitRectifTotalGeneral ||
                    (this.DroitRectifTotalGeneral != null &&
                    this.DroitRectifTotalGeneral.Equals(input.DroitRectifTotalGeneral))
                ) && 
                (
                    this.DroitRectifProvision == input.DroitRectifProvision ||
                    (this.DroitRectifProvision != null &&
                    this.DroitRectifProvision.Equals(input.DroitRectifProvision))
                ) && 
                (
                    this.DroitRectifObservations == input.DroitRectifObservations ||
                    (this.DroitRectifObservations != null &&
                    this.DroitRectifObservations.Equals(input.DroitRectifObservations))
                ) && 
                (
                    this.RecetteImpotsId == input.RecetteImpotsId ||
                    (this.RecetteImpotsId != null &&
                    this.RecetteImpotsId.Equals(input.RecetteImpotsId))
                ) && 
                (
                    this.BureauLivreFoncierId == input.BureauLivreFoncierId ||
                    (this.BureauLivreFoncierId != null &&
                    this.BureauLivreFoncierId.Equals(input.BureauLivreFoncierId))
                ) && 
                (
                    this.ContactGreffeTribunalId == input.ContactGreffeTribunalId ||
                    (this.ContactGreffeTribunalId != null &&
                    this.ContactGreffeTribunalId.Equals(input.ContactGreffeTribunalId))
                ) && 
                (
                    this.ReferenceRecuSF == input.ReferenceRecuSF ||
                    (this.ReferenceRecuSF != null &&
                    this.ReferenceRecuSF.Equals(input.ReferenceRecuSF))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash is built from the same properties that Equals compares, so equal instances
            // hash alike. Every property is settable, so changing one after the instance has gone
            // into a dictionary key or a HashSet gives it a different hash, and later lookups for
            // it will likely fail.
            unchecked // Overflow is fine, just wrap
            {
                // When every property is null, no branch runs and the result is this seed, 41.
                int hashCode = 41;
                // With only FormaliteId set, the result is 41 × 59 = 2419 plus FormaliteId's hash.
                // Each further non-null property multiplies the running value by 59 before adding
                // its own hash.
                if (this.FormaliteId != null)
                    hashCode = hashCode * 59 + this.FormaliteId.GetHashCode();
                    // Each if guards only the single assignment right below it; the deeper
                    // indentation does not nest these checks, so each property is tested on its
                    // own.
                    if (this.ActeType != null)
                    hashCode = hashCode * 59 + this.ActeType.GetHashCode();
                    // A null property is skipped without the multiplication by 59. A record with
                    // only FormaliteId = 5 and one with only ActeId = 5 therefore get the same
                    // hash; this is a permitted collision, since Equals still tells them apart.
                    if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                    // Multiplying before each addition makes position matter. If two set
                    // properties had hashes 1 and 2, the result is (2419 + 1) × 59 + 2 = 142,782,
                    // but with the values swapped it is (2419 + 2) × 59 + 1 = 142,840.
                    if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                    // 41 × 59^5 is 29,311,896,259, well past int.MaxValue (2,147,483,647). With
                    // five or more set properties the running value therefore wraps around inside
                    // this unchecked block, even before the property hashes are added.
                    if (this.BureauId != null)
                    hashCode = hashCode * 59 + this.BureauId.GetHashCode();
                    // String terms come from string.GetHashCode, which on .NET Core and later is
                    // randomized for each process. This hash must not be stored or compared across
                    // runs.
                    if (this.DepotDate != null)
                    hashCode = hashCode * 59 + this.DepotDate.GetHashCode();
                    // RetourCode contributes whatever its own type's GetHashCode returns.
                    if (this.RetourCode != null)
                    hashCode = hashCode * 59 + this.RetourCode.GetHashCode();
                    // RetourDate is hashed as raw text, so two spellings of the same day add
                    // different terms, matching how Equals treats them.
                    if (this.RetourDate != null)
                    hashCode = hashCode * 59 + this.RetourDate.GetHashCode();
                    // Decimal hashes follow value equality, so 5 and 5.0 add the same term and
                    // stay consistent with Equals.
                    if (this.SuccessionBureauNumero != null)
                    hashCode = hashCode * 59 + this.SuccessionBureauNumero.GetHashCode();
                    if (this.SuccessionDate != null)
                    hashCode = hashCode * 59 + this.SuccessionDate.GetHashCode();
                    // The three OppositionNotification* terms are added in declaration order, each
                    // only when its value is non-null.
                    if (this.OppositionNotificationDate != null)
                    hashCode = hashCode * 59 + this.OppositionNotificationDate.GetHashCode();
                    if (this.OppositionNotificationDestinataire != null)
                    hashCode = hashCode * 59 + this.OppositionNotificationDestinataire.GetHashCode();
                    if (this.OppositionNotificationObjet != null)
                    hashCode = hashCode * 59 + this.OppositionNotificationObjet.GetHashCode();
                    // The BordereauEnregistrement* terms follow.
                    if (this.BordereauEnregistrementDate != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementDate.GetHashCode();
                    if (this.BordereauEnregistrementFolioNumero != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementFolioNumero.GetHashCode();
                    if (this.BordereauEnregistrementLibelle != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementLibelle.GetHashCode();
                    if (this.BordereauEnregistrementNumero != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementNumero.GetHashCode();
                    if (this.BordereauEnregistrementCase != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementCase.GetHashCode();
                    // BordereauEnregistrementMontantDroits adds the same term for 1.0 and 1.00,
                    // which Equals also treats as equal.
                    if (this.BordereauEnregistrementMontantDroits != null)
                    hashCode = hashCode * 59 + this.BordereauEnregistrementMontantDroits.GetHashCode();
                    // The Hypotheques* terms follow.
                    if (this.HypothequesEnregistrementDate != null)
                    hashCode = hashCode * 59 + this.HypothequesEnregistrementDate.GetHashCode();
                    if (this.HypothequesVolume != null)
                    hashCode = hashCode * 59 + this.HypothequesVolume.GetHashCode();
                    if (this.HypothequesNumero != null)
                    hashCode = hashCode * 59 + this.HypothequesNumero.GetHashCode();
                    if (this.HypothequesMontantDroits != null)
                    hashCode = hashCode * 59 + this.HypothequesMontantDroits.GetHashCode();
                    if (this.HypothequesLibelle != null)
                    hashCode = hashCode * 59 + this.HypothequesLibelle.GetHashCode();
                    // The HypothequesRectif* terms follow. Because order matters, swapping a value
                    // between a Hypotheques* property and its HypothequesRectif* counterpart
                    // changes the hash.
                    if (this.HypothequesRectifEnregistrementDate != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifEnregistrementDate.GetHashCode();
                    if (this.HypothequesRectifVolume != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifVolume.GetHashCode();
                    if (this.HypothequesRectifNumero != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifNumero.GetHashCode();
                    if (this.HypothequesRectifMontantDroits != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifMontantDroits.GetHashCode();
                    if (this.HypothequesRectifLibelle != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifLibelle.GetHashCode();
                    // The TribunalGreffe* terms follow, all string hashes.
                    if (this.TribunalGreffeDescription != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeDescription.GetHashCode();
                    if (this.TribunalGreffeEnregistrementDate != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeEnregistrementDate.GetHashCode();
                    if (this.TribunalGreffeReferences != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeReferences.GetHashCode();
                    if (this.TribunalGreffeJournalNom != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeJournalNom.GetHashCode();
                    if (this.TribunalGreffeParutionDate != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeParutionDate.GetHashCode();
                    if (this.TribunalGreffeBodaccParutionDate != null)
                    hashCode = hashCode * 59 + this.TribunalGreffeBodaccParutionDate.GetHashCode();
                    if (this.CopieExecutoireDate != null)
                    hashCode = hashCode * 59 + this.CopieExecutoireDate.GetHashCode();
                    if (this.CopieExecutoireDestinataire != null)
                    hashCode = hashCode * 59 + this.CopieExecutoireDestinataire.GetHashCode();
                    // ParapheurId adds a decimal term only when it is set.
                    if (this.ParapheurId != null)
                    hashCode = hashCode * 59 + this.ParapheurId.GetHashCode();
                    if (this.SuccessionEnregistrementDate != null)
                    hashCode = hashCode * 59 + this.SuccessionEnregistrementDate.GetHashCode();
                    if (this.SuccessionEnregistrementReferences != null)
                    hashCode = hashCode * 59 + this.SuccessionEnregistrementReferences.GetHashCode();
                    if (this.HypothequesRadiationNatureCode != null)
                    hashCode = hashCode * 59 + this.HypothequesRadiationNatureCode.GetHashCode();
                    if (this.HypothequesRadiationInscriptionDate != null)
                    hashCode = hashCode * 59 + this.HypothequesRadiationInscriptionDate.GetHashCode();
                    // HypothequesRadiationType contributes its own type's hash code.
                    if (this.HypothequesRadiationType != null)
                    hashCode = hashCode * 59 + this.HypothequesRadiationType.GetHashCode();
                    if (this.HypothequesRadiationRectifInscriptionDate != null)
                    hashCode = hashCode * 59 + this.HypothequesRadiationRectifInscriptionDate.GetHashCode();
                    // The FormaliteLibre* terms follow.
                    if (this.FormaliteLibreLibelle != null)
                    hashCode = hashCode * 59 + this.FormaliteLibreLibelle.GetHashCode();
                    if (this.FormaliteLibreDate != null)
                    hashCode = hashCode * 59 + this.FormaliteLibreDate.GetHashCode();
                    if (this.FormaliteLibreRetourDate != null)
                    hashCode = hashCode * 59 + this.FormaliteLibreRetourDate.GetHashCode();
                    if (this.FormaliteLibreObjet != null)
                    hashCode = hashCode * 59 + this.FormaliteLibreObjet.GetHashCode();
                    // An empty Observations string is non-null, so unlike null it adds a term,
                    // just as Equals separates "" from null.
                    if (this.Observations != null)
                    hashCode = hashCode * 59 + this.Observations.GetHashCode();
                    if (this.PviLibelle != null)
                    hashCode = hashCode * 59 + this.PviLibelle.GetHashCode();
                    if (this.PviDate != null)
                    hashCode = hashCode * 59 + this.PviDate.GetHashCode();
                    if (this.PviMontant != null)
                    hashCode = hashCode * 59 + this.PviMontant.GetHashCode();
                    if (this.ProduitPlaneteId != null)
                    hashCode = hashCode * 59 + this.ProduitPlaneteId.GetHashCode();
                    if (this.RetourIndex != null)
                    hashCode = hashCode * 59 + this.RetourIndex.GetHashCode();
                    if (this.Complement != null)
                    hashCode = hashCode * 59 + this.Complement.GetHashCode();
                    if (this.Reference != null)
                    hashCode = hashCode * 59 + this.Reference.GetHashCode();
                    // The Reprise* terms follow, all string hashes.
                    if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                    if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                    if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                    if (this.HypothequesSagesRefEnliassement != null)
                    hashCode = hashCode * 59 + this.HypothequesSagesRefEnliassement.GetHashCode();
                    if (this.HypothequesRectifSagesRefEnliassement != null)
                    hashCode = hashCode * 59 + this.HypothequesRectifSagesRefEnliassement.GetHashCode();
                    // Etat is hashed case-sensitively, matching the ordinal string comparison in
                    // Equals.
                    if (this.Etat != null)
                    hashCode = hashCode * 59 + this.Etat.GetHashCode();
                    // The Droit* terms follow, nine decimal hashes and one string hash.
                    if (this.DroitBaseTaxable != null)
                    hashCode = hashCode * 59 + this.DroitBaseTaxable.GetHashCode();
                    if (this.DroitMontantDroits != null)
                    hashCode = hashCode * 59 + this.DroitMontantDroits.GetHashCode();
                    if (this.DroitEtatSurFormalite != null)
                    hashCode = hashCode * 59 + this.DroitEtatSurFormalite.GetHashCode();
                    if (this.DroitSalaireConservateur != null)
                    hashCode = hashCode * 59 + this.DroitSalaireConservateur.GetHashCode();
                    if (this.DroitMontantTva != null)
                    hashCode = hashCode * 59 + this.DroitMontantTva.GetHashCode();
                    if (this.DroitMontantPlusValue != null)
                    hashCode = hashCode * 59 + this.DroitMontantPlusValue.GetHashCode();
                    if (this.DroitFraisRenvoi != null)
                    hashCode = hashCode * 59 + this.DroitFraisRenvoi.GetHashCode();
                    if (this.DroitTotalGeneral != null)
                    hashCode = hashCode * 59 + this.DroitTotalGeneral.GetHashCode();
                    if (this.DroitProvision != null)
                    hashCode = hashCode * 59 + this.DroitProvision.GetHashCode();
                    if (this.DroitObservations != null)
                    hashCode = hashCode * 59 + this.DroitObservations.GetHashCode();
                    // The DroitRectif* terms follow in the same pattern.
                    if (this.DroitRectifBaseTaxable != null)
                    hashCode = hashCode * 59 + this.DroitRectifBaseTaxable.GetHashCode();
                    if (this.DroitRectifMontantDroits != null)
                    hashCode = hashCode * 59 + this.DroitRectifMontantDroits.GetHashCode();
                    if (this.DroitRectifEtatSurFormalite != null)
                    hashCode = hashCode * 59 + this.DroitRectifEtatSurFormalite.GetHashCode();
                    if (this.DroitRectifSalaireConservateur != null)
                    hashCode = hashCode * 59 + this.DroitRectifSalaireConservateur.GetHashCode();
                    if (this.DroitRectifMontantTva != null)
                    hashCode = hashCode * 59 + this.DroitRectifMontantTva.GetHashCode();
                    if (this.DroitRectifMontantPlusValue != null)
                    hashCode = hashCode * 59 + this.DroitRectifMontantPlusValue.GetHashCode();
                    if (this.DroitRectifFraisRenvoi != null)
                    hashCode = hashCode * 59 + this.DroitRectifFraisRenvoi.GetHashCode();
                    if (this.DroitRectifTotalGeneral != null)
                    hashCode = hashCode * 59 + this.DroitRectifTotalGeneral.GetHashCode();
                    if (this.DroitRectifProvision != null)
                    hashCode = hashCode * 59 + this.DroitRectifProvision.GetHashCode();
                    if (this.DroitRectifObservations != null)
                    hashCode = hashCode * 59 + this.DroitRectifObservations.GetHashCode();
                    // The three decimal? identifiers follow.
                    if (this.RecetteImpotsId != null)
                    hashCode = hashCode * 59 + this.RecetteImpotsId.GetHashCode();
                    if (this.BureauLivreFoncierId != null)
                    hashCode = hashCode * 59 + this.BureauLivreFoncierId.GetHashCode();
                    if (this.ContactGreffeTribunalId != null)
                    hashCode = hashCode * 59 + this.ContactGreffeTribunalId.GetHashCode();
                    // ReferenceRecuSF is the last term. Any property that enters this hash must
                    // also be compared in Equals, or instances that Equals treats as equal could
                    // hash differently.
                    if (this.ReferenceRecuSF != null)
                    hashCode = hashCode * 59 + this.ReferenceRecuSF.GetHashCode();
                // The wrapped int is returned as it is, so the hash may be negative.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // yield break produces an empty sequence, so DataAnnotations validation reports no
            // errors for any instance, whatever its properties hold. The method is an explicit
            // interface implementation, so it is reached only through an IValidatableObject
            // reference, such as the one the Validator class uses.
            yield break;
        }
    }
}
