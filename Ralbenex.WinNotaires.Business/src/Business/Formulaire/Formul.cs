using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// An administrative form the office can fill (FORMUL): its title and the file of its template
    /// (a .pdf AcroForm or a .doc Word form, in the templates folder).
    /// </summary>
    public class Formul : DatabaseItem
    {
        private string _for_fichier;
        private string _for_titre;
        private bool _for_acq;
        private bool _for_vend;
        private bool _for_donat;
        private bool _for_donta;
        private bool _for_biens;
        private bool _for_bienr;
        private bool _for_onepm;

        public Formul() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "FOR_FICHIER");
            DB_String(fex, "FOR_FICHIER", ref _for_fichier, 254, true);
            DB_String(fex, "FOR_TITRE", ref _for_titre, 254, true);
            DB_Boolean(fex, "FOR_ACQ", ref _for_acq);
            DB_Boolean(fex, "FOR_VEND", ref _for_vend);
            DB_Boolean(fex, "FOR_DONAT", ref _for_donat);
            DB_Boolean(fex, "FOR_DONTA", ref _for_donta);
            DB_Boolean(fex, "FOR_BIENS", ref _for_biens);
            DB_Boolean(fex, "FOR_BIENR", ref _for_bienr);
            DB_Boolean(fex, "FOR_ONEPM", ref _for_onepm);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "FORMUL";
        }

        /// <summary>The form whose template file is <paramref name="fichier"/>, or null.</summary>
        public static Formul GetFormul(string fichier)
        {
            Formul formul = new Formul();
            return formul.Open(fichier) ? formul : null;
        }

        public string Fichier { get { return _for_fichier; } set { _for_fichier = value; NotifyPropertyChanged("Fichier"); } }
        public string Titre { get { return _for_titre; } set { _for_titre = value; NotifyPropertyChanged("Titre"); } }

        // Which variables the form takes: the parties of each kind, the properties (real
        // properties only with BienReel), and whether one legal person is enough.
        public bool HasAcquereurs { get { return _for_acq; } set { _for_acq = value; } }
        public bool HasVendeurs { get { return _for_vend; } set { _for_vend = value; } }
        public bool HasDonateurs { get { return _for_donat; } set { _for_donat = value; } }
        public bool HasDonataires { get { return _for_donta; } set { _for_donta = value; } }
        public bool HasBiens { get { return _for_biens; } set { _for_biens = value; } }
        public bool BienReel { get { return _for_bienr; } set { _for_bienr = value; } }
        public bool HasOnePM { get { return _for_onepm; } set { _for_onepm = value; } }
    }
}
