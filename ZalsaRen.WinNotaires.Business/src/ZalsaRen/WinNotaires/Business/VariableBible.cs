/*
 * Loads bible variable definitions from a table whose name is built from a bible suffix:
 * VariableBible maps one row, and its DBTable appends the criteria's CustomData to "VAR_I".
 * VariablesBible returns all rows or only visible ones for a bible, and VariablesActe loads the
 * variables of an act's bible, stamping each created item with the act and dossier ids.
 * VariableActe uses those ids to load the persons, goods and designations linked to it on first
 * read, and includes loaded persons and goods in its own Save and IsDirty.
 */
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Data;
using System;

namespace ZalsaRen.WinNotaires.Business
{
    public class VariablesBible : DatabaseCollection<VariableBible>
    {
        /// <summary>
        /// Adds a filter on VAR_VISIB being true; the bible suffix travels in CustomData, where
        /// VariableBible.DBTable turns it into the table name.
        /// </summary>
        public static VariablesBible GetVisibleVariables(string bible)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("VAR_VISIB", true);
            criteria.CustomData = bible;
            return GetItems(criteria);
        }

        public static VariablesBible GetVariables(string bible)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.CustomData = bible;
            return GetItems(criteria);
        }

        /// <summary>
        /// Returns null, not an empty collection, when Open reports failure, so callers of both
        /// lookups must test for null.
        /// </summary>
        private static VariablesBible GetItems(DatabaseCriteria criteria)
        {
            VariablesBible res = new VariablesBible();
            if (!res.Open(criteria))
                return null;
            else
                return res;
        }
    }

    public class VariablesActe : DatabaseCollection<VariableActe>
    {
        private decimal _acteId = 0;
        private decimal _dossierId = 0;
        /// <summary>
        /// Scans Items linearly and returns the first variable whose Code matches, or null; Code is
        /// converted from the stored text on each comparison.
        /// </summary>
        public VariableActe this[CodesVariableActe code]
        {
            get
            {
                foreach (VariableActe variable in Items)
                {
                    if (variable.Code == code)
                        return variable;
                }
                return null;
            }
        }
        /// <summary>
        /// Same scan on the raw stored code, using the string == operator, which compares ordinally
        /// and is case-sensitive.
        /// </summary>
        public VariableActe this[string internalCode]
        {
            get
            {
                foreach (VariableActe variable in Items)
                {
                    if (variable.InternalCode == internalCode)
                        return variable;
                }
                return null;
            }
        }


        #region Données



        /// <summary>
        /// An act whose Sufb is null or empty has no bible table to read, so null is returned
        /// before any query.
        /// </summary>
        internal static VariablesActe GetVariablesActe(Acte acte)
        {
            // Pas de variables à lire si l'acte n'a pas de bible
            if (string.IsNullOrEmpty(acte.Sufb))
                return null;

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.CustomData = acte.Sufb;
            return GetItems(criteria, acte);
        }

        /// <summary>
        /// Each item the collection creates receives the collection's act and dossier ids;
        /// VariableActe's loaders for linked persons, goods and designations only run when the act
        /// id is above zero.
        /// </summary>
        protected override void OnObjectCreated(ref VariableActe source)
        {
            base.OnObjectCreated(ref source);

            source._acteId = _acteId;
            source._dossierId = _dossierId;
        }

        private static VariablesActe GetItems(DatabaseCriteria criteria, Acte acte)
        {
            // The ids are set before Open because OnObjectCreated copies them into the items the
            // collection creates.
            VariablesActe res = new VariablesActe();
            res._acteId = acte.Num;
            res._dossierId = acte.Dosnum;

            if (!res.Open(criteria))
                return null;
            else
                return res;
        }

        #endregion
    }

    public class VariableActe : VariableBible
    {
        private ClientsActe _clients = null;
        private BiensActe _biens = null;
        private DesignationsActe _designations = null;
        internal decimal _acteId = 0;
        internal decimal _dossierId = 0;

        public VariableActe()
        {
        }

        /// <summary>
        /// Example: InternalCode "C1", Titre "T" and the Type member Biens give "C1 : T (Biens)".
        /// </summary>
        public override string ToString()
        {
            return InternalCode + " : " + Titre + " (" + Type.ToString() + ")";
        }

        public ClientsActe Clients
        {
            get
            {
                // Loads persons on first read only for a Personnes variable of a known act; while
                // these conditions fail, null is returned and each later read tests them again.
                if (_clients == null
                    && Type == TypeVariableBible.Personnes
                    && _acteId > 0)
                    _clients = ClientsActe.GetClientsActe(_acteId, InternalCode);
                return _clients;
            }
        }

        public BiensActe Biens
        {
            get
            {
                // Goods load the same way for a Biens variable, also passing the dossier id; a
                // value assigned through the setter replaces the cache and is what Save and
                // IsDirty then use, and assigning null lets the next read load again.
                if (
                    _biens == null
                    && Type == TypeVariableBible.Biens
                    && _acteId > 0)
                    _biens = BiensActe.GetBiensActe(_acteId, _dossierId, InternalCode);
                return _biens;
            }
            set
            {
                _biens = value;
            }
        }
        public DesignationsActe Designations
        {
            get
            {
                // Designations load under the same conditions as Biens but take no part in Save or
                // IsDirty.
                if (_designations == null
                    && Type == TypeVariableBible.Biens
                    && _acteId > 0)
                    _designations = DesignationsActe.GetDesignations(_acteId, InternalCode);
                return _designations;
            }
            set
            {
                _designations = value;
            }
        }

        public override bool Save()
        {
            // Linked persons and goods are saved only after the variable itself was saved, and
            // only if they were loaded or assigned.
            if (base.Save())
            {
                // Sauve les personnes si liées
                if (_clients != null)
                    _clients.Save();

                // Sauve les biens si liés
                if (_biens != null)
                    _biens.Save();

                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool IsDirty()
        {
            // Loaded persons or goods with pending changes make the variable dirty even when its
            // own fields are unchanged; children that were never loaded are not queried here.
            if (_clients != null && _clients.IsDirty())
                return true;

            if (_biens != null && _biens.IsDirty())
                return true;

            return base.IsDirty();
        }

    }


    public class VariableBible : DatabaseItem, IDisplayName
    {
        private string _var_code;
        private decimal _var_type;
        private string _var_titre;
        private bool _var_mult = false;
        private bool _var_visib = false;
        private string _var_plus;
        private int _var_ordre = 0;
        private string _var_titlst;
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "VAR_CODE");
            // VAR_CODE is the primary key column, which GetVariables(bible, code) uses to open a
            // single row.
            DB_String(fex, "VAR_CODE", ref _var_code, 5, true);
            DB_Decimal(fex, "VAR_TYPE", ref _var_type);
            DB_String(fex, "VAR_TITRE", ref _var_titre, 50, true);
            DB_Boolean(fex, "VAR_MULT", ref _var_mult);
            DB_Boolean(fex, "VAR_VISIB", ref _var_visib);
            DB_String(fex, "VAR_PLUS", ref _var_plus, 80, true);
            // VAR_ORDRE and VAR_TITLST are mapped only when the table has them; otherwise Ordre
            // keeps 0 and DisplayName falls back to Titre.
            if (FieldExists("VAR_ORDRE"))
                DB_Int(fex, "VAR_ORDRE", ref _var_ordre);
            if (FieldExists("VAR_TITLST"))
                DB_String(fex, "VAR_TITLST", ref _var_titlst, 50, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The criteria's CustomData selects the bible's table: a CustomData of "X" gives
            // "VAR_IX".
            return "VAR_I" + criteria.CustomData;
        }

        public VariableBible()
            : base(WinnotDB.Connection)
        {
        }

        public static VariableBible GetVariables(string bible, string code)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.CustomData = bible;

            VariableBible item = new VariableBible();
            // Opens by the primary key value code within the chosen bible's table; returns null
            // when Open returns false.
            if (item.Open(code, criteria))
                return item;
            else
                return null;
        }

        public CodesVariableActe Code
        {
            // Maps the stored code text to CodesVariableActe through the enum descriptions in
            // EnumTools on every read; the setter stores the description text of the chosen
            // member.
            get { return (CodesVariableActe)ZalsaRen.Common.EnumTools.GetEnumFromDescription(typeof(CodesVariableActe), _var_code); }
            set
            {
                string newcode = ZalsaRen.Common.EnumTools.GetDescriptionOfEnum(typeof(CodesVariableActe), value);
                if (newcode != _var_code)
                {
                    _var_code = newcode;
                    NotifyPropertyChanged();
                }
            }
        }
        public string InternalCode
        {
            get { return _var_code; }
            set
            {
                if (_var_code != value)
                {
                    _var_code = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public TypeVariableBible Type
        {
            // The decimal column is cast straight to the enum, so a stored number with no matching
            // member still reads as an enum value carrying that number.
            get { return (TypeVariableBible)_var_type; }
            set
            {
                if (_var_type != (decimal)value)
                {
                    _var_type = (decimal)value;
                    NotifyPropertyChanged();
                }
            }
        }
        public string Titre
        {
            get { return _var_titre; }
            set
            {
                if (_var_titre != value)
                {
                    _var_titre = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public bool Multiple
        {
            get { return _var_mult; }
            set
            {
                if (_var_mult != value)
                {
                    _var_mult = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public bool Visible
        {
            get { return _var_visib; }
            set
            {
                if (_var_visib != value)
                {
                    _var_visib = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public string Plus
        {
            get { return _var_plus; }
            set
            {
                if (_var_plus != value)
                {
                    _var_plus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int Ordre
        {
            get { return _var_ordre; }
            set
            {
                if (_var_ordre != value)
                {
                    _var_ordre = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DisplayName
        {
            get
            {
                // Reads the list title when it is not empty, else the title; the setter writes the
                // title only, so while a list title is set, the value read back stays the list
                // title.
                if (String.IsNullOrEmpty(_var_titlst))
                    return _var_titre;
                else
                    return _var_titlst;
            }
            set
            {
                if (_var_titre != value)
                {
                    _var_titre = value;
                    NotifyPropertyChanged();
                }
            }
        }


    }
}
