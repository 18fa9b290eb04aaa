/*
 * Reads an I.H flux XML file into an InscriptionHypothecaire. XmlSerializer turns the file into
 * the fluxRoot mapping objects, which are then copied onto Winnot objects. Initialiser drives
 * everything. It loads FluxRoot, creates the inscription, and when an Inscription element exists
 * it fills the dépôt part (nature, dates, refus, personnes) and then the formalité part
 * (rédacteur, parties, immeubles, créance, droits). The texte d'inscription is read separately, by
 * loading the same file with an XPath query. FluxRoot and Inscription are the shared state: both
 * are public and replaced on each Initialiser call.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.WinNotaires.Common.Teleactes;
using CyteTra.Entities;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Objet métier permettant d'importer les données flux de la DGFP (I.H - Q@Ultimate)
    /// dans le formalisme winnot (SQLite + XML)
    /// </summary>
    public class CyteTrateInscriptionImporter
    {
        #region Properties

        #region Metier

        /// <summary>
        /// Numéro de l'inscription à créer
        /// </summary>
        public int NumeroActe { get; set; }

        /// <summary>
        /// Type de l'acte (vente, donation ...)
        /// </summary>
        public TypeInscript TypeInscription { get; set; }

        /// <summary>
        /// Chemin du flux a importer
        /// </summary>
        public string FluxPath { get; set; }

        #endregion

        #region Objet - internes

        /// <summary>
        /// Null until Initialiser runs, and still null afterwards when the file at FluxPath does
        /// not exist.
        /// </summary>
        private fluxRoot _fluxRoot;
        /// <summary>
        /// Objet mapping du schéma xml du flux I.H
        /// </summary>
        public fluxRoot FluxRoot
        {
            get { return _fluxRoot; }
            set { _fluxRoot = value; }
        }

        /// <summary>
        /// Rebuilt from scratch by each Initialiser call on a file that exists.
        /// </summary>
        private InscriptionHypothecaire _inscription;
        /// <summary>
        /// Inscription Teleactes sur laquelle se fera l'import
        /// </summary>
        public InscriptionHypothecaire Inscription
        {
            get { return _inscription; }
            set { _inscription = value; }
        }

        #endregion

        #endregion

        #region Constructeur

        /// <summary>
        /// Permet de créer un objet métier permettant de faire l'import d'un flux I.H
        /// </summary>
        /// <param name="numeroActe">Numero de l'inscription (en sortie) </param>
        /// <param name="fluxPath">Chemin du flux I.H a importer</param>
        /// <param name="typeInscription">Type d'inscription a importer</param>
        public CyteTrateInscriptionImporter(int numeroActe, string fluxPath, TypeInscript typeInscription)
        {
            NumeroActe = numeroActe;
            FluxPath = fluxPath;
            TypeInscription = typeInscription;
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Initialiser les objets internes de l'importer
        /// </summary>
        public void Initialiser()
        {
            // A missing file gives null and leaves Inscription as it was. A file that fails to
            // deserialize makes this call throw.
            FluxRoot = LoadFluxRoot(FluxPath);

            if (FluxRoot == null) return;

            Inscription = new InscriptionHypothecaire();

            // Only a flux carrying an Inscription element is filled. Otherwise Inscription stays a
            // blank object.
            if (FluxRoot.Inscription != null)
            {
                Inscription.TypeInscription = TypeInscript.Inscription;

                LoadFluxInscription();
            }
        }

        #endregion

        #region Methodes privées

        private void LoadFluxInscription()
        {
            FillInscriptionFromActe();
        }

        /// <summary>
        /// Permet de charger l'objet de mapping du fichier flux avec les inscriptions
        /// passer en parametre fluxPath
        /// </summary>
        /// <param name="fluxPath">Chemin du fichier flux a charger</param>
        /// <returns>L'objet de mapping</returns>
        private fluxRoot LoadFluxRoot(string fluxPath)
        {
            // A missing file returns null rather than throwing. Deserialization errors are logged
            // and then rethrown to the caller.
            if (File.Exists(fluxPath))
            {
                var serializer = new XmlSerializer(typeof(fluxRoot));

                using (var fs = new FileStream(fluxPath, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        return serializer.Deserialize(fs) as fluxRoot;
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.Info("Erreur pendant le chargement du flux CyteTra", ex);
                        throw;
                    }
                }
            }

            return null;
        }

        private void FillInscriptionFromActe()
        {
            if (FluxRoot.Inscription == null) return;

            // The dépôt is filled before the formalité. Each part writes into its own sub-objects
            // of Inscription.
            FillFromBaliseDepot(FluxRoot.Inscription.depot);
            FillFromBaliseFormalite(FluxRoot.Inscription.formalite);
        }

        private void FillFromBaliseDepot(Depot_Inscription_Type depot)
        {
            CyteTrateDepotImporter.FillActionCh(depot.actionCH, Inscription.ActionCH);

            // "_" and HCON both map to HCON. Any other value leaves the nature formalité
            // untouched.
            switch (depot.natureformalite)
            {
                case Enum_Nature_Formalite_Inscription._:
                case Enum_Nature_Formalite_Inscription.HCON:
                    Inscription.Depot.NatureFormalite = NatureFormaliteInscription.HCON; break;
                case Enum_Nature_Formalite_Inscription.HCOR:
                    Inscription.Depot.NatureFormalite = NatureFormaliteInscription.HCOR; break;
                case Enum_Nature_Formalite_Inscription.PRIV:
                    Inscription.Depot.NatureFormalite = NatureFormaliteInscription.PRIV; break;
                case Enum_Nature_Formalite_Inscription.PRPD:
                    Inscription.Depot.NatureFormalite = NatureFormaliteInscription.PRPD; break;
                case Enum_Nature_Formalite_Inscription.PVEN:
                    Inscription.Depot.NatureFormalite = NatureFormaliteInscription.PVEN; break;
            }

            Inscription.Depot.DateActe = depot.dateacte;
            Inscription.Depot.DateEffet = depot.dateeffet;

            Inscription.Depot.Charges = depot.charges;

            FillRefus(depot.refus);

            Inscription.Depot.DomicileElu = depot.domicileelu;

            CyteTrateDepotImporter.FillPersonnesLibelles(depot.personnes, Inscription.Depot.Personnes);
        }

        private void FillRefus(Refus_Type refus)
        {
            // A null refus leaves the year, code and number unset.
            if (refus == null) return;


            Inscription.RefusAnnee = refus.annee;
            // The code is always "U"; only the year and sequence come from the flux.
            Inscription.RefusCode = "U";
            Inscription.RefusNumero = refus.sequence;
        }

        private void FillFromBaliseFormalite(Formalite_Inscription_Type formalite)
        {
            CyteTrateDepotImporter.FillRedacteur(formalite.redacteur, Inscription.Formalite.Redacteur);

            FillParties(formalite.parties);

            // CodeSages takes the value returned for the last immeuble, or an empty string when
            // there are none.
            Inscription.CodeSages = FillImmeublesActe(formalite.immeublegreve);

            FillCreanceGarantie(formalite.creancegarantie);

            CyteTrateDepotImporter.FillDroits(formalite.droits, Inscription.Formalite.Droits2008);

            // The texte is read last, directly from the file rather than from FluxRoot.
            FillTexteInscription();
        }

        private void FillTexteInscription()
        {
            try
            {
                // DTD processing is prohibited and no resolver is set, so external entities and
                // DTDs are never fetched while reading.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XDocument document;
                using (var reader = XmlReader.Create(FluxPath, settings))
                {
                    document = XDocument.Load(reader);
                }
                var manager = new XmlNamespaceManager(new NameTable());

                // Both prefixes are needed: the flux root is in the x namespace and the
                // Inscription elements below it are in the t namespace.
                manager.AddNamespace("x", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
                manager.AddNamespace("t", "http://teleactes.real.not/v2009");

                var xtexte = document.XPathSelectElement("//x:flux/t:Inscription/t:formalite/t:texte-inscription", manager);

                // A flux without texte-inscription leaves TexteInscription unchanged.
                if (xtexte == null) return;

                // The element is turned back into XML text for TexteInscription.FromString, and
                // its Id is then forced to "texteInscription".
                string xml = xtexte.ToString();
                Inscription.Formalite.TexteInscription = Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.TexteInscription.FromString(xml);
				Inscription.Formalite.TexteInscription.Id = "texteInscription";
            }
            catch (Exception)
            {
			}
        }

		private void FillCreanceGarantie(Creance_Garantie_Type creanceGarantie)
        {
            Inscription.Formalite.CreanceGarantie.NomSurete = creanceGarantie.nomsurete;
            Inscription.Formalite.CreanceGarantie.MontantPret = creanceGarantie.montantcapital;

            // Optional values are copied only when their Specified flag is set. Otherwise the
            // existing values are kept.
            if (creanceGarantie.dateexigibiliteSpecified)
                Inscription.Formalite.CreanceGarantie.DateExigibilite = creanceGarantie.dateexigibilite;

            if (creanceGarantie.tauxinteretSpecified)
                Inscription.Formalite.CreanceGarantie.TauxInteret = creanceGarantie.tauxinteret;

            Inscription.Formalite.CreanceGarantie.MontantAccessoires = creanceGarantie.montantaccessoires;

            if (creanceGarantie.sommerechargeableSpecified)
                Inscription.Formalite.CreanceGarantie.MontantSommeRechargeable = creanceGarantie.sommerechargeable;
        }

        private string FillImmeublesActe(Immeuble_Type[] immeublesQu)
        {
            var result = string.Empty;

            if (immeublesQu != null)
            {
                foreach (var immeubleQu in immeublesQu)
                {
                    var immeuble = new ImmeubleType();

                    // Each immeuble is filled into a fresh ImmeubleType, and the returned code
                    // overwrites result each time.
                    result = CyteTrateDepotImporter.FillImmeuble(immeubleQu, immeuble);

                    // An immeuble whose Identifiant is already in the collection is skipped, so
                    // duplicates in the flux are added once.
                    if (Inscription.Formalite.ImmeubleGreveCollection.All(i => i.Identifiant != immeuble.Identifiant))
                    {
                        Inscription.Formalite.ImmeubleGreveCollection.Add(immeuble);
                    }
                }
            }

            return result;
        }

        private void FillParties(CyteTra.Entities.PartiesInscription[] parties)
        {
            foreach (var partie in parties)
            {
                // A party with several qualities yields a separate PartiesInscription for each
                // quality, each with its own filled client.
                foreach (var qualiteTcay in partie.qualite)
                {
                    var partiesInscription = new Common.Inscriptions.PartiesInscription
                    {
                        Identifiant = partie.identifiant,
                        Qualite = (QualiteInterventionInscription)((int)qualiteTcay - 1)//Only T, C, A and Y
                    };

                    // When Item is neither a physical nor a legal person, the entry is added with
                    // no client set.
                    if (partie.Item is Personne_Physique_Type1)
                    {
                        var personnePhysiqueType = new PersonnePhysiqueType();
                        CyteTrateDepotImporter.FillPartiePersonnePhysique(partie.Item as Personne_Physique_Type1, personnePhysiqueType);
                        partiesInscription.ClientPersonnePhysique = personnePhysiqueType;
                    }
                    else if (partie.Item is Personne_Morale_Type1)
                    {
                        var personneMoraleType = new PersonneMoraleType();
                        CyteTrateDepotImporter.FillPartiePersonneMorale(partie.Item as Personne_Morale_Type1, personneMoraleType);
                        partiesInscription.ClientPersonneMorale = personneMoraleType;
                    }

                    // T, C and Y go to Debiteurs and A goes to Creanciers. Any other quality is
                    // built but not added.
                    if (qualiteTcay == Enum_QualiteTCAY.T)
                        Inscription.Formalite.Debiteurs.Add(partiesInscription);
                    else if (qualiteTcay == Enum_QualiteTCAY.C)
                        Inscription.Formalite.Debiteurs.Add(partiesInscription);
                    else if (qualiteTcay == Enum_QualiteTCAY.A)
                        Inscription.Formalite.Creanciers.Add(partiesInscription);
                    else if (qualiteTcay == Enum_QualiteTCAY.Y)
                        Inscription.Formalite.Debiteurs.Add(partiesInscription);
                }
            }
        }

        #endregion
    }
}
