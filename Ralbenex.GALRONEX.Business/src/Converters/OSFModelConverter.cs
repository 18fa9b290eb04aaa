/*
 * Converts the signature-collection ("recueil") entries of the incoming flux into the PDF model
 * used to render them. ConvertRecueils reads the shared values once from the OSFModel: the clerc
 * key preference, the minute technical data and the minute certificates. It then calls
 * ConvertRecueil for each entry, which builds the notary section, the optional clerc section and
 * the parties and witnesses. Parties are built in a fixed order: representatives first, then legal
 * and natural persons, which link to those representatives by identifier. Signatures are matched
 * by identifier against the entry's own signature array. Most converters return null for null
 * input and an empty collection for an empty array.
 */
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.GALRONEX.Business.Converters
{
    /// <summary>
    /// Stateless helpers: each call builds new PDF-model objects from its arguments and keeps
    /// nothing between calls.
    /// </summary>
    internal static class OSFModelConverter
    {
        #region Recueils
        /// <summary>
        /// Méthode de conversion d'une liste d'objets Recueil du Flux en un objet Recueil de PDF.
        /// </summary>
        /// <param name="recueilsFlux"></param>
        internal static Recueils ConvertRecueils(OSFModel osfModel, RecueilType[] recueilsFlux)
        {
            // A null array gives null while an empty array gives an empty Recueils, so callers can
            // tell missing data apart from no entries.
            if (recueilsFlux == null) { return null; }
            if (!recueilsFlux.Any()) { return new Recueils(); }
            bool isClercSigneAvecCleReal = false;
            // The null-conditional chain leaves the flag false when the model, dossier, arguments
            // or preferences are missing.
            if (osfModel?.DossierMicen?.ActeASignerArgs?.CadreSignaturePreferences != null)
            {
                isClercSigneAvecCleReal = osfModel.DossierMicen.ActeASignerArgs.CadreSignaturePreferences.IsClercHabiliteSigneAvecCleReal;
            }
            // Unlike the guarded read above, this dereferences osfModel.DossierMicen directly, so
            // both must be non-null whenever the array has entries.
            string chunoMicen = osfModel.DossierMicen.ChronoMicen;
            // The 'as' cast yields null when the technical data is not minute data, and
            // ConvertRecueil then builds no clerc section.
            DonneesTechniquesMinute donneesTechniquesMinute = osfModel.Acte?.DonneesTechniques as DonneesTechniquesMinute;
            Certificats certificats = osfModel.CertificatsMinute;
            Recueils recueils = new Recueils();
            // Input order is preserved. Since ConvertRecueil returns null only for a null element,
            // null elements are the only ones dropped.
            foreach (RecueilType r in recueilsFlux)
            {
                Recueil recueil = ConvertRecueil(osfModel, r, certificats, donneesTechniquesMinute, isClercSigneAvecCleReal, chunoMicen);
                if (recueil != null) { recueils.Add(recueil); }
            }
            return recueils;
        }
        /// <summary>
        /// Méthode de conversion d'un objet Recueil du Flux en un objet Recueil de PDF.
        /// </summary>
        /// <param name="recueilFlux"></param>
        internal static Recueil ConvertRecueil
            (
            OSFModel osfModel,
            RecueilType recueilFlux,
            Certificats certificats,
            DonneesTechniquesMinute donneesTechniquesMinute,
            bool isClercSigneAvecCleReal,
            string chronoMicenEnveloppe
            )
        {
            // Beyond a non-null entry, this method requires osfModel, its DossierMicen and its
            // Documents to be non-null, as they are read without checks.
            if (recueilFlux == null) { return null; }
            TypeProjetSignature typeProjet = osfModel.DossierMicen.TypeProjet;
            Documents documents = osfModel.Documents;
            // Key/value collection of user references used to look up the display name for the
            // notary and the clerc.
            Ralbenex.GALRONEX.Services.DataContracts.Types.CustomDataLRACollection utilisateurs = osfModel.DossierMicen.UtilisateursCles;
            // The document key is derived from the entry id, so each recueil finds its own body
            // image among the model's documents.
            string keyDocument = Constantes.KeyImageCorpsRecueil(recueilFlux.id);
            // RecueilDocument is the first document whose key equals the derived key, or null when
            // none matches.
            Recueil recueil = new Recueil
            {
                TypeProjet = typeProjet,
                IdentifiantRecueil = recueilFlux.id,
                EtablissementOfficeRecueil = ConvertEtablissement(recueilFlux.EtablissementOffice),
                CrpcenRecueil = recueilFlux.CrpcenOffice,
                PartiesTemoins = ConvertPartiesTemoins(osfModel, recueilFlux),
                RecueilDocument = documents.Where(d => d.KeyDocument == keyDocument).FirstOrDefault()
            };
            // The notary is identified by the office reference from the flux, and its role comes
            // from mapping the notary type through ToRoleNotaire.
            recueil.NotaireRecueil = new NotaireRecueil
            {
                Identifiant = recueilFlux.NotaireOfficeRef,
                RoleNotaire = recueilFlux.NotaireType.ToRoleNotaire()
            };
            // maj de la dénomination à partir du flux
            recueil.NotaireRecueil.UtilisateurCleDenomination = utilisateurs?.GetFirstValueOrNull(recueilFlux.NotaireOfficeRef)?.Value;
            // maj des certificats
            recueil.NotaireRecueil.Certificat = certificats?.GetCertificatFromIDParent(recueil.IdentifiantRecueil);
            // The signature is reset, then set only when the certificate attached to this recueil
            // carries a signature date. For example, a certificate with SignatureDateTime set
            // produces a SignatureRecueil with that date, while a missing certificate or date
            // leaves it null.
            recueil.NotaireRecueil.SignatureRecueil = null;
            if (recueil.NotaireRecueil?.Certificat?.SignatureDateTime != null)
            {
                recueil.NotaireRecueil.SignatureRecueil = new SignatureRecueil { DateSignature = recueil.NotaireRecueil.Certificat.SignatureDateTime.Value };
            }
            // A clerc section exists only when the minute data names a non-blank clerc reference.
            // The preference flag read in ConvertRecueils is passed to its constructor.
            if (!string.IsNullOrWhiteSpace(donneesTechniquesMinute?.ClercRef))
            {
                recueil.ClercRecueil = new ClercRecueil(isClercSigneAvecCleReal)
                {
                    Identifiant = donneesTechniquesMinute.ClercRef,
                    UtilisateurCleDenomination = utilisateurs?.GetFirstValueOrNull(donneesTechniquesMinute.ClercRef)?.Value
                };
                // A present clerc digest is marked by an empty SignatureRecueil with no date or
                // place, which only records that the clerc has signed.
                if (donneesTechniquesMinute.DigestClercControl != null)
                {
                    recueil.ClercRecueil.SignatureRecueil = new SignatureRecueil();
                }
            }
            return recueil;
        }
        /// <summary>
        /// Méthode de conversion d'un objet Etablissement du Flux (contenu dans un recueil) en un objet Etablissement de PDF.
        /// </summary>
        /// <param name="etablissementFlux"></param>
        public static Etablissement ConvertEtablissement(EtablissementType etablissementFlux)
        {
            // Only the company name is carried over from the establishment.
            if (etablissementFlux == null) { return null; }
            Etablissement etablissement = new Etablissement
            {
                RaisonSociale = etablissementFlux.RaisonSociale
            };
            return etablissement;
        }
        #endregion

        #region PartiesTemoins
        /// <summary>
        /// Méthode de conversion d'une liste d'objets PartieTemoin du Flux en un objet PartieTemoin de PDF.
        /// </summary>
        /// <param name="recueil"></param>
        public static PartiesTemoins ConvertPartiesTemoins(this OSFModel osfModel, RecueilType recueil)
        {
            // Returns null when either the entry or its parties block is missing, so the recueil
            // then has no parties at all.
            if (recueil == null) { return null; }
            PartiesTemoinsType partiesTemoins = recueil.PartiesTemoins;
            if (partiesTemoins == null) { return null; }
            SignaturePartieTemoinType[] signaturesPartiesTemoins = recueil.SignaturePartiesTemoins;
            // Representatives must be converted first: the legal and natural person conversions
            // below look up their Representant in this list by identifier.
            List<PartieTemoinRepresentant> representants = ConvertPartiesTemoins(partiesTemoins?.ClientPersonneRepresentant, signaturesPartiesTemoins);
            PartiesTemoins partieTemoins = new PartiesTemoins();
            // Each group may be null when the flux omits it. It is passed on unchanged to
            // PartiesTemoins.Add.
            partieTemoins.Add(representants);
            partieTemoins.Add(ConvertListPartiesTemoins(osfModel, recueil, partiesTemoins?.ClientPersonneMorale, signaturesPartiesTemoins, representants));
            partieTemoins.Add(ConvertListPartiesTemoins(osfModel, recueil, partiesTemoins?.ClientPersonnePhysique, signaturesPartiesTemoins, representants));
            // Every signature entry contributes its id, including entries without an image, which
            // GetSignaturePartieTemoin ignores. For example, signatures with ids A, B and B give
            // the list A, B, B, with duplicates and order kept.
            List<string> identifiants = new List<string>();
            // récupérer les identifiants des signataires.
            foreach (var r in (signaturesPartiesTemoins ?? new SignaturePartieTemoinType[0]).ToList())
            {
                identifiants.Add(r.id);
            }
            partieTemoins.CreateSignatairesListe(identifiants);
            return partieTemoins;
        }
        /// <summary>
        /// Méthode de conversion d'une liste d'objets PartieTemoin du Flux en un objet PartieTemoin de PDF.
        /// </summary>
        /// <param name="personnesMoralesFlux"></param>
        public static List<PartieTemoinPersonneMorale> ConvertListPartiesTemoins
            (
            OSFModel osfModel,
            RecueilType recueil,
            PersonneMoraleType[] personnesMoralesFlux,
            SignaturePartieTemoinType[] signaturesPartiesTemoins,
            List<PartieTemoinRepresentant> representants
            )
        {
            // Null stays null and empty becomes an empty list, matching the other list converters
            // here.
            if (personnesMoralesFlux == null) { return null; }
            if (!personnesMoralesFlux.Any()) { return new List<PartieTemoinPersonneMorale>(); }
            List<PartieTemoinPersonneMorale> partiesTemoins = new List<PartieTemoinPersonneMorale>();
            foreach (PersonneMoraleType personneMorale in personnesMoralesFlux)
            {
                PartieTemoinPersonneMorale pm = new PartieTemoinPersonneMorale
                {
                    Qualite = personneMorale.Qualite,
                    RaisonSociale = personneMorale.RaisonSociale,
                    Identifiant = personneMorale.id,
                    IdentifiantRepresentant = personneMorale.PersonneRepresentant,
                    SignatureRecueil = GetSignaturePartieTemoin(signaturesPartiesTemoins, personneMorale.id)
                };
                // The representant link is resolved only when an identifier is given. It takes the
                // first representative whose Identifiant equals it by ordinal string comparison,
                // and stays null when none matches.
                if (!string.IsNullOrWhiteSpace(pm.IdentifiantRepresentant))
                    pm.Representant = representants?.FirstOrDefault(r => r.Identifiant.Equals(pm.IdentifiantRepresentant));
                partiesTemoins.Add(pm);
            }
            return partiesTemoins;
        }
        /// <summary>
        /// Récupérer la signature d'une partie témoin à partir de son idenfiant.
        /// </summary>
        /// <param name="signaturesPartiesTemoins"></param>
        /// <param name="idPPouPM"></param>
        /// <returns></returns>
        private static SignatureRecueil GetSignaturePartieTemoin(SignaturePartieTemoinType[] signaturesPartiesTemoins, string idPPouPM)
        {
            // Returns null for a missing array or a blank identifier, so such parties carry no
            // signature.
            if (signaturesPartiesTemoins == null) { return null; }
            if (string.IsNullOrWhiteSpace(idPPouPM)) { return null; }
            // Only entries that have an image count as signed. For example, two entries with id
            // P1, the first without an image and the second with one, give the second entry's date
            // and place.
            SignaturePartieTemoinType signaturePartieTemoin = signaturesPartiesTemoins
                .Where(s => s.id == idPPouPM && s.ImageSignature != null).FirstOrDefault();
            if (signaturePartieTemoin == null) { return null; }
            return new SignatureRecueil
            {
                DateSignature = signaturePartieTemoin.DateRecueil,
                LieuSignature = signaturePartieTemoin.LieuRecueil
            };
        }

        /// <summary>
        /// Same conversion as the legal-person overload, for natural persons. It carries the
        /// converted civil status instead of a company name.
        /// </summary>
        public static List<PartieTemoinPersonnePhysique> ConvertListPartiesTemoins
            (
            OSFModel osfModel,
            RecueilType recueil,
            PersonnePhysiqueType[] personnesPhysiquesFlux,
            SignaturePartieTemoinType[] signaturesPartiesTemoins,
            List<PartieTemoinRepresentant> representants
            )
        {
            // Null input gives null and an empty array gives an empty list. Each element is then
            // converted in order, with its signature matched by id.
            if (personnesPhysiquesFlux == null) { return null; }
            if (!personnesPhysiquesFlux.Any()) { return new List<PartieTemoinPersonnePhysique>(); }
            List<PartieTemoinPersonnePhysique> partiesTemoins = new List<PartieTemoinPersonnePhysique>();
            foreach (PersonnePhysiqueType personnePhysique in personnesPhysiquesFlux)
            {
                PartieTemoinPersonnePhysique pp = new PartieTemoinPersonnePhysique
                {
                    Qualite = personnePhysique.Qualite,
                    IdentifiantRepresentant = personnePhysique.PersonneRepresentant,
                    EtatCivil = ConvertEtatCivil(personnePhysique.EtatCivil),
                    Identifiant = personnePhysique.id,
                    SignatureRecueil = GetSignaturePartieTemoin(signaturesPartiesTemoins, personnePhysique.id)
                };
                if (!string.IsNullOrWhiteSpace(pp.IdentifiantRepresentant))
                    pp.Representant = representants?.FirstOrDefault(r => r.Identifiant.Equals(pp.IdentifiantRepresentant));
                partiesTemoins.Add(pp);
            }
            return partiesTemoins;
        }
        /// <summary>
        /// Méthode de conversion d'une liste d'objets PartieTemoinRepresentant du Flux en un objet PartieTemoinRepresentant de PDF.
        /// </summary>
        /// <param name="representantsFlux"></param>
        public static List<PartieTemoinRepresentant> ConvertPartiesTemoins(PersonneRepresentantType[] representantsFlux, SignaturePartieTemoinType[] signaturesPartiesTemoins)
        {
            // Representatives have no representant link of their own. Only their civil status and
            // signature are resolved.
            if (representantsFlux == null) { return null; }
            if (!representantsFlux.Any()) { return new List<PartieTemoinRepresentant>(); }
            List<PartieTemoinRepresentant> partiesTemoins = new List<PartieTemoinRepresentant>();
            foreach (var representant in representantsFlux)
            {
                partiesTemoins.Add(new PartieTemoinRepresentant
                {
                    Qualite = representant.Qualite,
                    EtatCivil = ConvertEtatCivil(representant.EtatCivil),
                    Identifiant = representant.id,
                    SignatureRecueil = GetSignaturePartieTemoin(signaturesPartiesTemoins, representant.id)
                });
            }
            return partiesTemoins;
        }
        /// <summary>
        /// Méthode de conversion d'un objet EtatCivilPersonneRepresentantType du Flux en un objet EtatCivilPartieTemoinRepresentant de PDF.
        /// </summary>
        /// <param name="etatCivilFlux"></param>
        public static EtatCivilPartieTemoinRepresentant ConvertEtatCivil(EtatCivilPersonneRepresentantType etatCivilFlux)
        {
            if (etatCivilFlux == null) { return null; }
            // The birth date is copied only when the flux marks it as specified. Otherwise it is
            // default(DateTime), that is DateTime.MinValue, rather than any value present in the
            // field.
            EtatCivilPartieTemoinRepresentant etatCivil = new EtatCivilPartieTemoinRepresentant
            {
                Civilite = ConvertCivilite(etatCivilFlux.Civilite),
                Nom = etatCivilFlux.Nom,
                Prenoms = ConvertListePrenoms(etatCivilFlux.Prenoms),
                DateNaissance = etatCivilFlux.DateNaissanceSpecified ? etatCivilFlux.DateNaissance : default(DateTime)
            };
            return etatCivil;
        }
        /// <summary>
        /// Overload for natural persons. Unlike the representative version, it copies DateNaissance
        /// without checking a specified flag.
        /// </summary>
        public static EtatCivilPartieTemoinPersonnePhysique ConvertEtatCivil(EtatCivilPersonnePhysiqueType etatCivilFlux)
        {
            if (etatCivilFlux == null) { return null; }
            EtatCivilPartieTemoinPersonnePhysique etatCivil = new EtatCivilPartieTemoinPersonnePhysique
            {
                Civilite = ConvertCivilite(etatCivilFlux.Civilite),
                Nom = etatCivilFlux.Nom,
                Prenoms = ConvertListePrenoms(etatCivilFlux.Prenoms),
                DateNaissance = etatCivilFlux.DateNaissance
            };
            return etatCivil;
        }
        /// <summary>
        /// Méthode de conversion d'une liste de prénoms du Flux en une liste de prénoms de PDF.
        /// </summary>
        /// <param name="prenomsFlux"></param>
        public static List<string> ConvertListePrenoms(PrenomsTypePrenom[] prenomsFlux)
        {
            // Null gives null and an empty array gives an empty list. Otherwise the Libelle of
            // each entry is copied in flux order, without filtering blank values.
            if (prenomsFlux == null) { return null; }
            if (!prenomsFlux.Any()) { return new List<string>(); }
            List<string> prenoms = new List<string>();
            foreach (var prenom in prenomsFlux)
            {
                prenoms.Add(prenom.Libelle);
            }
            return prenoms;
        }
        /// <summary>
        /// Méthode de conversion d'une énumération CiviliteType du Flux en une énumération Civilite de PDF.
        /// </summary>
        /// <param name="civilite"></param>
        public static Civilite ConvertCivilite(CiviliteType civilite)
        {
            // Only three flux values are mapped. Any other value, including one added to
            // CiviliteType later, becomes Civilite.Undefined instead of throwing.
            switch (civilite)
            {
                case CiviliteType.madame: return Civilite.Madame;
                case CiviliteType.monsieur: return Civilite.Monsieur;
                case CiviliteType.mademoiselle: return Civilite.Mademoiselle;
                default: return Civilite.Undefined;
            }
        }
        #endregion

    }
}
