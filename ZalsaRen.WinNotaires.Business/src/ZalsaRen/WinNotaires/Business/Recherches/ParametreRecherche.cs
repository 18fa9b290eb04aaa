using System;

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Objet contenant les informations d'un paramêtre de recherche
    /// </summary>
    public class ParametreRecherche
    {
        /// <summary>
        /// Immutable once built. A criterion is changed by creating a new instance.
        /// </summary>
        private readonly SearchField _field;
        private readonly SearchComparateur _operator;
        private readonly object _value;

        public ParametreRecherche(SearchField field, SearchComparateur op, object value)
        {
            _field = field;
            _operator = op;
            _value = value;
        }


        /// <summary>
        /// Champ de recherche
        /// </summary>
        public SearchField Field
        {
            get { return _field; }
        }


        /// <summary>
        /// Opérateur de recherche
        /// </summary>
        public SearchComparateur Operator
        {
            get { return _operator;}
        }


        /// <summary>
        /// Valeur du paramêtre
        /// </summary>
        public object Value
        {
            get { return _value; }
        }


        public override string ToString()
        {
            // The value is quoted and appended only when not null. A null value gives just the
            // field and the operator.
            return String.Format("{0} {1}{2}"
                , _field
                , _operator
                , _value == null ? "" : " '" + _value + "'");
        }

    }
}
