using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// T est générique, mais il doit désigner un attribut personnalisé
    /// (dans la section where du prototype de la classe).
    /// </summary>
    public class AttributsEnumeration<T> where T : AttributPersonnalise
    {
        /// <summary>
        /// Format template shared by the constructor and Parse; {0} receives the name of the
        /// rejected type.
        /// </summary>
        private const string TypeIncorrect = "Le type fourni ({0}) n'est pas une énumération.";

        /// <summary>
        /// Un membre Hashtable pour liée les valeurs stockées dans 
        /// l'attribut personnalisé aux chaînes correspondantes.
        /// Un membre statique est utilisé pour ne pas réaliser le lien plus qu'une fois.
        /// </summary>
        private static Hashtable _stringValues = new Hashtable();

        /// <summary>
        /// Le type de l'énumération (Type.IsEnum).
        /// </summary>
        private Type _enumType;

        /// <summary>
        /// Le constructeur.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// Envoyé quand type n'est pas une énumération.
        /// </exception>
        /// <param name="enumType">A Type.EnumType.IsEnum</param>
        public AttributsEnumeration(Type enumType)
        {
            // If we got a non-Enum, we thrown an ArgumentException
            if (!enumType.IsEnum)
            {
                // Rejecting non-enum types here lets every instance method treat _enumType as an
                // enum, so GetFields and Enum.Parse on it are meaningful.
                throw new ArgumentException(
                    string.Format(TypeIncorrect, enumType.ToString()));
            }
            else
            {
                _enumType = enumType;
            }
        }

        /// <summary>
        /// Un getter pour le membre privé _enumType
        /// </summary>
        /// <value>Le membre privé _enumType</value>
        public Type EnumType
        {
            get { return _enumType; }
        }

        /// <summary>
        /// Méthode statique pour retourner la valeur de l'attribut personnalisé
        /// sous forme de chaîne et non plus d'un élément d'énumération.
        /// <br/>
        /// A utiliser pour le liage de données que l'on préfère conserver comme
        /// interface pour l'utilisateur indépendamment de l'interface, et par
        /// exemple si un jour il faut changer de langue en cours d'exécution.
        /// </summary>
        /// <param name="value">
        /// Un élement d'une énumération pour lequel on veut obtenir sa description 
        /// sous forme du type spécifié pour l'attribut personnalisé. Si l'élément 
        /// fourni n'a pas de description, null est retourné.
        /// </param>
        /// <returns>
        /// La description de l'élément fourni ou null si 
        /// il n'a pas d'attribut personnalisé.
        /// </returns>
        public static  string GetStringValue(System.Enum value)
        {
            // Stays null when the member carries no T attribute, which is the documented result
            // for a value without a description.
            string output = null;
            Type type = value.GetType();

            // Check first in our cached results...
            if (_stringValues.ContainsKey(value))
            {
                // The cache holds the attribute object itself, not its string, so Value is read
                // again on every hit.
                output = (_stringValues[value] as T).Value;
            }
            else
            // Look for our AttributPersonnalise attribute
            {
                // The field is looked up by the name ToString gives. A value matching no single
                // named member formats as a number or a comma list, and then no field matches that
                // name.
                FieldInfo fi = type.GetField(value.ToString());
                if (fi == null)
                    return output;
                T[] attrs =
                    fi.GetCustomAttributes(typeof(T),
                    false) as T[];
                // Inherited attributes are ignored (false), and when several T are declared on the
                // member only the first one is used.
                if (attrs.Length > 0)
                {
                    // We have a AttributPersonnalise attribute...
                    // we cache the value for future references...
                    _stringValues.Add(value, attrs[0]);
                    output = attrs[0].Value;
                }
            }
            return output;
        }

        /// <summary>
        /// Méthode statique pour récupérer les valeurs des attributs
        /// personnalisés.
        /// <br/>
        /// Déclarée ainsi, on peut l'appeler sans instancier
        /// d'AttributsEnumeration
        /// </summary>
        /// <param name="enumType">L'enumération type</param>
        /// <returns>Une collection des chaînes</returns>
        public static List<string> GetStringValues(Type enumType)
        {
            List<string> chaines = new List<string>();
            // Enum.GetNames sorts members by underlying value. Members without a description add a
            // null entry, so indexes stay aligned with the names.
            string[] noms = Enum.GetNames(enumType);
            foreach (string nom in noms)
            {
                chaines.Add(GetStringValue((System.Enum)Enum.Parse(enumType, nom)));
            }
            return chaines;
        }

        /// <summary>
        /// A utiliser pour retransformer l'élément fourni en élément
        /// d'énumération.
        /// </summary>
        /// <param name="type">L'enumération type</param>
        /// <param name="chaine">La chaîne a trouver. <br/>Sensible à la casse !</param>
        /// <returns>L'élément possédant l'attribut contenant la chaîne ou null</returns>
        /// <seealso cref="System.Enum"/>
        public static object Parse(Type type, string chaine)
        {
            // Defaults to a case-sensitive comparison.
            return Parse(type, chaine, false);
        }

        /// <summary>
        /// A utiliser pour retransformer l'élément fourni en élément
        /// d'énumération.
        /// </summary>
        /// <param name="type">L'enumération type</param>
        /// <param name="chaine">La chaîne a trouver</param>
        /// <param name="ignoreCase">Si la chaine doit prendre en compte la casse ou pas</param>
        /// <returns>L'élément possédant l'attribut contenant la chaîne ou null</returns>
        /// <seealso cref="System.Enum"/>
        public static object Parse(Type type, string chaine, bool ignoreCase)
        {
            object output = null;
            string valeurEnCours = null;

            // On test si on a passé un type enum...pourquoi ? Parce que cette
            // méthode peut être appelée sans instancier de AttributsEnumeration,
            // et elle peut être appelée sur n'importe quel type. Il faut donc ce
            // test.
            if (!type.IsEnum)
            {
                throw new ArgumentException(
                    string.Format(TypeIncorrect, type.ToString()));
            }

            // Allez, on boucle sur les " fields " de l'énumération
            foreach (FieldInfo fi in type.GetFields())
            {
                T[] attrs = fi.GetCustomAttributes(typeof(T), false) as T[];
                if (attrs.Length > 0)
                    valeurEnCours = attrs[0].Value;

                // string.Compare with ignoreCase compares using the current culture, not
                // ordinally.
                if (string.Compare(valeurEnCours, chaine, ignoreCase) == 0)
                {
                    // Now we have the type...we can use Enum.Parse
                    output = Enum.Parse(type, fi.Name);
                    break;
                }
            }
            // null when no description matches; callers test for null rather than catching an
            // exception.
            return output;
        }

        /// <summary>
        /// Vérification qu'une chaîne est présente dans l'énumération fournie.
        /// <br/>
        /// Ce stockage est en général utilisé pour afficher des chaînes dans les
        /// boites de listes avec le type de l'élément qui est utilisé comme données
        /// liées.
        /// </summary>
        /// <param name="enumType">L'enumération type</param>
        /// <param name="chaine">La chaîne à rechercher</param>
        /// <returns>true si la chaîne est présente</returns>
        /// <seealso cref="System.Enum"/>
        public static bool IsStringDefined(Type enumType, string chaine)
        {
            // Case-sensitive: true only when some member's description equals chaine exactly.
            return Parse(enumType, chaine) != null;
        }

        /// <summary>
        /// Vérification qu'une chaîne est présente dans l'énumération fournie.
        /// <br/>
        /// Ce stockage est en général utilisé pour afficher des chaînes dans les
        /// boites de listes avec le type de l'élément qui est utilisé comme données
        /// liées.
        /// </summary>
        /// <param name="enumType">L'enumération type</param>
        /// <param name="chaine">La chaîne à rechercher</param>
        /// <param name="ignoreCase">Si la chaine doit prendre en compte la casse ou pas</param>
        /// <returns>true si la chaîne est présente</returns>
        /// <seealso cref="System.Enum"/>
        public static bool IsStringDefined(Type enumType, string chaine, bool ignoreCase)
        {
            return Parse(enumType, chaine, ignoreCase) != null;
        }

        /// <summary>
        /// Tout d'abord, on cherche le nom de l'élément d'énumération
        /// correspondant à la valeur fournie. Ensuite, on cherche l'attribut
        /// de cet élément. Et on retourne sa valeur.
        /// </summary>
        /// <param name="value">Le nom de l'élément d'énumération</param>
        /// <returns>La chaîne correspondant à la valeur enum</returns>
        public string GetStringValue(string value)
        {
            System.Enum oEnum;
            string outputString = null;

            // Enum.Parse throws for null, empty or unknown names; every such failure becomes a
            // null result.
            try
            {
                // Enum.Parse also accepts numeric strings, so "2" resolves to the member whose
                // value is 2.
                oEnum = (System.Enum)Enum.Parse(this._enumType, value);
                // Le 'try catch' est fait dans le cas où l'utilisateur
                // saisit une valeur qui ne peut être parsée.
                outputString = GetStringValue(oEnum);
            }
            catch { }

            return outputString;
        }

        /// <summary>
        /// Fonction qui retourne la collection des valeurs sous forme 
        /// de tableau (array). A utiliser avec ObjectDataSource + ArrayList pour
        /// les classes statiques car on ne peut pas lier de hashtable. On peut
        /// binder des listes générique, par exemple, mais pas des hashtables...
        /// </summary>
        /// <returns>Le tableau des valeurs</returns>
        /// <seealso cref="System.Array"/>
        public System.Array GetStringValues()
        {
            // Members without a description are skipped, so the array can be shorter than the
            // member count; order follows GetFields.
            ArrayList values = new ArrayList();
            // Look for our string value associated with fields in this enum
            foreach (FieldInfo fi in _enumType.GetFields())
            {
                // Check for our custom attribute
                T[] attrs =
                    fi.GetCustomAttributes(typeof(T),
                    false) as T[];
                if (attrs.Length > 0)
                    values.Add(attrs[0].Value);
            }

            return values.ToArray();
        }

        /// <summary>
        /// Sert pour créer une liste prête à être bindée, soit une liste
        /// de clefs « associées » avec les valeurs.
        /// <br/>
        /// Peut-être utilisé pour les valeurs dynamiques de type enum mais qui ont
        /// un affichage particulier (on redéfinit un attribut personnalisé).
        /// </summary>
        /// <returns>La collection des éléments</returns>
        /// <seealso cref="System.Collections.ArrayList"/>
        public IList GetListValues()
        {
            // Keys are converted to the underlying integral type so a bound list gets plain
            // numbers: an int-based member with value 3 yields the key 3, not the enum value.
            Type underlyingType = Enum.GetUnderlyingType(this._enumType);
            // create the arraylist we'll return
            ArrayList values = new ArrayList();
            // look for our string value associated with fields in this enum

            foreach (FieldInfo fi in _enumType.GetFields())
            {
                // check for our custom attribute
                T[] attrs =
                    fi.GetCustomAttributes(typeof(T),false)
                    as T[];
                // Each entry pairs that number (Key) with the description (Value); undescribed
                // members are left out.
                if (attrs.Length > 0)
                    values.Add(new DictionaryEntry(Convert.ChangeType(Enum.Parse(this._enumType, fi.Name),underlyingType), attrs[0].Value));
            }

            return values;
        }

        /// <summary>
        /// Vérification que l'instance possède la chaîne fournie.
        /// <br/>
        /// Ce stockage est en général utilisé pour afficher des chaînes dans les
        /// boites de listes avec le type de l'élément qui est utilisé comme données
        /// liées.
        /// <br/>
        /// Implémentation pour les objets déjà instanciés.
        /// </summary>
        /// <param name="chaine">La chaîne à rechercher</param>
        /// <returns>true si la chaîne est présente</returns>
        /// <seealso cref="System.Enum"/>
        public bool IsStringDefined(string chaine)
        {
            // Case-sensitive variant over the enum type given to the constructor.
            return Parse(_enumType, chaine) != null;
        }

        /// <summary>
        /// Vérification que l'instance possède la chaîne fournie.
        /// <br/>
        /// Ce stockage est en général utilisé pour afficher des chaînes dans les
        /// boites de listes avec le type de l'élément qui est utilisé comme données
        /// liées.
        /// <br/>
        /// Implémentation pour les objets déjà instanciés.
        /// </summary>
        /// <param name="chaine">La chaîne à rechercher</param>
        /// <param name="ignoreCase">Si la chaine doit prendre en compte la casse ou pas</param>
        /// <returns>true si la chaîne est présente</returns>
        /// <seealso cref="System.Enum"/>
        public bool IsStringDefined(string chaine, bool ignoreCase)
        {
            return Parse(this._enumType, chaine, ignoreCase) != null;
        }
    } 
}
