using System;
using System.ComponentModel;
using System.Xml.XPath;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.Xml.Serialization;
using System.IO;
using Ralbenex.WinNotaires.Data;
using static Ralbenex.Common.Log;
using ZalsaRen.Common;
using TeleactesTypeFlux = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux;

namespace  ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Composant d'accès aux données pour la table : TAHIST.
    /// </summary>
    public class Tahist : DatabaseItem {

        #region Private Fields

        private decimal _msg_num;
        private decimal _doc_num;
        private string _fluxid;
        private string _horodatage;
        private decimal _act_num;
        private decimal _dos_num;
        private decimal _errcode;
        private string _errmsg;
        private string _initiales;
        private string _filename;
        private string _conversid;

        #endregion

        #region DatabaseItem Overrides

        // [CODEFULL:PROTECTED]
        protected override void DBExchange(FieldExchange fex) {
                                                 
           // MSG_NUM is declared as the primary key before any field is exchanged, so that Open
           // and Save work on the message number.
           base.DB_PrimaryKey(fex, "MSG_NUM");

           base.DB_Decimal(fex, "MSG_NUM", ref _msg_num);
base.DB_Decimal(fex, "DOC_NUM", ref _doc_num);
// _dgi_num is declared further down and starts as string.Empty, so a new row sends an empty
// reference rather than null.
base.DB_String(fex, "DGI_NUM", ref _dgi_num,70, true);
base.DB_String(fex, "FLUXID", ref _fluxid,20, true);
base.DB_String(fex, "HORODATAGE", ref _horodatage,30, true);
base.DB_Decimal(fex, "ACT_NUM", ref _act_num);
base.DB_Decimal(fex, "DOS_NUM", ref _dos_num);
base.DB_Decimal(fex, "ERRCODE", ref _errcode);
// Int32.MaxValue leaves the error text unbounded; the other strings are limited to their column
// sizes.
base.DB_String(fex, "ERRMSG", ref _errmsg,Int32.MaxValue, true);
base.DB_String(fex, "INITIALES", ref _initiales,5, true);
base.DB_String(fex, "FILENAME", ref _filename, 150, true);
base.DB_String(fex, "CONVERSID", ref _conversid, 40, true);
        }

        protected override string DBTable(DatabaseCriteria criteria) {
                                                                                                                        return "TAHIST";
        }

        #endregion

        #region Constructors and Maketh Factory
        public Tahist() : base(WinnotDB.Connection) {}

        public Tahist(DateTime date, string fluxId) : base(WinnotDB.Connection)
        {
            Date = date;
            _fluxid = fluxId;
        }

        public static Tahist GetTahist(decimal num)
        {
            Tahist tahist = new Tahist();

            if (tahist.Open(num))
                return tahist;
            else
                return null;
        }

        /// <summary>
        /// retourne dernière dgi envoyée
        /// </summary>
        public static string GetDGINumFromDocNum(decimal docNum)
        {
            TahistCollection col = TahistCollection.GetDGINumFromDocNum(docNum);

            // The first item is taken as the latest, so the collection's ordering decides which
            // reference is returned.
            if (col != null && col.Count > 0)
                return col[0].Dginum;

            return null;
        }

        /// <summary>
        /// retourne dernière enregistrement tahist dont docnum correspond au document Document
        /// </summary>
        public static Tahist GetTahistWithDGINumFromDocNum(decimal docNum)
        {
            TahistCollection col = TahistCollection.GetDGINumFromDocNum(docNum);

            if (col != null && col.Count > 0)
                return col[0];

            return null;
        }
        #endregion

        #region Public
        /// <summary>
        /// true si Erreur = 0
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Only an error code of exactly 0 counts as valid. Any other value, negative
                // included, is an error.
                return Errcode == 0; 
            }
        }

        public DateTime Date
        {
            get
            {
                // Only a 14-character value is parsed: year from positions 0-3, then month, day,
                // hour, minute and second two digits each. Any other length, including null, gives
                // DateTime.MinValue. Non-digit characters make Convert.ToInt32 throw, and an
                // out-of-range part such as month 13 makes the DateTime constructor throw.
                if (_horodatage != null && _horodatage.Length == 14)
                    return new DateTime(
                        Convert.ToInt32(_horodatage.Substring(0, 4)),
                        Convert.ToInt32(_horodatage.Substring(4, 2)),
                        Convert.ToInt32(_horodatage.Substring(6, 2)),
                        Convert.ToInt32(_horodatage.Substring(8, 2)),
                        Convert.ToInt32(_horodatage.Substring(10, 2)),
                        Convert.ToInt32(_horodatage.Substring(12, 2))
                        );
                else
                    return DateTime.MinValue;
            }
            set
            {
                // Stored in the same yyyyMMddHHmmss layout that the getter reads back, so Date
                // round-trips to the second.
                string horodatage = value.ToString("yyyyMMddHHmmss");
                if (horodatage != this._horodatage)
                {
                    this._horodatage = horodatage;
                }
            }
        }

        public string TypeFlux
        {
            get
            {
                 // These are the text flux codes. An unknown code comes back unchanged, and a null
                 // code reaches default and returns null.
                 switch (this._fluxid)
                {
                    case "REQ":
                        return "Requisition";
                    case "AO":
                        return "Avis d'operé";
                    case "AOP":
                        return "Avis d'operé positif";
                    case "DDE_VIR":
                        return "Demande de virement";
                    case "TU_2005_Depot":
                        return "Dépot v2005";
                    case "teleactes_RI":
                        return "Intégration à Planète";
                    case "teleactes_SI":
                        return "TODO : teleactes_SI ?????";

                    default:
                        return this._fluxid;
                }
            }
        }

        #endregion

        #region Propriétés/Méthodes V2.70
        /// <summary>
        /// Identifiant unique du message.
        /// </summary>
        public decimal Msgnum
        {
            get { return _msg_num; }
            set { _msg_num = value; }
        }
        /// <summary>
        /// Identifiant du document dans la base de l’office émetteur.
        /// </summary>
        public decimal Docnum
        {
            get { return _doc_num; }
            set { _doc_num = value; }
        }
        /// <summary>
        /// Référence DGI horodatée.
        /// </summary>
        private string _dgi_num = string.Empty;
        public string Dginum
        {
            get { return _dgi_num; }
            set { _dgi_num = value; }
        }
        
        /// <summary>
        /// Type de flux (identifiant Teleactes).
        /// </summary>
        public string Fluxid
        {
            get { return _fluxid; }
            set { _fluxid = value; }
        }
        public TypeFlux TypeFluxEnum
        {
            get
            {
                int fluxidEnum;
                // Only a numeric Fluxid maps to the enum, and any integer is cast even if the enum
                // does not define it. Text codes such as "REQ" give Indetermine.
                if (int.TryParse(this.Fluxid, out fluxidEnum))
                    return (TypeFlux)fluxidEnum;
                return TeleactesTypeFlux.Indetermine;
            }
        }
        public string TypeFluxDescription
        {
            get
            {
                // Indetermine, which covers every non-numeric Fluxid, is shown as "Création".
                return TypeFluxEnum == TeleactesTypeFlux.Indetermine ? "Création" : EnumTools.GetDescription(TypeFluxEnum);

            }
        }
        /// <summary>
        /// Date de création du flux au format yyyyMMddHHmmss (année, mois, jour, heure, minute, seconde).
        /// </summary>
        public string Horodatage
        {
            get { return _horodatage; }
            set { _horodatage = value; }
        }
        /// <summary>
        /// Identifiant de l’acte dans la base de l’office émetteur.
        /// </summary>
        public decimal Actnum
        {
            get { return _act_num; }
            set { _act_num = value; }
        }
        /// <summary>
        /// Identifiant du dossier dans la base de l’office émetteur.
        /// </summary>
        public decimal Dosnum
        {
            get { return _dos_num; }
            set { _dos_num = value; }
        }
        /// <summary>
        /// Code erreur caractérisant le flux.
        /// </summary>
        public decimal Errcode
        {
            get { return _errcode; }
            set { _errcode = value; }
        }
        /// <summary>
        /// Description de l’erreur.
        /// </summary>
        public string Errmsg
        {
            get { return _errmsg; }
            set { _errmsg = value; }
        }
        /// <summary>
        /// Signature électronique de la personne qui a créé ou envoyé l’acte électronique, ou lui a attribué un numéro sur le portail de signature électronique.
        /// </summary>
        public string Initiales
        {
            get { return _initiales; }
            set { _initiales = value; }
        }
        public string Filename 
        {
            get { return _filename; }
            set { _filename = value; }
        }
        /// <summary>
        /// Identifiant Teleactes du regroupement de tous les messages issus d'un même userAction
        /// </summary>
        public string ConversId
        {
            get { return _conversid; } 
            set { _conversid = value; }
        }

        /// <summary>The same row for callers holding the deed and file numbers as decimals, with or without a file name.</summary>
        public static bool UpdateTaHIST(int msgnum, decimal docnum, string dginum, string fluxid, string horodatage,
            decimal actnum, decimal dosnum, int errcode, string errmsg, string initiales, string FileName = "")
        {
            return UpdateTaHIST(msgnum, docnum, dginum, fluxid, horodatage, (int)actnum, (int)dosnum, errcode, errmsg, initiales, FileName, "");
        }

        public static bool UpdateTaHIST(int msgnum,
            decimal docnum,
            string dginum,
            string fluxid,
            string horodatage,
            int actnum,
            int dosnum,
            int errcode,
            string errmsg,
            string initiales,
            string FileName)
        {
            // The conversation id is stored as an empty string, not null.
            return UpdateTaHIST(msgnum, docnum, dginum, fluxid, horodatage, actnum, dosnum, errcode, errmsg, initiales, FileName, "");
        }

        public static bool UpdateTaHIST(int msgnum,
            decimal docnum,
            string dginum,
            string fluxid,
            string horodatage,
            int actnum,
            int dosnum,
            int errcode,
            string errmsg,
            string initiales,
            string FileName,
            string conversationId)
        {
            Tahist tahist = null;
            // A message number of 0 or less, or one that is not found, creates a new row. Msgnum
            // is still set to the given value below.
            if (msgnum > 0) {
                tahist = GetTahist(msgnum);
            }

            if (tahist == null) {
                tahist = new Tahist();
            }

            tahist.Actnum = actnum;
            tahist.Dginum = dginum;
            tahist.Docnum = docnum;
            tahist.Dosnum = dosnum;
            tahist.Errcode = errcode;
            tahist.Errmsg = errmsg;
            tahist.Horodatage = horodatage;
            tahist.Initiales = initiales;
            tahist.Msgnum = msgnum;
            tahist.Fluxid = fluxid;
            tahist.Filename = FileName;
            tahist.ConversId = conversationId;

            return tahist.Save();
        }

        /// <summary>
        /// Tente de sauvegarder le flux s'il existe dans le répertoire passé en paramètre.
        /// (Flux copié du dossier flux et renommé vers le dossier d'archive /historiques_teleactes/annéeMois/accès poste clients dans le dossier historiques_teleactes/annéeMois)
        /// </summary>
        public static bool SauvegardeFlux(string fluxPath, int numeroDossier, int numeroActe, int numeroDocument, string numeroDGI, int numeroMessage, TypeFlux TypeFlux, ref string pathRelative)
        {
            bool fluxCopied = false;
                        
            if (!File.Exists(fluxPath))
                throw new FileNotFoundException("Le flux à sauvegarder est introuvable", fluxPath);

            // With no DGI reference and no message number the name ends in "_0", so such flows of
            // one type overwrite each other in the same folder.
            if (string.IsNullOrEmpty(numeroDGI))
                numeroDGI = "0";
                    
            pathRelative = string.Empty;

            string idFlux = numeroMessage == 0 ? numeroDGI : numeroMessage.ToString();
            // The enum name and the id form the name. With message number 125 this gives
            // "<TypeFlux name>_125.xml". The DGI reference is used only when the message number is
            // 0.
            string fileName = string.Format("{0}_{1}.xml", TypeFlux, idFlux);

            // These return and request flows keep their original file name instead.
            if (Fonctions.InList(TypeFlux, new object[] { TeleactesTypeFlux.RetourPositifELD2011, TeleactesTypeFlux.RetourPositifELD2012, TeleactesTypeFlux.RetourILD, TeleactesTypeFlux.RetourNegatifELD2011, TeleactesTypeFlux.Requete, TeleactesTypeFlux.RetourEtudeLocaleDepotArchive }))
                fileName = Path.GetFileName(fluxPath);

            string dir = GetHistoryDirectory(numeroDossier, numeroActe);

            //Sauvegarde dans historiques_teleactes
            string destFile = Path.Combine(dir, fileName);
            // Any exception is written to the console and the method returns false. pathRelative
            // then holds whatever was set before the failure.
            try
            {
                // A file already in its archive place is not copied onto itself. An existing
                // archive with the same name is overwritten.
                if (!fluxPath.Equals(destFile))
                    File.Copy(fluxPath, destFile, true);

                // The archive root is removed from the path, so a file under root\12\3 is recorded
                // as \12\3\<name> when the root has no trailing separator. A file outside the root
                // keeps its full path.
                if(destFile.IndexOf(ParametresIni.RepertoireHistoriqueTeleactes) >= 0)
                    pathRelative = destFile.Replace(ParametresIni.RepertoireHistoriqueTeleactes, "");
                else
                    pathRelative = destFile;

                // Request flows stay in the source folder. Every other type is moved, meaning
                // copied and then deleted, unless it is already in its archive place.
                if(TypeFlux != TeleactesTypeFlux.Requete && !fluxPath.Equals(destFile))
                    File.Delete(fluxPath);
         
                fluxCopied = true;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            return fluxCopied;
        }

        public static string GetHistoryDirectory(int numeroDossier, int numeroActe)
        {
            string dir = string.Empty;

            // The layout is root\dossier\acte. An acte number is used only inside a dossier.
            // Without a dossier the folder is named from the current month without a leading zero,
            // an underscore and the four-digit year.
            if (numeroDossier > 0)
            {
                dir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, numeroDossier.ToString());
                if (numeroActe > 0)
                    dir = Path.Combine(dir, numeroActe.ToString());
            }
            else
            {
                dir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, DateTime.Today.Month + "_" + DateTime.Today.Year);
            }

            //creation du dossier si nécéssaire
            if (!Directory.Exists(dir))
            {
                DirectoryInfo di = Directory.CreateDirectory(dir);
                // If the folder still does not exist after creation, an empty path is returned.
                if (!di.Exists)
                    dir = string.Empty;
            }
            return Path.Combine(dir, "");
        }
        #endregion
    }
}
