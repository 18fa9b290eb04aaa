/*
 * Interprets one stored index value of a document by the type of its field, Champ.IdTypeChamp,
 * which picks the base-class column that holds it. The overridden getters turn a missing number,
 * choice or date into long.MinValue or DateTime.MinValue. IsNullOrEmpty, ValeurAsString and
 * ValeurAsObject read through these getters, so they see those sentinels rather than null. Text
 * conversion runs both ways for each type, and a search operator is derived from the type when
 * none is set. Members that switch on the type read Champ, which loads the field on first use and
 * must resolve to an object.
 */
using System;
using Ralbenex.GED.Metier.Utils;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using System.Xml.Serialization;

namespace Ralbenex.GED.Metier
{
    [Serializable]
    public class DocIndex : DocIndex_base, IComparable<DocIndex>
    {
        /// <summary>
        /// Null means no explicit operator. The setter also stores an empty string as null, so the
        /// getter then falls back to the type-based default.
        /// </summary>
        private string _operateurDeRecherche = null;
        public string OperateurDeRecherche
        {
            get
            {
                // With no operator set, text and long-text fields default to LIKE and every other
                // type, including an unknown one, to equality; an explicit operator is returned
                // unchanged.
                if (_operateurDeRecherche == null || _operateurDeRecherche == string.Empty)
                {
                    if (Champ.IdTypeChamp == (int)TypeChamp.TEXTE ||     // TEXTE
                        Champ.IdTypeChamp == (int)TypeChamp.TEXTELONG)   // LONG
                        return "LIKE";
                    else
                        return "=";
                }
                else
                    return _operateurDeRecherche;
            }
            set
            {
                if (value == null || value == string.Empty)
                    _operateurDeRecherche = null;
                else
                    _operateurDeRecherche = value;
            }
        }

        /// <summary>
        /// Forwards both ways to the linked field, so setting it changes the loaded Champ object
        /// rather than any column of this index.
        /// </summary>
        [Obsolete("Utiliser Champ.NomColStockageDb")]
        public string NomColStockageDb
        {
            get 
            {
                return Champ.NomColStockageDb;
            }
            set 
            {
                Champ.NomColStockageDb = value;
            }
        }

        /// <summary>
        /// Never returns null: a missing choice reads as long.MinValue, the sentinel that
        /// IsNullOrEmpty, ValeurAsString and ValeurAsObject treat as empty. The setter still stores
        /// null as given.
        /// </summary>
        public override long? IdChoix
        {
            get
            {
                if (!base.IdChoix.HasValue)
                    return long.MinValue;
                return base.IdChoix;
            }
            set
            {
                base.IdChoix = value;
            }
        }

        /// <summary>
        /// Same sentinel rule as IdChoix: an unset number reads as long.MinValue, so callers cannot
        /// tell a stored long.MinValue from a null.
        /// </summary>
        public override long? ValeurEntier
        {
            get
            {
                if (!base.ValeurEntier.HasValue)
                    return long.MinValue;
                else
                    return base.ValeurEntier.Value;
            }
            set
            {
                base.ValeurEntier = value;
            }
        }

        /// <summary>
        /// A null date reads as DateTime.MinValue, which the other members treat as empty. The
        /// setter keeps any time of day, so a stored value can differ from what this getter
        /// returns.
        /// </summary>
        public override DateTime? ValeurDate
        {
            get
            {
                // On supprime l'heure de l'info
                if (!base.ValeurDate.HasValue)
                    return DateTime.MinValue.Date;
                else    
                    return base.ValeurDate.Value.Date;
            }
            set
            {
                base.ValeurDate = value;
            }
        }

