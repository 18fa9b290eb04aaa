using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect
{
    using Formalites = ZalsaRen.WinNotaires.Business.Formalites; // the namespace Business.Formalites would hide 043's class
    /// <summary>
    /// Objecf managérial réutilisable partout pour gérer les informations transitant par l'attestation de rectification
    /// </summary>
    public static class AttRectUtils
    {
        /// <summary>
        /// Attestation rectification : Retourne les infos depots dans un objet connu pour l'appel à l'attestation
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static List<InfoDepot> GetDepotsEnRejets(decimal actNum)
        {
            // Returns null rather than an empty list when nothing is found; callers must test for
            // null.
            DepotsCollection depotsBase = DepotsCollection.FromActe(actNum, new List<TypeDepot> { TypeDepot.ACQUIS, TypeDepot.VEND_HYPO, TypeDepot.VEND_NON_HYPO });
            if (depotsBase == null)
                return null;

            // Keeps only processed filings, with or without follow-up, in the 2009 format.
            var depots = depotsBase.Where(d => (d.EtatDepot == EtatDepot.TRAITE_AVEC_SUITE || d.EtatDepot == EtatDepot.TRAITE_SANS_SUITE) && d.Version.Equals("2009"));
            if (!depots.Any())
                return null;

            var data = new List<InfoDepot>();

            foreach (var dep in depots)
            {
                InfoDepot info = CreateInfoDepot(dep);

                data.Add(info);
            }

            return data;
        }

        /// <summary>
        /// Retourne les infos depots dans un objet connu pour l'appel à l'attestation
        /// </summary>
        /// <param name="dep"></param>
        /// <returns></returns>
        public static InfoDepot CreateInfoDepot(Depot dep)
        {
            InfoDepot info = new InfoDepot();

            Formalites formalites = Formalites.FromDocNum(dep.NumeroDocument);

            info.ActNum = dep.NumeroActe;
            info.DocNum = dep.NumeroDocument;
            info.CodeSages = dep.Sages;
            // Joins the year, code and number of the integration reference with no separator.
            info.MentionDepot = string.Format("{0}{1}{2}", dep.IntegrationAnneeReference, dep.IntegrationReferenceCode, dep.IntegrationNumeroReference);
            // Set even when no rejection exists, so the reference keeps the SAGES code.
            info.TypeRefType1Type.CodeSages = dep.Sages;

            // Only the first "REJ" formality is used; without one, Titre, the rejection mention
            // and the reference year stay unset.
            Formalit refus = formalites.Where(f => f.Type == "REJ").FirstOrDefault();
            if (refus != null)
            {
                info.Titre = string.Format("{0} du {1}", dep.Titre, refus.Dmen.ToShortDateString());
                info.MentionRejet = refus.Vol + refus.Numer;
                info.DateRejet = refus.Dmen;

                // The trailing 'P' is trimmed from the volume to give the year, for example
                // "2015P" becomes "2015".
                info.TypeRefType1Type.Annee = refus.Vol.TrimEnd('P');
                info.TypeRefType1Type.Lettre_enliassement = Enum_Lettre_Enliassement.Y;
                info.TypeRefType1Type.Numero_enliassement = refus.Numer;
            }
            return info;
        }

        public static List<InfoInscript> GetInscriptsEnRejet(decimal actNum)
        {
            // Unlike filings, there is no null check here; a null collection would throw.
            InscriptCollection inscriptsBase = InscriptCollection.FromActe(actNum, TypeInscript.Inscription);
            var inscripts = inscriptsBase.Where(i => (i.EtatInscription == EtatInscription.TRAITE_AVEC_SUITE || i.EtatInscription == EtatInscription.TRAITE_SANS_SUITE) && i.Version.Equals("2009"));
            if (!inscripts.Any())
                return null;

            var data = new List<InfoInscript>();

            foreach (var ins in inscripts)
            {
                InfoInscript info = CreateInfoInscript(ins);

                data.Add(info);
            }

            return data;
        }

        public static InfoInscript CreateInfoInscript(Inscript ins)
        {
            InfoInscript info = new InfoInscript();

            info.ActNum = ins.NumeroActe;
            info.DocNum = ins.NumeroDocument;
            info.CodeSages = ins.Sages;
            Formalites formalites = Formalites.FromDocNum(ins.NumeroDocument);

            info.MentionDepot = string.Format("{0}{1}{2}", ins.IntegrationAnneeReference, ins.IntegrationReferenceCode, ins.IntegrationNumeroReference);
            // Default reference taken from the integration data; it is replaced below when a
            // rejection exists.
            info.TypeRefType1Type.Annee = ins.IntegrationAnneeReference.ToString();
            info.TypeRefType1Type.Numero_enliassement = ins.IntegrationNumeroReference.ToString();
            info.TypeRefType1Type.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromXml(typeof(Enum_Lettre_Enliassement), ins.IntegrationReferenceCode);
            info.TypeRefType1Type.CodeSages = ins.Sages;

            var inscriptionHypothecaire = InscriptionHypothecaire.LoadFromDocNum(ins.NumeroDocument);
            // Throws if no mortgage registration is stored for this document number.
            info.DateEffet = inscriptionHypothecaire.Depot.DateEffet;

            Formalit refus = formalites.Where(f => f.Type == "REJ").FirstOrDefault();
            if (refus != null)
            {
                info.Titre = string.Format("{0} du {1}", ins.Titre, refus.Dmen.ToShortDateString());
                info.MentionRejet = refus.Vol + refus.Numer;
                info.DateRejet = refus.Dmen;

                // For registrations the volume ends in 'V' and the bundling letter is W, whereas
                // filings use 'P' and Y.
                info.TypeRefType1Type.Annee = refus.Vol.TrimEnd('V');
                info.TypeRefType1Type.Lettre_enliassement = Enum_Lettre_Enliassement.W;
                info.TypeRefType1Type.Numero_enliassement = refus.Numer;
            }
            return info;
        }
    }

    /// <summary>
    /// Objet permettantd'appeler l'attestation de rectification facilement
    /// </summary>
    public class InfoDepot
    {
        /// <summary>
        /// DocNum concerné
        /// </summary>
        public decimal DocNum { get; set; }

        /// <summary>
        /// ActNum concerné
        /// </summary>
        public decimal ActNum { get; set; }

        /// <summary>
        /// Titre de l'acte
        /// </summary>
        public string Titre { get; set; }

        /// <summary>
        /// Mention de dépot sous la forme AAYYNN
        /// </summary>
        public string MentionDepot { get; set; }

        /// <summary>
        /// Mention de rejet sous la forme AAYYNN
        /// </summary>
        public string MentionRejet { get; set; }

        public string CodeSages { get; set; }

        public DateTime DateRejet { get; set; }

        /// <summary>
        /// Validates the nested reference under the RulesetRegul2009 rule set.
        /// </summary>
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        public RefType1DateType TypeRefType1Type { get; set; }

        public InfoDepot()
        {
            // Created up front so the rejection fields can be set on it without a null check.
            TypeRefType1Type = new RefType1DateType();
        }
    }

    public class InfoInscript
    {
        /// <summary>
        /// DocNum concerné
        /// </summary>
        public decimal DocNum { get; set; }

        /// <summary>
        /// ActNum concerné
        /// </summary>
        public decimal ActNum { get; set; }
 
        /// <summary>
        /// Titre de l'acte
        /// </summary>
        public string Titre { get; set; }

        /// <summary>
        /// Mention de dépot sous la forme AAYYNN
        /// </summary>
        public string MentionDepot { get; set; }

        /// <summary>
        /// Mention de rejet sous la forme AAYYNN
        /// </summary>
        public string MentionRejet { get; set; }

        public string CodeSages { get; set; }

        public DateTime DateRejet { get; set; }

        public DateTime DateEffet { get; set; }

        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        public RefType1DateType TypeRefType1Type { get; set; }

        public InfoInscript()
        {
            TypeRefType1Type = new RefType1DateType();
        }
    }
    
    public class RegulElement
    {
        /// <summary>
        /// Information du depot
        /// </summary>
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        public InfoDepot InfoDepot { get; set; }

        /// <summary>
        /// Information de l'inscription
        /// </summary>
        [ObjectValidator("RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        public InfoInscript InfoInscript { get; set; }

        /// <summary>
        /// Contient l'objet le depot de la bdd
        /// </summary>
        public DepotActeVente DepotBase { get; set; }

        /// <summary>
        /// Contient l'objet InscriptionHypothecaire de la bdd
        /// </summary>
        public InscriptionHypothecaire InscriptBase { get; set; }

        /// <summary>
        /// Le bénéficiaire de ces propriétés est le divalto du notaire
        /// Il a le droit de modifier ces éléments dans le cadre de son attestation de régul
        /// </summary>
        public ElementsModifiablesDepot ElementsModifiablesDepot { get; set; }

        /// <summary>
        /// Le bénéficiaire de ces propriétés sont les éléments sur lesquels le divalto du notaire va pouvoir mapper ses valeurs
        /// </summary>
        public ElementsModifiablesDepot ElementsAModifierDepot { get; set; }

        /// <summary>
        /// Le bénéficiaire de ces propriétés est le divalto du notaire
        /// Il a le droit de modifier ces éléments dans le cadre de son attestation de régul
        /// </summary>
        public ElementsModifiablesInscript ElementsModifiablesInscript { get; set; }

        /// <summary>
        /// Le bénéficiaire de ces propriétés sont les éléments sur lesquels le divalto du notaire va pouvoir mapper ses valeurs
        /// </summary>
        public ElementsModifiablesInscript ElementsAModifierInscript { get; set; }

        /// <summary>
        /// Numéro de document
        /// </summary>
        public decimal NumeroDocument { get; set; }

        public RegulElement() { }

        /// <summary>
        /// Loads the filing from the database before LoadElementsModifiables reads it; reversing
        /// the order would dereference a null DepotBase.
        /// </summary>
        public RegulElement(InfoDepot infoDepot)
        {
            InfoDepot = infoDepot;

            #region Charger les objets de BDD
            LoadDepotBase();
            #endregion

            #region Charger les objets modifiables
            LoadElementsModifiables();
            #endregion
        }

        /// <summary>
        /// Constructeur de l'objet pour la regul et les inscriptions
        /// </summary>
        public RegulElement(InfoInscript infoInscript)
        {
            // Same order as for filings: InscriptBase has to be loaded before its formality is
            // read.
            InfoInscript = infoInscript;

            #region Charger les objets de BDD
            LoadInscriptBase();
            #endregion

            #region Charger les objets modifiables et objets à Modifier

            LoadElementsModifiablesInscript();
            #endregion
        }

        /// <summary>
        /// Méthode de chargement des élements modifiables pour l'attestation de régularisation de Dépot.
        /// </summary>
        private void LoadElementsModifiables()
        {
            // Editable parties and properties point to the stored collections themselves, while
            // the target set starts empty.
            ElementsModifiablesDepot = new ElementsModifiablesDepot();
            ElementsModifiablesDepot.Acquereurs = DepotBase.Acquereurs;
            ElementsModifiablesDepot.Vendeurs = DepotBase.Vendeurs;
            ElementsModifiablesDepot.Biens = DepotBase.ImmeubleActeCollection;

            ElementsAModifierDepot = new ElementsModifiablesDepot();
        }

        /// <summary>
        /// Méthode de chargement des élements modifiables pour l'attestation de régularisation d'inscription.
        /// </summary>
        private void LoadElementsModifiablesInscript()
        {
            ElementsModifiablesInscript = new ElementsModifiablesInscript();
            ElementsModifiablesInscript.Biens = InscriptBase.Formalite.ImmeubleGreveCollection;
            ElementsModifiablesInscript.Creanciers = InscriptBase.Formalite.Creanciers;
            ElementsModifiablesInscript.Debiteurs = InscriptBase.Formalite.Debiteurs;


            ElementsAModifierInscript = new ElementsModifiablesInscript();
        }

        /// <summary>
        /// Méthode de factorisation du code pour charger le dépot.
        /// </summary>
        private void LoadDepotBase()
        {
            DepotBase = DepotActeVente.LoadFromDocNum(InfoDepot.DocNum);
        }

        /// <summary>
        /// Méthode de factorisation du code pour charger l'inscription.
        /// </summary>
        private void LoadInscriptBase()
        {
            InscriptBase = InscriptionHypothecaire.LoadFromDocNum(InfoInscript.DocNum);
        }
    }

    /// <summary>
    /// Contient la version modifiable 
    /// </summary>
    public class ElementsModifiablesDepot
    {
        public PartiesActeCollection Acquereurs { get; set; }
        public PartiesActeCollection Vendeurs { get; set; }
        public ImmeubleActeCollection Biens { get; set; }

        public ElementsModifiablesDepot()
        {
            Acquereurs = new PartiesActeCollection();
            Vendeurs = new PartiesActeCollection();
            Biens = new ImmeubleActeCollection();
        }
    }

        public class ElementsModifiablesInscript
        {
            public PartiesInscriptionCollection Debiteurs { get; set; }
            public PartiesInscriptionCollection Creanciers { get; set; }
            public ImmeubleTypeCollection Biens { get; set; }

            public ElementsModifiablesInscript()
            {
                Debiteurs = new PartiesInscriptionCollection();
                Creanciers = new PartiesInscriptionCollection();
                Biens = new ImmeubleTypeCollection();
            }
        }
    }
