/*
 * Describes how a class is stored: its table name, its identifier column, the connection string
 * settings, the names of its creation and last-change date columns and whether each is used, a
 * load type, and a save flag. The connection string is resolved inside the constructor, which runs
 * each time the attribute is read through reflection. A name given for it is looked up in
 * configuration first and compared with DataManager.ApplicationDbConnectionString second.
 * Constructors without a connection name but with an id column take the application connection
 * string directly.
 */
using System;
using System.Configuration;
using Ralbenex.Common;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Permet de spécifier le nom de la table bdd correspondant à cette classe.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class StorageInfoAttribute : Attribute
    {
        /// <summary>
        /// The constructors that take no loadType leave this at the enum's zero value.
        /// </summary>
        PROPERTY_LOAD_TYPE _loadType;
        /// <summary>
        /// Stays null for the constructors that take only a name, a name and save flag, or a load
        /// type. Every other constructor sets it.
        /// </summary>
        ConnectionStringSettings _connectionString = null;
        string _name = string.Empty;
        string _idColName = string.Empty;
        /// <summary>
        /// Both date columns are used by default under the names below; some constructors switch
        /// either one off, others rename them.
        /// </summary>
        bool _useColDateCreation = true;
        bool _useColDateDerniereModif = true;
        string _nomColDateCreation = "DateCreation";
        string _nomColDateDerniereModif = "DateDerniereModif";
        /// <summary>
        /// Objects are saved unless a constructor is given false.
        /// </summary>
        bool _save = true;

        public StorageInfoAttribute(string name)
        {
            _name = name;
        }

        public StorageInfoAttribute(string name, bool save)
        {
            _name = name;
            _save = save;
        }

        public StorageInfoAttribute(string name, PROPERTY_LOAD_TYPE loadType)
        {
            _name = name;
            _loadType = loadType;
        }

        public StorageInfoAttribute(string name, PROPERTY_LOAD_TYPE loadType, bool save)
        {
            _name = name;
            _loadType = loadType;
            _save = save;
        }

        /// <summary>
        /// The connection string is resolved here, when the attribute is built, through the
        /// single-name lookup.
        /// </summary>
        public StorageInfoAttribute(string name, string idColName, string connectionStringName)
        {
            _name = name;
            _idColName = idColName;
            GetConnectionString(connectionStringName);
        }

        /// <summary>
        /// Takes DataManager.ApplicationDbConnectionString as it stands when the attribute is
        /// created, which may be null.
        /// </summary>
        public StorageInfoAttribute(string name, string idColName)
        {
            _name = name;
            _idColName = idColName;
            _connectionString = DataManager.ApplicationDbConnectionString;

        }

        public StorageInfoAttribute(string name, string idColName, string connectionStringName, bool useColDateCreation, bool useColDateDerniereModif)
        {
            _name = name;
            _idColName = idColName;
            _useColDateCreation = useColDateCreation;
            _useColDateDerniereModif = useColDateDerniereModif;
            GetConnectionString(connectionStringName);
        }

        public StorageInfoAttribute(string name, string idColName, bool useColDateCreation, bool useColDateDerniereModif)
        {
            _name = name;
            _idColName = idColName;
            _connectionString = DataManager.ApplicationDbConnectionString;
            _useColDateCreation = useColDateCreation;
            _useColDateDerniereModif = useColDateDerniereModif;
        }

        public StorageInfoAttribute(string name, string idColName, string connectionStringName, string nomColDateCreation, string nomColDateDerniereModif)
        {
            _name = name;
            _idColName = idColName;
            _nomColDateCreation = nomColDateCreation;
            _nomColDateDerniereModif = nomColDateDerniereModif;
            GetConnectionString(connectionStringName);
        }

        /// <summary>
        /// The second name is a fallback, tried only when the first name resolves to nothing.
        /// </summary>
        public StorageInfoAttribute(string name, string idColName, string firstConnectionStringName, string secondConnectionStringName, string nomColDateCreation, string nomColDateDerniereModif)
        {
            _name = name;
            _idColName = idColName;
            _nomColDateCreation = nomColDateCreation;
            _nomColDateDerniereModif = nomColDateDerniereModif;
            GetConnectionString(firstConnectionStringName, secondConnectionStringName);
        }

        public StorageInfoAttribute(string name, string idColName, string nomColDateCreation, string nomColDateDerniereModif)
        {
            _name = name;
            _idColName = idColName;
            _connectionString = DataManager.ApplicationDbConnectionString;
            _nomColDateCreation = nomColDateCreation;
            _nomColDateDerniereModif = nomColDateDerniereModif;
        }

    

        public PROPERTY_LOAD_TYPE LoadType
        {
            get
            {
                return _loadType;
            }

        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string IdColName
        {
            get
            {
                return _idColName;
            }
        }

        public ConnectionStringSettings ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        public bool UseColDateCreation
        {
            get { return _useColDateCreation; }
        }

        public bool UseColDateDerniereModif
        {
            get { return _useColDateDerniereModif; }
        }


      

        public string NomColDateCreation
        {
            get { return _nomColDateCreation; }
        }

        public string NomColDateDerniereModif
        {
            get { return _nomColDateDerniereModif; }
        }

        public bool Save
        {
            get
            {
                return _save;
            }
        }

        /// <summary>
        /// Tries, in this order: the configuration entry for the first name; the application
        /// connection string if its name equals the first name; the same two steps for the second
        /// name, when one is given; and finally the lookup of the first name with true as its
        /// second argument. For example, if Ventes is absent from configuration and the application
        /// connection string is named ventes, the second step matches and the later steps are
        /// skipped.
        /// </summary>
        private void GetConnectionString(string firstConnectionStringName, string secondConnectionStringName)
        {
            _connectionString = RalbenexConfManager.GetConnectionString(firstConnectionStringName, false);
            // ApplicationDbConnectionString is checked for null before its Name is read. Both
            // names are lowercased, so the match ignores case.
            if (_connectionString == null && DataManager.ApplicationDbConnectionString != null && DataManager.ApplicationDbConnectionString.Name.ToLower() == firstConnectionStringName.ToLower())
            {
                _connectionString = DataManager.ApplicationDbConnectionString;
            }
            if (_connectionString == null && !string.IsNullOrEmpty(secondConnectionStringName))
            {
                _connectionString = RalbenexConfManager.GetConnectionString(secondConnectionStringName, false);
                if (_connectionString == null && DataManager.ApplicationDbConnectionString != null && DataManager.ApplicationDbConnectionString.Name.ToLower() == secondConnectionStringName.ToLower())
                {
                    _connectionString = DataManager.ApplicationDbConnectionString;
                }
            }
            if (_connectionString == null)
            {
                // Whatever this final lookup returns is kept, null included.
                _connectionString = RalbenexConfManager.GetConnectionString(firstConnectionStringName, true);
            }
        }

        private void GetConnectionString(string connectionStringName)
        {
            // Passing null as the second name makes IsNullOrEmpty skip both fallback steps.
            GetConnectionString(connectionStringName, null);
        }

   

    }
}