        /// <summary>
        /// Decides emptiness by field type using the sentinels above. A yes/no value is empty only
        /// when null, so false counts as filled, and an unknown field type is never empty.
        /// </summary>
        public bool IsNullOrEmpty
        {
            get
            {
                switch (Champ.IdTypeChamp)
                {
                    case (int)TypeChamp.TEXTE:
                        return (string.IsNullOrEmpty(this.ValeurTexte));
                    case (int)TypeChamp.TEXTELONG:
                        return (string.IsNullOrEmpty(this.ValeurTexteLong));
                    case (int)TypeChamp.DATE:
                        // The overridden getter never returns null, so an unset date is caught
                        // here by the DateTime.MinValue comparison.
                        return (ValeurDate == null || ValeurDate == DateTime.MinValue);
                    case (int)TypeChamp.NOMBRE:
                        return (ValeurEntier == null || ValeurEntier == long.MinValue);
                    case (int)TypeChamp.BOOLEEN:
                        return !this.ValeurBool.HasValue;
                    case (int)TypeChamp.SELECTIONLISTE:
                        return (IdChoix == null || IdChoix == long.MinValue);
                    case (int)TypeChamp.UID:
                        return (ValeurGuid == null || ValeurGuid == Guid.Empty);
                }
                return false;
            }
        }

        public string ValeurAsString
        {
            get
            {
                switch (Champ.IdTypeChamp)
                {
                    case (int)TypeChamp.TEXTE:
                        return this.ValeurTexte;
                    case (int)TypeChamp.TEXTELONG:
                        return this.ValeurTexteLong;
                    // Date text comes from ToShortDateString and is parsed back by
                    // Convert.ToDateTime in the setter, so both follow the current culture and
                    // round-trip only within one culture.
                    case (int)TypeChamp.DATE:
                        if (ValeurDate == null || ValeurDate == DateTime.MinValue)
                            return string.Empty;
                        else
                            return ValeurDate.Value.ToShortDateString();
                    case (int)TypeChamp.NOMBRE:
                        // The sentinel long.MinValue gives an empty string, so an unset number and
                        // a cleared one print alike.
                        if (ValeurEntier.HasValue && ValeurEntier.Value > long.MinValue)
                            return ValeurEntier.ToString();
                        else
                            return string.Empty;
                    case (int)TypeChamp.BOOLEEN:
                        // A null yes/no prints "non", the same as false, so reading the text and
                        // writing it back turns null into false.
                        return (ValeurBool.HasValue && ValeurBool.Value) ? "oui" : "non";
                    case (int)TypeChamp.SELECTIONLISTE:
                        return (IdChoix == long.MinValue) ? string.Empty : IdChoix.ToString();
                    case (int)TypeChamp.UID:
                        return ((ValeurGuid == null || ValeurGuid == Guid.Empty) ? string.Empty : ValeurGuid.Value.ToString());
                }
                // An unknown field type falls back to the short text column, matching the setter's
                // default case.
                return this.ValeurTexte;
            }
            // The date, number, yes/no and choice branches read value.Length first, so value must
            // not be null for those types. For them an empty string stores the same sentinel the
            // getter prints as empty. Unparsable text makes Convert throw FormatException and
            // leaves the value unchanged.
            set
            {
                switch (Champ.IdTypeChamp)
                {
                    case (int)TypeChamp.TEXTE:
                        this.ValeurTexte = value;
                        break;
                    case (int)TypeChamp.TEXTELONG:
                        this.ValeurTexteLong = value;
                        break;
                    case (int)TypeChamp.DATE:
                        if (value.Length == 0)
                            ValeurDate = DateTime.MinValue;
                        else ValeurDate = Convert.ToDateTime(value);
                        break;
                    case (int)TypeChamp.NOMBRE:
                        if (value.Length == 0)
                            ValeurEntier = long.MinValue;
                        else
                            ValeurEntier = Convert.ToInt64(value);
                        break;
                    // "oui" gives true and "non" gives false without calling Convert. Any other
                    // text goes to Convert.ToBoolean, which accepts "True" or "False" in any
                    // letter case, so "true" and "TRUE" also store true.
                    case (int)TypeChamp.BOOLEEN:
                        if (value.Length == 0)
                            ValeurBool = false;
                        else
                            ValeurBool = value == "oui" || (value != "non" && Convert.ToBoolean(value));
                        break;
                    case (int)TypeChamp.SELECTIONLISTE:
                        if (value.Length == 0)
                            IdChoix = long.MinValue;
                        else
                            IdChoix = Convert.ToInt64(value);
                        break;
                    case (int)TypeChamp.UID:
                        Guid unevaleurUid;
                        // Text that ConvertUtils.IsGuid rejects stores Guid.Empty instead of
                        // throwing, and ValeurAsString prints Guid.Empty as empty.
                        if (ConvertUtils.IsGuid(value, out unevaleurUid))
                            ValeurGuid = unevaleurUid;
                        else
                            ValeurGuid = Guid.Empty;
                        break;
                    default:
                        this.ValeurTexte = value;
                        break;

                }
            }
        }

