/*
 * Maps one row of table TAC to private fields and keeps the pre-contract's own data as an
 * AvantContratBusiness object that is stored as XML in TAC_XML. On first read, the
 * AvantContratBusiness property deserializes the stored XML and caches the result. Save serializes
 * that cached object back into the XML field before the base class stores the row, so edits made
 * through the object are kept only when Save is called. Load finds a row by document number, and
 * Envoyer hands the pre-contract to the Planète service and, on success, changes its state and
 * saves it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// Un avant-contrat du dossier (table TAC) : son document, son acte, son bien ou lot, son état
    /// dans le circuit d'envoi, les erreurs retournées, et les données de l'avant-contrat (gardées en XML).
    /// </summary>
    public class AvantContratController : DatabaseItem
    {
        /// <summary>
        /// Row key, assigned by Save for a new row and exposed read-only through Numero.
        /// </summary>
        private decimal _pk_tac;
        private decimal _pk_tacinit;
        private decimal _doc_num;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _da_num;
        private decimal _lot_id;
        /// <summary>
        /// Kept as a decimal to match the column; the Etat property converts it to and from
        /// AvantContratEtat.
        /// </summary>
        private decimal _etat;
        private bool _hide;
        /// <summary>
        /// Set only by Save when a new row gets its number; it has no public setter.
        /// </summary>
        private DateTime _date_crea;
        private DateTime _date_integ;
        private string _erreurs;
        private string _xml;
        /// <summary>
        /// Cache of the deserialized data. It stays null until the property is read or set, and
        /// while it is null Save leaves _xml as it was loaded.
        /// </summary>
        private AvantContratBusiness _business;

        protected override void DBExchange(FieldExchange fex)
        {
            // PK_TAC is declared as the key and also exchanged as an ordinary value, so that
            // _pk_tac is filled from the row.
            DB_PrimaryKey(fex, "PK_TAC");
            DB_Decimal(fex, "PK_TAC", ref _pk_tac);
            DB_Decimal(fex, "PK_TACINIT", ref _pk_tacinit);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "LOT_ID", ref _lot_id);
            DB_Decimal(fex, "ETAT", ref _etat);
            DB_Boolean(fex, "TAC_HIDE", ref _hide);
            DB_DateTime(fex, "DATE_CREA", ref _date_crea);
            DB_DateTime(fex, "DATE_INTEG", ref _date_integ);
            DB_String(fex, "ERREURS", ref _erreurs, 65535, true);
            DB_String(fex, "TAC_XML", ref _xml, 16777215, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The table name does not depend on the criteria; every query and save goes to TAC.
            return "TAC";
        }

        /// <summary>
        /// Every instance uses the shared WinnotDB connection.
        /// </summary>
        public AvantContratController() : base(WinnotDB.Connection) { }

        /// <summary>
        /// L'avant-contrat du document donné, null s'il n'y en a pas.
        /// </summary>
        public static AvantContratController Load(decimal numeroDocument)
        {
            var coll = new DatabaseCollection<AvantContratController>();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", numeroDocument);
            coll.Open(criteria);
            // If several rows have the same DOC_NUM, only the first one in the collection is
            // returned; with no match the result is null.
            return coll.Count > 0 ? coll[0] : null;
        }

        /// <summary>
        /// Enregistre l'avant-contrat et ses données ; un nouvel avant-contrat reçoit son numéro et sa date de création.
        /// </summary>
        public override bool Save()
        {
            // A number is drawn only for a new row that does not already hold one. That same case
            // sets the creation date, so a new row arriving with a positive _pk_tac keeps the
            // default date.
            if (IsNew() && _pk_tac <= 0)
            {
                _pk_tac = WinnotTools.GetID(WinnotTools.NomObjet.Tac);
                _date_crea = DateTime.Now;
            }
            if (_business != null)
            {
                using (StringWriter writer = new StringWriter())
                {
                    // The XML replaces the stored text entirely; nothing from the previous XML is
                    // merged in.
                    new XmlSerializer(typeof(AvantContratBusiness)).Serialize(writer, _business);
                    _xml = writer.ToString();
                }
            }
            return base.Save();
        }

        /// <summary>Les données de l'avant-contrat (lues du XML enregistré, vides pour un nouveau).</summary>
        public AvantContratBusiness AvantContratBusiness
        {
            get
            {
                if (_business == null)
                {
                    // With no stored XML, as for a new row, an empty data object is created. If
                    // the setter has been given null, the next read parses _xml again.
                    if (string.IsNullOrEmpty(_xml))
                        _business = new AvantContratBusiness();
                    else
                        using (StringReader reader = new StringReader(_xml))
                            _business = (AvantContratBusiness)new XmlSerializer(typeof(AvantContratBusiness)).Deserialize(reader);
                }
                return _business;
            }
            set { _business = value; }
        }

        public decimal Numero { get { return _pk_tac; } }
        public decimal NumeroInitial { get { return _pk_tacinit; } set { _pk_tacinit = value; } }
        public decimal NumeroDocument { get { return _doc_num; } set { _doc_num = value; } }
        public decimal NumeroDossier { get { return _dos_num; } set { _dos_num = value; } }
        public decimal NumeroActe { get { return _act_num; } set { _act_num = value; } }
        public decimal NumeroBien { get { return _da_num; } set { _da_num = value; } }
        public decimal LotId { get { return _lot_id; } set { _lot_id = value; } }
        /// <summary>
        /// The decimal is cast to int and then to the enum: a stored 2 becomes (AvantContratEtat)2.
        /// A value that the enum does not define still casts without any error.
        /// </summary>
        public AvantContratEtat Etat { get { return (AvantContratEtat)(int)_etat; } set { _etat = (int)value; } }
        public bool Masque { get { return _hide; } set { _hide = value; } }
        public DateTime DateCreation { get { return _date_crea; } }
        public DateTime DateIntegration { get { return _date_integ; } set { _date_integ = value; } }
        public string Erreurs { get { return _erreurs; } set { _erreurs = value; } }

        /// <summary>
        /// Sends the pre-contract (its V2010 flux, SerialisationAvantContrat) to Perval-Bien through the Planète message
        /// service (054); once sent it is being processed (EnvoyeEnCoursDeTraitement) and saved. Only a user the Planète
        /// service authorises may send; a refused message leaves it as it was.
        /// </summary>
        public bool Envoyer()
        {
            // A refused user gets an exception rather than a false result, so callers must handle
            // both outcomes.
            if (!ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
            string flux = SerialisationAvantContrat.SerializeToString(this);
            // Each call draws a new message identifier and appends the fixed V2010 suffix to it,
            // so a retry never reuses an id.
            string messageId = WinnotTools.GetID(WinnotTools.NomObjet.Message).ToString().Trim() + ZalsaRen.WinNotaires.Common.Constantes.AvantContrat.V2010.MessageID;
            try
            {
                DateTime horodatage;
                // A null or empty reply from send means the message was not accepted; the method
                // then returns false without changing or saving anything.
                if (string.IsNullOrEmpty(new ZalsaRen.WinNotaires.Planete.Services.Helper().send(flux, messageId, ZalsaRen.WinNotaires.Common.Constantes.Perval.V2008.ToPerval,
                    ZalsaRen.WinNotaires.Common.Constantes.AvantContrat.V2010.FluxIDEnvoi, ZalsaRen.WinNotaires.Common.Constantes.AvantContrat.V2010.PartIDActe, out horodatage,
                    ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.AvantContrat2010)))
                    return false;
            }
            catch (ZalsaRen.WinNotaires.Planete.Services.Helper.PlaneteException planeteEx)
            {
                // Only Planète errors are caught here and logged with their code and text; any
                // other exception propagates to the caller.
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("AvantContratController.Envoyer : " + planeteEx.PlaneteErrorCode + " " + planeteEx.PlaneteErrorMessage);
                return false;
            }
            Etat = AvantContratEtat.EnvoyeEnCoursDeTraitement;
            // Etat is changed before saving, so if Save returns false the object still holds the
            // new state in memory.
            return Save();
        }
    }
}
