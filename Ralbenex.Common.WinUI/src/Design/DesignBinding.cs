using System;

namespace Ralbenex.Common.WinUI.Design
{
    /// <summary>
    /// Describes a data binding between a data source and a property of an object (or a property path, such as "Parent.MenuItem.Text").
    /// </summary>
    class DesignBinding
    {
        object dataSource;
        string dataMember;

        /// <summary>
        /// Instantiate a new instance of this class using the specified source parameters.
        /// </summary>
        public DesignBinding(object dataSource, string dataMember)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember;
        }

        /// <summary>
        /// Determines whether the specified data source and data member match this binding.
        /// </summary>
        public bool Equals(object dataSource, string dataMember)
        {
            // The data source is compared by reference; the member path is compared ordinally,
            // ignoring case.
            return dataSource == this.dataSource && string.Equals(dataMember, this.dataMember, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shared instance with no source; IsNull returns true for it.
        /// </summary>
        public static DesignBinding Null = new DesignBinding(null, null);

        /// <summary>
        /// Last segment of the member path: "Orders.Customer.Name" gives "Name", "Name" gives
        /// "Name", and null or empty gives an empty string.
        /// </summary>
        public string DataField
        {
            get
            {
                if (string.IsNullOrEmpty(dataMember))
                    return string.Empty;

                int pos = dataMember.LastIndexOf(".");
                if (pos == -1)
                    return dataMember;
                else
                    return dataMember.Substring(pos + 1);
            }
        }

        public string DataMember { get { return dataMember; } }

        public object DataSource { get { return dataSource; } }

        public bool IsNull { get { return dataSource == null; } }
    }
}