        /// <summary>
        /// Left out of XmlSerializer and SOAP output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public object ValeurAsObject
        {
            get
            {

                // Values come through the overridden getters, so an unset date, number or choice
                // is boxed as DateTime.MinValue or long.MinValue rather than null. Yes/no and
                // identifier values can still be null, and an unknown type gives null.
                switch (Champ.IdTypeChamp)
                {
                    case (int)TypeChamp.TEXTE:
                        return this.ValeurTexte;
                    case (int)TypeChamp.TEXTELONG:
                        return this.ValeurTexteLong;
                    case (int)TypeChamp.DATE:
                        return this.ValeurDate;
                    case (int)TypeChamp.NOMBRE:
                        return this.ValeurEntier;
                    case (int)TypeChamp.BOOLEEN:
                        return this.ValeurBool;
                    case (int)TypeChamp.SELECTIONLISTE:
                        return this.IdChoix;
                    case (int)TypeChamp.UID:
                        return this.ValeurGuid;
                }
                return null;
            }
            // Casts expect the exact boxed type: a choice as a boxed long, and a date, yes/no or
            // identifier as non-null; any other type throws InvalidCastException. A number goes
            // through Convert.ToInt64, so the boxed long the getter returns is taken back as well
            // as a boxed int.
            set
            {
                // An unknown field type is ignored: nothing is stored and no change is notified.
                switch (Champ.IdTypeChamp)
                {
                    case (int)TypeChamp.TEXTE:
                        this.ValeurTexte = (string)value;
                        break;
                    case (int)TypeChamp.TEXTELONG:
                        this.ValeurTexteLong = (string)value;
                        break;
                    case (int)TypeChamp.DATE:
                        this.ValeurDate = (DateTime)value;
                        break;
                    case (int)TypeChamp.NOMBRE:
                        this.ValeurEntier = Convert.ToInt64(value);
                        break;
                    case (int)TypeChamp.BOOLEEN:
                        this.ValeurBool = (bool)value;
                        break;
                    case (int)TypeChamp.SELECTIONLISTE:
                        this.IdChoix = (long)value;
                        break;
                    case (int)TypeChamp.UID:
                        this.ValeurGuid = (Guid)value;
                        break;
                }
            }
        }

        public override string ToString()
        {
            // A choice field shows the loaded choice's Nom rather than the id that ValeurAsString
            // would give. A null ValeurAsString, as from an unset text field, becomes an empty
            // string.
            if (Champ.IdTypeChamp == (int)TypeChamp.SELECTIONLISTE)
                return ((Choix == null) ? string.Empty : this.Choix.Nom);
            else
                return (ValeurAsString == null ? string.Empty : this.ValeurAsString);
        }

        /// <summary>
        /// Linear scan that returns the first index whose IdChamp matches, or null when none does;
        /// the array and its elements must not be null.
        /// </summary>
        public static DocIndex GetIndexByIdChamp(DocIndex[] indexArray, long idChamp)
        {
            foreach (DocIndex idx in indexArray)
            {
                if (idx.IdChamp == idChamp)
                    return idx;
            }
            return null;
        }

        #region IComparable<DocIndex> Membres

        /// <summary>
        /// Orders by text form, so numbers and dates sort as strings (for example "10" before "9").
        /// A null other sorts first; a null ValeurAsString sorts before any text.
        /// </summary>
        public int CompareTo(DocIndex other)
        {
            if (other == null)
                return 1;
            else
                return string.Compare(ValeurAsString, other.ValeurAsString);
        }

        #endregion

        public static RalbenexList<DocIndex> LoadWhereCodeChamp(string codeChamp)
        {
            string query = "SELECT DOC_INDEX.* FROM DOC_INDEX INNER JOIN CHAMP ON DOC_INDEX.ID_CHAMP = CHAMP.ID_CHAMP WHERE CHAMP.CODE = @codeChamp";
            return DataManager.LoadCollection<DocIndex>(query, false, new string[] { "@codeChamp" }, new object[] { codeChamp }, null);
        }
    }
}
