using System;
using System.IO;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>
    /// Un dépôt Perval du dossier (table PERVAL) : son document, son acte, son bien ou lot, l'avant-contrat
    /// dont il est rempli, son état dans le circuit d'envoi, les erreurs retournées, et la déclaration
    /// (le descriptif, l'acte de vente et le dépôt, gardés en XML).
    /// </summary>
    public class DepotPerval : DatabaseItem
    {
        private decimal _pk_perval;
        private decimal _pk_depinit;
        private decimal _pk_tac;
        private decimal _doc_num;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _da_num;
        private decimal _lot_id;
        private decimal _etat;
        private string _version;
        private string _code_post;
        private bool _hide;
        private DateTime _date_crea;
        private DateTime _date_integ;
        private string _erreurs;
        private string _xml;
        private DonneesDepot _donnees;

        /// <summary>Ce que le dépôt garde en XML.</summary>
        public class DonneesDepot
        {
            public Descriptif Descriptif = new Descriptif();
            public ActeVente ActeVente = new ActeVente();
            public DepotActeDeVente Depot = new DepotActeDeVente();
            /// <summary>The deed's text signed by the notary (SignerBaliseActeVente), sent with the declaration.</summary>
            public string ActeVenteSigne;
        }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "PK_PERVAL");
            DB_Decimal(fex, "PK_PERVAL", ref _pk_perval);
            DB_Decimal(fex, "PK_DEPINIT", ref _pk_depinit);
            DB_Decimal(fex, "PK_TAC", ref _pk_tac);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "LOT_ID", ref _lot_id);
            DB_Decimal(fex, "ETAT", ref _etat);
            DB_String(fex, "VERSION", ref _version, 10, true);
            DB_String(fex, "CODE_POST", ref _code_post, 10, true);
            DB_Boolean(fex, "PER_HIDE", ref _hide);
            DB_DateTime(fex, "DATE_CREA", ref _date_crea);
            DB_DateTime(fex, "DATE_INTEG", ref _date_integ);
            DB_String(fex, "ERREURS", ref _erreurs, 65535, true);
            DB_String(fex, "PER_XML", ref _xml, 16777215, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PERVAL";
        }

        public DepotPerval() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Le dépôt Perval du document donné, null s'il n'y en a pas.
        /// </summary>
        public static DepotPerval Load(decimal numeroDocument)
        {
            var coll = new DatabaseCollection<DepotPerval>();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", numeroDocument);
            coll.Open(criteria);
            return coll.Count > 0 ? coll[0] : null;
        }

        /// <summary>
        /// Enregistre le dépôt et sa déclaration ; un nouveau dépôt reçoit son numéro et sa date de création.
        /// </summary>
        public override bool Save()
        {
            if (IsNew() && _pk_perval <= 0)
            {
                _pk_perval = WinnotTools.GetID(WinnotTools.NomObjet.Perval);
                _date_crea = DateTime.Now;
            }
            if (_donnees != null)
            {
                using (StringWriter writer = new StringWriter())
                {
                    new XmlSerializer(typeof(DonneesDepot)).Serialize(writer, _donnees);
                    _xml = writer.ToString();
                }
            }
            return base.Save();
        }

        private DonneesDepot Donnees
        {
            get
            {
                if (_donnees == null)
                {
                    if (string.IsNullOrEmpty(_xml))
                        _donnees = new DonneesDepot();
                    else
                        using (StringReader reader = new StringReader(_xml))
                            _donnees = (DonneesDepot)new XmlSerializer(typeof(DonneesDepot)).Deserialize(reader);
                }
                return _donnees;
            }
        }

        /// <summary>La déclaration Perval du dépôt.</summary>
        public Descriptif Descriptif { get { return Donnees.Descriptif; } set { Donnees.Descriptif = value; } }
        /// <summary>L'acte de vente dont la déclaration est tirée (prix, droits, parties, immeubles).</summary>
        public ActeVente ActeVente { get { return Donnees.ActeVente; } set { Donnees.ActeVente = value; } }
        /// <summary>La formalité et les extraits du dépôt.</summary>
        public DepotActeDeVente Depot { get { return Donnees.Depot; } set { Donnees.Depot = value; } }

        /// <summary>La déclaration vient d'être construite ou lue : elle ne compte pas comme modifiée.</summary>
        public void MarkClean()
        {
            Descriptif.MarkClean();
            ActeVente.MarkClean();
        }

        /// <summary>Lie le dépôt à l'avant-contrat dont il est rempli.</summary>
        public void SetNewTac(decimal numeroTac)
        {
            _pk_tac = numeroTac;
        }

        public decimal Numero { get { return _pk_perval; } }
        public decimal NumeroDocument { get { return _doc_num; } set { _doc_num = value; } }
        public decimal NumeroDossier { get { return _dos_num; } set { _dos_num = value; } }
        public decimal NumeroActe { get { return _act_num; } set { _act_num = value; } }
        public decimal NumeroBien { get { return _da_num; } set { _da_num = value; } }
        public decimal NumeroLot { get { return _lot_id; } set { _lot_id = value; } }
        public EtatDepotPerval Etat { get { return (EtatDepotPerval)(int)_etat; } set { _etat = (int)value; } }
        public VersionPerval Version
        {
            get { int v; return int.TryParse(_version, out v) ? (VersionPerval)v : VersionPerval.Indeterminee; }
            set { _version = ((int)value).ToString(); }
        }
        public string CodePostal { get { return _code_post; } set { _code_post = value; } }
        public DateTime DateIntegration { get { return _date_integ; } set { _date_integ = value; } }
        public string Erreurs { get { return _erreurs; } set { _erreurs = value; } }

        /// <summary>
        /// Signs the deed's text (the Acte-vente element) with the notary's signature (055, or 056 when OpenTrust is on)
        /// and keeps it with the filing, when the card allows it by 048's rule (SignCommon.CanSign, in the 2009 version
        /// that Envoyer sends: a certificate that is not qualified, or a missing seal, is refused). Only a user the
        /// Planète service authorises may sign.
        /// </summary>
        public bool SignerBaliseActeVente(Ralbenex.WinNotaires.Teleactes.Business.SignCommon.SceauAbsentDelegate evt)
        {
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            var version = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009;
            if (!Ralbenex.WinNotaires.Teleactes.Business.SignCommon.CanSign(evt, Ralbenex.WinNotaires.Teleactes.Business.SignCommon.GetTypeSignature(version), version))
                return false;
            string texte;
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(ActeVente)).Serialize(writer, ActeVente);
                texte = writer.ToString();
            }
            Donnees.ActeVenteSigne = ParametresIni.OTActif
                ? ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(texte, "Acte-vente", "sigActe", 0, ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude)
                : ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(texte, "Acte-vente", "sigActe", 0);
            return !string.IsNullOrEmpty(Donnees.ActeVenteSigne) && Save();
        }

        /// <summary>
        /// Sends the filing to Perval through the Planète message service (054): the signed deed and the declaration,
        /// as the parts of its version's flux (2008, else V4); once sent it is being processed (EnvoyeEnCoursDeTraitement)
        /// and saved. Only a user the Planète service authorises may send; a refused message leaves it as it was.
        /// </summary>
        public bool Envoyer()
        {
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
            if (string.IsNullOrEmpty(Donnees.ActeVenteSigne))
                throw new ApplicationException("Il faut d'abord signer l'acte de vente avant d'envoyer le dépôt Perval.");
            bool v2008 = Version == VersionPerval.Version2008;
            string messageId = WinnotTools.GetID(WinnotTools.NomObjet.Message).ToString().Trim()
                + (v2008 ? ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.MessageID : ZalsaRen.WinNotaires.Common.Constantes.Perval.V4_1.MessageID);
            try
            {
                DateTime horodatage;
                if (string.IsNullOrEmpty(new ZalsaRen.WinNotaires.Planete.Services.Helper().send(messageId, ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.ToPerval,
                    v2008 ? ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.FluxIDEnvoi : ZalsaRen.WinNotaires.Common.Constantes.Perval.V4_1.FluxIDEnvoi,
                    v2008 ? ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.PartIDActe : ZalsaRen.WinNotaires.Common.Constantes.Perval.V4_1.PartIDActeLitteral,
                    Donnees.ActeVenteSigne, ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
                    v2008 ? ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.PartIDDescriptif : ZalsaRen.WinNotaires.Common.Constantes.Perval.V4_1.PartIDActeStructure,
                    SerialisationDescriptifPerval2008.SerializeToString(Descriptif, true), ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
                    out horodatage, ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009)))
                    return false;
            }
            catch (ZalsaRen.WinNotaires.Planete.Services.Helper.PlaneteException planeteEx)
            {
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("DepotPerval.Envoyer : " + planeteEx.PlaneteErrorCode + " " + planeteEx.PlaneteErrorMessage);
                return false;
            }
            Etat = EtatDepotPerval.EnvoyeEnCoursDeTraitement;
            return Save();
        }
    }
}
