/*
 * Builds a Télé-Actes hypothecary inscription for one bordereau and acte from the Word datamap and
 * the Winnot database, then writes it out as an unsigned flux. Initialiser must run first, and it
 * does work only for TypeInscript.Inscription. It runs three steps in order. The datamap step may
 * create the inscription through InscriptionHypothecaire.Create. The database step fills or
 * completes it with the notary, date, créance, guarantee, domicile élu, immeubles, parties and
 * texte. The final step sets the numbers, droits and cost. The steps share _inscription, _acte,
 * _domicileElu and a cached _parser. GetFluxFromActe or GetFluxPathFromActe then serialize the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralbenex.Common.Data;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Objet métier permettant d'importer les données Datamap ou Winnot dans 
    /// le formalisme Télé-Actes de la DGFP (I.H - Q@Ultimate)
    /// </summary>
    public class CyteTrateInscriptionExporter
    {
        /// <summary>
        /// Loaded from NumeroActe by the database step, which searches its Desc for the domicile
        /// élu clauses.
        /// </summary>
        private Acte _acte;
        /// <summary>
        /// Set only after InscriptionHypothecaire.Create succeeds. When it is false, the database
        /// step starts from a blank InscriptionHypothecaire instead.
        /// </summary>
        private bool _importedFromDatamapValid;
        /// <summary>
        /// True only when the acte has the "en leur demeure" clause and not the "en l'étude" one.
        /// AddTexteInscription passes it to FillTexteInscription.
        /// </summary>
        private bool _domicileElu;
        /// <summary>
        /// Parsed datamap, created by whichever of AddTexteInscription or
        /// InitialiserInscriptionHypotecaire runs first and reused by the other.
        /// </summary>
        private XmlActeParser _parser;

        #region Properties

        #region Métiers

        /// <summary>
        /// Numéro de l'acte importé
        /// </summary>
        public int NumeroActe { get; set; }

        /// <summary>
        /// Numéro du bordereau importé (s'il existe, 0 sinon)
        /// </summary>
        public int NumerBordereau { get; set; }

        /// <summary>
        /// L'option de l'inscription où l'importation sera faite (0 à 4)
        /// </summary>
        public int OptionInscription { get; set; }

        /// <summary>
        /// Type de l'inscription importé
        /// </summary> 
        public TypeInscript TypeInscription { get; set; }

        #endregion

        #region Objet

        private ClientCollection _preteurs;
        /// <summary>
        /// Collection des prêteurs de la vente
        /// </summary>
        public ClientCollection Preteurs
        {
            // Created on first read, so the getter never returns null. AddPreteursToDepotActeVente
            // replaces the backing field with the acquéreurs of the acte.
            get { return _preteurs ?? (_preteurs = new ClientCollection()); }
        }

        private ClientCollection _vendeurs;
        /// <summary>
        /// Collection des vendeurs de la vente
        /// </summary>
        public ClientCollection Vendeurs
        {
            // Created on first read. AddVendeursToDepotActeVente replaces it with the sellers of
            // the acte.
            get { return _vendeurs ?? (_vendeurs = new ClientCollection()); }
        }

        private BienCollection _immeubles;
        /// <summary>
        /// Collection des immeubles de la vente
        /// </summary>
        public BienCollection Immeubles
        {
            // Created empty on first read. The database step keeps only the biens of this
            // collection that the guarantee lists in ImmeublesGreves.
            get { return _immeubles ?? (_immeubles = new BienCollection()); }
        }

        private InscriptionHypothecaire _inscription;

        /// <summary>
        /// Inscription Teleactes sur laquelle se fera l'export
        /// </summary>
        public InscriptionHypothecaire Inscription
        {
            // Null until Initialiser has run, and still null afterwards when TypeInscription is
            // not Inscription.
            get { return _inscription; }
        }

        /// <summary>
        /// Passed to InscriptionHypothecaire.Create in the datamap step.
        /// </summary>
        public int NumeroGarantie { get; set; }

        #endregion

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur pour l'exportation d'une inscription Q@Ultimate a partir d'un datamap ou a framework Winnot
        /// </summary>
        /// <param name="numeroActe">Numéro de l'acte</param>
        /// <param name="numeroBordereau">Numéro du bordereau</param>
        /// <param name="optionInscription">Option de l'inscription dans l'acte</param>
        /// <param name="typeInscription">Type d'inscription Hypothécaire</param>
        /// <param name="numeroGarantie">Num garantie en base de l'inscription</param>
        public CyteTrateInscriptionExporter(int numeroActe, int numeroBordereau, int optionInscription, TypeInscript typeInscription, int numeroGarantie)
        {
            NumeroActe = numeroActe;
            TypeInscription = typeInscription;
            NumerBordereau = numeroBordereau;
            OptionInscription = optionInscription;
            NumeroGarantie = numeroGarantie;
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Initialiser les données dépot et formalite à partir du datamap word d'inscriptions
        /// </summary>
        public void Initialiser()
        {
            // Any type other than TypeInscript.Inscription does nothing, so Inscription stays null
            // and GetFluxFromActe returns an empty string.
            switch (TypeInscription)
            {
                case TypeInscript.Inscription:
                    InitialiserInscription();
                    break;
            }
        }

        /// <summary>
        /// Initialiser les données dépot et formalite à partir du datamap 
        /// word d'inscription et de l'acte winnot associé.
        /// </summary>
        private void InitialiserInscription()
        {
            // The order matters. The datamap step may create _inscription. The database step needs
            // it non-null and creates a blank one if the datamap failed. The last step sets
            // numbers, droits and cost on the filled object.
            InitialiserInscriptionFromDatamap();
            InitialiserInscriptionFromDatabase();
            InitialiserInscriptionHypotecaire();
        }

        /// <summary>
        /// Recupere le droit de sortie flux sous forme de string
        /// </summary>
        /// <returns></returns>
        public string GetFluxFromActe()
        {
            // Covers calls made before Initialiser or for an unsupported inscription type.
            if (_inscription == null) return string.Empty;
            
            return InscriptionHypothecaire.GetUnsignedFlux(Inscription, true);
        }

        /// <summary>
        /// Recupere le droit de sortie flux dans un fichier
        /// </summary>
        /// <returns>Chemin vers le fichier temporaire créé</returns>
        public string GetFluxPathFromActe()
        {
            // The name is "FQU" plus the bordereau number padded to eight digits. For example,
            // bordereau 1234 gives FQU00001234.xml in the temp folder.
            string fileDroitPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format("FQU{0:00000000}.xml", NumerBordereau));
            
            string flux = InscriptionHypothecaire.GetUnsignedFlux(Inscription, true);
            // Written as UTF-8, replacing any file of the same name from an earlier call.
            System.IO.File.WriteAllText(fileDroitPath, flux, Encoding.UTF8);
            
            return fileDroitPath;
        }

        #endregion

        #region Méthodes privées

        #region Inscription

        private void InitialiserInscriptionFromDatamap()
        {
            try
            {
                // Each early return, and any exception logged at info level below, leaves
                // _importedFromDatamapValid false, so the database step builds a blank
                // inscription.
                DocaAct docaAct = DocaAct.GetDocaAct(NumerBordereau);
                if (docaAct == null) return;

                Acte acte = Acte.GetActe(docaAct.ActNum);
                if (acte == null) return;

                // The datamap is only checked for content here. The inscription itself comes from
                // the bordereau, option and guarantee number.
                string datamap = docaAct.ExtractWord2003XmlDocument();
                
                if (string.IsNullOrEmpty(datamap)) return;

                _inscription = InscriptionHypothecaire.Create(NumerBordereau, OptionInscription, null, TypeInscription, null, false, NumeroGarantie);
                _importedFromDatamapValid = true;
            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Q@Ultimate XmlDatamapImporter", ex);
            }
        }

        private void InitialiserInscriptionFromDatabase()
        {
            _acte = Acte.GetActe(NumeroActe);
           
            // A datamap failure is replaced by an empty inscription, so the code below never sees
            // a null _inscription.
            if (!_importedFromDatamapValid)
                _inscription = new InscriptionHypothecaire();

            // Values from the datamap step take precedence. The notary name and act date are
            // filled only when empty or still default(DateTime).
            if (string.IsNullOrWhiteSpace(_inscription.Formalite.Redacteur.Nom))
                _inscription.Formalite.Redacteur.Nom = CyteTrateDepotExporter.GetNomNotaire(_acte);

            if (_inscription.Depot.DateActe == new DateTime())
                _inscription.Depot.DateActe = CyteTrateDepotExporter.GetDateActe(NumeroActe);

            var creances = new List<Creance>();

            // The créances of the acte are copied into a list. A null or empty result skips all
            // remaining filling in this method.
            Creances listCreances = Creances.FromActNum(NumeroActe);

            if ((listCreances != null) && (listCreances.Count > 0))
            {
                foreach (Creance creance in listCreances)
                    creances.Add(creance);
            }
            
            if (creances.Any())
            {
                // Only the first créance and its first guarantee are used. With no guarantee the
                // method stops before the biens, parties and texte are filled, but
                // InitialiserInscriptionHypotecaire still runs.
                Creance creance = creances[0];
                Garantie garantie = Garanties.FromPreNum(creance.Num).FirstOrDefault();
                if (garantie == null)
                {
                    return;
                }

                XmlDataMapImporter.UpdateNatureFormalite(_inscription, garantie);
                XmlDataMapImporter.UpdateCreanceGarantieFromGarantie(_inscription, garantie);
                XmlDataMapImporter.UpdateCreanceGarantieFromCreance(_inscription, creance);

                // The "en l'étude" clause wins when both clauses are present. With neither,
                // DomicileElu becomes an empty string and _domicileElu stays false.
                if (CyteTrateDepotExporter.ClauseExists(_acte.Desc, XmlDataMapImporter.ClausesDomicileEluEnLEtude))
                {
                    _inscription.Depot.DomicileElu = XmlDataMapImporter.TexteDomicileEluEnLEtude;
                }
                else
                {
                    if (CyteTrateDepotExporter.ClauseExists(_acte.Desc, XmlDataMapImporter.ClausesDomicileEluEnLeurDemeure))
                    {
                        _domicileElu = true;
                        _inscription.Depot.DomicileElu = XmlDataMapImporter.TexteDomicileEluEnLeurDemeure;
                    }
                    else _inscription.Depot.DomicileElu = string.Empty;
                }

                var immeublesListe = new List<Bien>();

                foreach (Bien immeubleVendu in Immeubles)
                {
                    if (garantie.ImmeublesGreves.Contains(immeubleVendu))
                        immeublesListe.Add(immeubleVendu);
                }
                
                // Biens, débiteurs and créanciers are added only when the datamap step left those
                // collections empty, so its content is not duplicated.
                if (!_inscription.Formalite.ImmeubleGreveCollection.Any())
                {
                    _inscription.CodeSages = XmlDataMapImporter.AddBiens(immeublesListe, _inscription.Formalite.ImmeubleGreveCollection, WinnotDataImporter.ImportType.Inscription);
                }

                creance.Debiteurs = Debiteurs.GetDebiteurs(creance.Num);

                if (!_inscription.Formalite.Debiteurs.Any())
                {
                    // Débiteurs go in first with Debiteur quality, then the guarantee's cautions
                    // with Caution quality, all in the same Debiteurs collection.
                    XmlDataMapImporter.AddClients(creance.Debiteurs.Cast<Client>(), _inscription.Formalite.Debiteurs, QualiteInterventionInscription.Debiteur, true);
                    XmlDataMapImporter.AddClients(garantie.Cautions.Cast<Client>(), _inscription.Formalite.Debiteurs, QualiteInterventionInscription.Caution, true);
                }

                if (!_inscription.Formalite.Creanciers.Any())
                {
                    // PVEN and PVEN2 guarantees take the sellers as créanciers. Every other
                    // guarantee type takes the acquéreurs of the acte.
                    if (garantie.Type == TypeGarantiesTeleactes.PVEN ||
                        garantie.Type == TypeGarantiesTeleactes.PVEN2)
                    {
                        AddVendeursToDepotActeVente(false);
                    }
                    else
                    {
                        AddPreteursToDepotActeVente(false);
                    }
                }

                // Runs after the domicile élu is decided, because _domicileElu is an input to the
                // texte.
                AddTexteInscription();

                // The disposant is derived from the créanciers and the bénéficiaire from the
                // débiteurs. FillDefaultValues then completes the rest of Personnes.
                _inscription.Depot.Personnes.Disposant =
                    TeleactesCommon.GetDisposantBeneficiaire(_inscription.Formalite.Creanciers);
                _inscription.Depot.Personnes.Beneficiaire =
                    TeleactesCommon.GetDisposantBeneficiaire(_inscription.Formalite.Debiteurs);

                _inscription.Depot.Personnes.FillDefaultValues();
            }
        }

        private void InitialiserInscriptionHypotecaire()
        {
            _inscription.Version = EnumTools.GetDescription(VersionProjet.Version2009);
            _inscription.NumeroBordereau = NumerBordereau;
            _inscription.NumeroActe = NumeroActe;
            _inscription.NumeroDepot = -1;
            _inscription.UpdateTitre();

            // The amount given to GetDroits is principal plus accessories. For example, 150000 +
            // 30000 gives 180000.
            decimal montantRestantDu = _inscription.Formalite.CreanceGarantie.MontantAccessoires + _inscription.Formalite.CreanceGarantie.MontantPret;

            // The acte is reloaded through the bordereau. A missing DocaAct, acte, datamap or
            // parsed XML ends the method with the numbers and titre set but no droits, charges or
            // cost.
            DocaAct docaAct = DocaAct.GetDocaAct(NumerBordereau);
            if (docaAct == null) return;
            Acte acte = Acte.GetActe(docaAct.ActNum);
            if (acte == null) return;

            _inscription.NumeroDossier = acte.Dosnum;
            _inscription.DateSignature = acte.Dats;

            string datamap = docaAct.ExtractWord2003XmlDocument();
            
            if (string.IsNullOrEmpty(datamap)) return;
            if (_parser == null) _parser = new XmlActeParser().ParseFile(datamap);
            if (string.IsNullOrEmpty(_parser.Xml)) return;
            InscriptionHypothecaire.GetDroits(acte, _parser, _inscription, montantRestantDu, null);

            // Charges is forced to true before the total cost is computed from the inscription.
            _inscription.Depot.Charges = true;

            _inscription.CoutInscription.Cout = InscriptionHypothecaire.CalculCoutTotalAuto(_inscription);

            // The signature date fills DateActe only when neither earlier step set it.
            if (acte.Dats != new DateTime() && _inscription.Depot.DateActe == new DateTime())
                _inscription.Depot.DateActe = acte.Dats;

            // The notary name is cut to 200 characters when VersionCH is Version2009 and to 30
            // otherwise. The disposant and bénéficiaire lengths are then adjusted for the same
            // version.
            _inscription.Formalite.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(_inscription.Formalite.Redacteur.Nom, (_inscription.VersionCH == VersionProjet.Version2009) ? 200 : 30);
            TeleactesCommon.MakeValideDisposantBenefLength(_inscription.Depot.Personnes, _inscription.VersionCH);
        }


        private void AddTexteInscription()
        {
            // Any exception, including one from a missing DocaAct, is swallowed, so the
            // inscription is kept without texte.
            try
            {
                DocaAct docaAct = DocaAct.GetDocaAct(NumerBordereau);
                string datamap = docaAct.ExtractWord2003XmlDocument();
                if (string.IsNullOrEmpty(datamap))
                    return;

                if (_parser == null) _parser = new XmlActeParser().ParseFile(datamap);
                if (string.IsNullOrEmpty(_parser.Xml)) return;
                InscriptionHypothecaire.FillTexteInscription(this.OptionInscription, _domicileElu, _parser, _inscription);
            }
            catch
            {
            }
        }

        #endregion
        
        #region Acte
        
        private void AddPreteursToDepotActeVente(bool onlyLocal = false)
        {
            // Replaces the collection created on first read with the acquéreurs of NumeroActe.
            _preteurs = ClientCollection.FromActeAcquereur(NumeroActe);

            if ((Preteurs != null) && (Preteurs.Any()))
            {
                // With onlyLocal true the parties are loaded but not copied. Both calls in this
                // class pass false.
                if (!onlyLocal)
                    XmlDataMapImporter.AddClients(Preteurs, _inscription.Formalite.Creanciers, QualiteInterventionInscription.C);
            }
        }

        private void AddVendeursToDepotActeVente(bool onlyLocal = false)
        {
            // Replaces the collection created on first read with the sellers of NumeroActe.
            _vendeurs = ClientCollection.FromActeVendeur(NumeroActe, null);

            if ((Vendeurs != null) && (Vendeurs.Any()))
            {
                if (!onlyLocal)
                    XmlDataMapImporter.AddClients(Vendeurs, _inscription.Formalite.Creanciers, QualiteInterventionInscription.C);
            }
        }
        
        #endregion
        
        #endregion
    }
}
