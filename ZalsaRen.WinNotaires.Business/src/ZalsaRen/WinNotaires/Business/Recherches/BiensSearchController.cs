#region Using declarations

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.IO;

using Ralbenex.Common.Data;
using Ralbenex.Common;

#endregion

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Classe permettant d'effectuer des recherches dans la base de données
    /// </summary>
    public  class BiensSearchController : SearchController<BienEnumerator>
    {
        #region Private members

        private bool _coproprieteUniquement = false;

        /// <summary>
        /// These labels are shown to the user. Saved searches store the FieldName instead, so
        /// relabelling does not break reload.
        /// </summary>
        private const string _champNature = "Nature / Dénomination";
        private const string _champMotClef = "Mots-clés";
        private const string _champPrix = "Prix (€)";

        private const string _champCopropriete = "Copropriété";
        private const string _champTypeCopropriete = "Type de copropriété";
        private const string _champNumOrdre = "Numéro d'ordre";

        private const string _valeurH = "H";
        private const string _valeurV = "V";

        private const string _adressePays = "Adr.: Libellé Pays";

        private const string _cadastreLibelleCommune = "Cad.: Libellé Commune";
        private const string _cadastreSection = "Cad.: Section";
        private const string _cadastreNumero = "Cad.: Numéro";
        private const string _cadastrePrefixe = "Cad.: Préfixe";

        /// <summary>
        /// Passed as is to MaximumFetchRows by ExecuteSearch. The static FindBiens applies a limit
        /// only when it is above zero, so this value sets none there.
        /// </summary>
        private const int MaximumFetch = -1;

        #endregion

        #region Public members


        /// <summary>
        /// Propriété qui détermine el type de données sur lesquelles les recherches seront réalisées,
        /// soit 
        ///     - CoproprieteUniquement = <c>True</c> <i>On recherchera que dans les biens en copropriété</i>
        ///     - CoproprieteUniquement = <c>False</c> : <i> On recherchera que dans les biens "simples"</i>
        /// </summary>
        public bool CoproprieteUniquement
        {
            get { return _coproprieteUniquement; }
            set { _coproprieteUniquement = value; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Méthode permettant d'initialiser les champs permettant de recherche depuis la table associée aux adresses des biens
        /// </summary>
        private void InitJointureAdresse()
        {
            // A single join object for all address fields. Their criteria are ANDed into one
            // subquery on ADRESSE.
            SearchJointTable jointAdr = new SearchJointTable("DESAACT", "ADRESSE", "DA_NUM");

            // N° voie - Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_NUM2 de la table DESAACT ne la contiendrait pas
            SearchField fieldNumVoie = new SearchField("Adr.: Numéro de voie", "ADRESSE.VOIE_NUM", DbType.VarNumeric, DbType.String, "ADRESSE", jointAdr);
            // The duplicate searches the free-text address column of DESAACT with the same
            // comparator and value.
            fieldNumVoie.ChampDoublon = new SearchField("Adresse", "DA_ADR", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldNumVoie);

            // Extension - Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_NUM2 de la table DESAACT ne la contiendrait pas
            SearchField fieldExtVoie = new SearchField("Adr.: Extension", "VOIE_EXT", DbType.String, DbType.String, "ADRESSE", jointAdr);
            fieldExtVoie.ChampDoublon = new SearchField("Adresse", "DA_ADR", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldExtVoie);

            // Type de voie - Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_NUM2 de la table DESAACT ne la contiendrait pas
            SearchField fieldTypeVoie = new SearchField("Adr.: Type de voie", "VOIE_TYPE", DbType.String, DbType.String, "ADRESSE", jointAdr);
            fieldTypeVoie.ChampDoublon = new SearchField("Adresse", "DA_ADR", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldTypeVoie);

            // Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_ADR de la table DESAACT ne la contiendrait pas
            SearchField fieldNomVoie = new SearchField("Adr.: Nom de voie", "VOIE_NOM", DbType.String, DbType.String, "ADRESSE", jointAdr);
            fieldNomVoie.ChampDoublon = new SearchField("Adresse", "DA_ADR", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldNomVoie);

            // Code postal - Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_NUMP2 de la table DESAACT ne la contiendrait pas
            SearchField fieldCodePostal = new SearchField("Adr.: Code postal", "CODEPOSTAL", DbType.VarNumeric, DbType.String, "ADRESSE", jointAdr);
            // Postal code and town have their own DESAACT columns as duplicates, rather than the
            // general address column.
            fieldCodePostal.ChampDoublon = new SearchField("Adr.: Code postal", "DA_CODPO", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldCodePostal);

            // Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_VILLS de la table DESAACT ne la contiendrait pas
            SearchField fieldLibelleCom = new SearchField("Adr.: Libellé commune", "LIBELLECOM", DbType.String, DbType.String, "ADRESSE", jointAdr);
            fieldLibelleCom.ChampDoublon = new SearchField("Adr.: Libellé commune", "DA_VILLE", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldLibelleCom);

            //Raison d'existence de SearchField.Doublon : en plus de chercher si l'enregistrement de la table ADRESSE contient l'info,
            // il faut chercher si le champ DA_ADR de la table DESAACT ne la contiendrait pas
            SearchField fieldPaysAdr = new SearchField(_adressePays, "PAYS", DbType.String, DbType.String, "ADRESSE", jointAdr);
            fieldPaysAdr.ChampDoublon = new SearchField("Adresse", "DA_ADR", DbType.String, DbType.String, "DESAACT");
            Fields.Add(fieldPaysAdr);

        }


        /// <summary>
        /// Méthode permettant d'initialiser les champs permettant de recherche depuis la table associée aux informations cadastrale des biens
        /// </summary>
        private void InitJointureCadastre()
        {
            // Cadastre fields have no duplicate, so only the CADAACT subquery applies to them.
            SearchJointTable jointCda = new SearchJointTable("DESAACT", "CADAACT", "DA_NUM");


            Fields.Add(new SearchField(_cadastreLibelleCommune, "LIB_COM", DbType.String, DbType.String, "CADAACT", jointCda));
            Fields.Add(new SearchField(_cadastreSection, "CDA_SEC", DbType.String, DbType.String, "CADAACT", jointCda));
            Fields.Add(new SearchField(_cadastreNumero, "CDA_NUMR", DbType.VarNumeric, DbType.String, "CADAACT", jointCda));
            Fields.Add(new SearchField(_cadastrePrefixe, "PREFIXE", DbType.String, DbType.String, "CADAACT", jointCda));
            
        }


        /// <summary>
        /// Méthode permettant d'initialiser la liste les champs possibles pour une recherche
        /// </summary>
        protected override void InitSearchFields()
        {          
            // The placeholder must stay first so the field list opens on a blank entry.
            Fields.Add(new SearchField());

            Fields.Add(new SearchField(_champNature, "DA_GENRE", DbType.String, DbType.String, "DESAACT"));
            Fields.Add(new SearchField(_champMotClef, "RECH_RAPID", DbType.String, DbType.String, "DESAACT"));
            // Fixed value lists offered for choice. Copropriété is entered as a boolean.
            Fields.Add(new SearchField(_champCopropriete, "DA_SICOPRO", DbType.Boolean, DbType.Boolean, "DESAACT", new string[]{_valeurOui, _valeurNon}));
            Fields.Add(new SearchField(_champTypeCopropriete, "DA_TYPECOP", DbType.String, DbType.String, "DESAACT", new string[] { _valeurH, _valeurV }));
            Fields.Add(new SearchField(_champNumOrdre, "DA_NUM", DbType.VarNumeric, DbType.VarNumeric, "DESAACT"));

            InitJointureAdresse();
            InitJointureCadastre();
            

        }


        /// <summary>
        /// Méthode permettant d'enregistrer une recherche
        /// </summary>
        /// <param name="searParam">Recherche à enregistrer</param>
        /// <param name="xw">Writer contenant le XML associé aux paramêtres du recherches favorites</param>
        private void SaveRecherche(SearchParameters searParam, XmlWriter xw)
        {

            // Format read back by Load: R elements with L (label) and M (multiple), each holding C
            // elements with N (field), C (comparator label) and V (value).
            xw.WriteStartElement("R");
            xw.WriteAttributeString("L", searParam.Libelle);
            xw.WriteAttributeString("M", searParam.IsMultiple.ToString().ToLower());
            // On enregistre les critères de la recherche un à un
            foreach (ParametreRecherche criteria in searParam)
            {
                xw.WriteStartElement("C");
                xw.WriteAttributeString("N", criteria.Field.FieldName);
                xw.WriteAttributeString("C", criteria.Operator.Libelle);
                // Value is written with ToString, so a null value would throw here.
                xw.WriteAttributeString("V", criteria.Value.ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }


        protected override void Save(SearchParameters searParam)
        {
            // On récupère l'utilisateur courant
            Utilisateur current = Utilisateur.Current;           

            // Création du XML
            StringBuilder strXml = new StringBuilder();
            XmlWriterSettings settingsXml = new XmlWriterSettings();
            // Auto conformance lets the writer produce the content without an XML declaration.
            settingsXml.ConformanceLevel = ConformanceLevel.Auto;

            XmlWriter xw = XmlWriter.Create(strXml, settingsXml);
            if (xw == null) return;

            xw.WriteStartElement("Biens");

            // The current search is written first, then at most 10 non-empty stored searches, so
            // at most 11 in total. If the current search is already stored under the same label,
            // Load keeps only the first copy.
            SaveRecherche(searParam, xw);

            int count = 0;

            // On enregistre chaque recherche
            foreach (SearchParameters sParam in LienRecherches)
            {
                // The empty slot 0 added by Load is skipped and does not count toward the 10.
                if(sParam.Count == 0) continue;

                if (count == 10) break;
                SaveRecherche(sParam, xw);
                count++;
            }

            xw.WriteEndElement();

            xw.Flush();

            // On enregistre les recherches dans l'utilisateur
            if (current == null) return;

            // Without a current user the XML is built but not persisted.
            current.ParametresRecherche.Biens = strXml.ToString();
            current.Save();

        }


        protected override void Load()
        {
            Utilisateur current = Utilisateur.Current;

            // Slot 0 is always an empty search. GetLastSearch therefore reads index 1, the most
            // recently saved one.
            LienRecherches.Clear();

            LienRecherches.Add(new SearchParameters());

            if (current == null || current.IsNew()) return;
            string xmlParam = current.ParametresRecherche.Biens;

            // Quick check that avoids parsing text that is not a complete Biens document.
            if (!xmlParam.StartsWith("<") || !xmlParam.Contains("</Biens>")) return;

            XmlReader xr = XmlReader.Create(new StringReader(ZalsaRen.Common.Fonctions.EnleverDoublons(xmlParam)));

            while (xr.Read())
            {
                if (xr.IsStartElement("R"))
                {
                    SearchParameters sParam = new SearchParameters();

                    xr.ReadAttributeValue();
                    sParam.Libelle = xr.GetAttribute("L");
                    sParam.IsMultiple= xr.GetAttribute("M").Equals("true");

                    // Moves to the first child. The loop stops at the first node that is not a C
                    // element, so the XML must not be indented.
                    xr.Read();
                    while(xr.IsStartElement("C"))
                    {
                        SearchField nature = GetNatureFromDataField(xr.GetAttribute("N"));
                        SearchComparateur comp = GetComparateurFromLibelle(xr.GetAttribute("C"));
                        string val = xr.GetAttribute("V");

                        // Criteria whose field or comparator label is no longer known are dropped
                        // without error.
                        if (nature != null && comp != null && val != null) sParam.Add(nature, comp, val);
                        xr.Read();
                    }

                    // On ajoute la recherche si elle n'existe pas déjà
                    if(GetSavedSearch(sParam.Libelle) == null) LienRecherches.Add(sParam);
                }
            }
        }


        protected override void ExecuteSearch(Query<BienEnumerator> criteria)
        {
            // Recherche sets IsActive again after this returns. Direct calls such as GetAllBiens
            // leave it false.
            IsActive = false;

            // DA_NUMORI 0 keeps only top-level properties, so lots belonging to a co-ownership
            // never appear here.
            if (_coproprieteUniquement) criteria.AddFilter("DA_SICOPRO", true, CompareMode.Same);
            criteria.AddFilter("DA_NUMORI", 0);
            // On ne recherche pas les biens supprimés
            criteria.AddFilter("DA_TYPSRV", 0, CompareMode.Same);
            criteria.MaximumFetchRows = MaximumFetch;
            DatabaseCollection<BienEnumerator> biensAssLst = criteria.ToList();

            


            IsFetchIncomplete = biensAssLst.IsFetchIncomplete;
            SearchResultCollection = biensAssLst;
        }


        #endregion


        public void GetAllBiens()
        {
            
            // No user criteria are added, so only the fixed filters in ExecuteSearch apply.
            Query<BienEnumerator> criteria = new Query<BienEnumerator>();
            criteria.AsReadOnly();
            ExecuteSearch(criteria);
        }

        #region Public methods

        public static Ralbenex.Common.Data.DatabaseCollection<BienEnumerator> FindBiens(string filtreNom, bool biensSimples, bool copro, bool filleCopro, int maxFetchSize)
        {
            Query<BienEnumerator> criteria = new Query<BienEnumerator>();
            criteria.AsReadOnly();

            // Filtre sur le nom ou la ville si l'utilisateur saisie quelque chose
            if (!String.IsNullOrEmpty(filtreNom))
                criteria.AddFilter("DA_GENRE", filtreNom, CompareMode.Like)
                    .AddOrFilter("DA_VILLE", filtreNom, CompareMode.BeginBy);

            // On recherche les biens simples ou copro ?
            if (biensSimples && !copro) 
                criteria.AddFilter("DA_SICOPRO", false); 
            else 
                if (copro && !biensSimples)
                    criteria.AddFilter("DA_SICOPRO", true);

            // On recherche les biens fille de copro ?
            if (!filleCopro)
                criteria.AddFilter("DA_NUMORI", 0);

            if (filleCopro && !biensSimples && !copro)
                criteria.AddFilter("DA_NUMORI", 0, CompareMode.GreaterThan);
            
            if (maxFetchSize > 0)
                criteria.MaximumFetchRows = maxFetchSize;

            return criteria.ToList();
        }


        /// <summary>
        /// Méthode permettant de rechercher des biens à partir de leur nom ou de leur ville
        /// </summary>
        /// <param name="filtreNom">Nom ou ville à rechercher</param>
        /// <param name="bienSimples">Inclure les biens simples à la recherche</param>
        /// <param name="copro">Inclure les biens en copropriété à la recherche</param>
        /// <param name="fillecopro">Inclure les biens fille de copropriété à la recherche</param>
        public void FindBiens(string filtreNom, bool bienSimples, bool copro, bool fillecopro)
        {
            DatabaseCollection<BienEnumerator> biensCollection = FindBiens(filtreNom, bienSimples, copro, fillecopro, MaximumFetch);
            
            IsFetchIncomplete = biensCollection.IsFetchIncomplete;
            SearchResultCollection = biensCollection;
        }


        #endregion
    }
}
