using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using ZalsaRen.Common.Suivi;
using ZalsaRen.Common.Validation;


namespace ZalsaRen.Common
{
	/// <summary>
	/// All attribute readers below find a value's field by its name, so a value with no matching
	/// field takes each method's fallback instead of reading an attribute.
	/// </summary>
	public static class EnumTools
	{
		public static string GetDescription(this Enum value)
		{
			return GetDescriptionOfEnum(value);
		}
		///     <summary>
		///         Fonction d'extension qui permet de récupérer la valeur du libellé XML pour une valeur d'énumération.
		///     </summary>
		///     <param name="value">La valeur de l'énumération.</param>
		///     <returns>
		///         Retourne la valeur XML de l'énumération, sinon la valeur passée en paramètre.
		///     </returns>
		///     <remarks>
		///         Le nom de l'attribut à utiliser est : XmlEnumAttribute
		///     </remarks>
		public static string GetXmlLibelle(this Enum value)
		{
			return GetXmlValue(value);
		}
		///     <summary>
		///         Fonction d'extension qui permet de récupérer la valeur du groupe pour une valeur d'énumération.
		///     </summary>
		///     <param name="value">La valeur de l'énumération.</param>
		///     <returns>
		///         Retourne la valeur du groupe de l'énumération, sinon la valeur passée en paramètre.
		///     </returns>
		///     <remarks>
		///         Le nom de l'attribut à utiliser est : GroupeAttribute
		///     </remarks>
		public static string GetGroupeLibelle(this Enum value)
		{
			return GetGroupeValue(value);
		}
		///     <summary>
		///         Fonction d'extension qui permet de récupérer la valeur de l'index de l'icône pour une valeur d'énumération.
		///     </summary>
		///     <param name="value">La valeur de l'énumération.</param>
		///     <returns>
		///         Retourne la valeur de l'index de l'icône de l'énumération, sinon la valeur passée en paramètre.
		///     </returns>
		///     <remarks>
		///         Le nom de l'attribut à utiliser est : IconIndexAttribute
		///     </remarks>
		public static int GetIconIndex(this Enum value)
		{
			return GetIconIndexOfEnum(value);
		}

		///     <summary>
		///         Fonction d'extension qui permet de récupérer la valeur du libellé pour une valeur d'énumération.
		///     </summary>
		///     <param name="value">La valeur de l'énumération.</param>
		///     <returns>
		///         Retourne la valeur du libellé de l'énumération, sinon la valeur passée en paramètre.
		///     </returns>
		///     <remarks>
		///         Le nom de l'attribut à utiliser est : Libelle
		///     </remarks>
		public static string GetLibelle(this Enum value)
		{
			return GetLibelleValue(value);
		}

		///     <summary>
		///         Récupère la valeur du groupe de l'attribut portant le nom : GroupeAttribute.
		///     </summary>
		public static string GetGroupeValue(Enum value)
		{
			// ToString of an undefined value gives a number or a flags list such as "3" or "A, B",
			// which names no field, so GetField returns null.
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// If the value has not been defined, return an empty string.
			if (fi == null)
				return string.Empty;
				
			GroupeAttribute[] attributes = (GroupeAttribute[]) fi.GetCustomAttributes(typeof (GroupeAttribute), false);

			// A defined member without the attribute returns its own name, and only an undefined
			// value returns an empty string.
			return attributes.Length > 0 ? attributes[0].Groupe : value.ToString();
		}

		///     <summary>
		///         Récupère la valeur du libellé de l'attribut portant le nom : Libelle.
		///     </summary>
		public static string GetLibelleValue(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// If the value has not been defined, return an empty string.
			if (fi == null)
				return string.Empty;

			LibelleAttribute[] attributes = (LibelleAttribute[]) fi.GetCustomAttributes(typeof (LibelleAttribute), false);

			return attributes.Length > 0 ? attributes[0].Libelle : value.ToString();
		}

		///     <summary>
		///         Récupère la valeur d'une colonne de suivi de l'attribut portant le nom : ColonneSuiviAttribute.
		///     </summary>
		public static ColonneSuiviType GetColonneSuiviValue(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// If the value has not been defined, return DateCreation.
			if (fi == null)
				return ColonneSuiviType.DateCreation;

			ColonneSuiviAttribute[] attributes = (ColonneSuiviAttribute[]) fi.GetCustomAttributes(typeof (ColonneSuiviAttribute), false);

			// An undefined value gives DateCreation, while a defined member without the attribute
			// gives Vide.
			return attributes.Length > 0 ? attributes[0].ColonneSuivi : ColonneSuiviType.Vide;
		}

		///     <summary>
		///         Permet de récupérer la liste triée sous forme de paire (clé,valeur) des valeurs d'une énumération.
		///     </summary>
		public static List<KeyValuePair<string, object>> GetList(Type enumType)
		{
			var retour = new List<KeyValuePair<string, object>>();
			// The static fields are the enum members; the instance field holding the underlying
			// value fails the IsStatic test.
			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (field.IsStatic)
				{
					// The argument is ignored for static fields, and the result is the boxed enum
					// value rather than a bare number.
					object valeurNumeral = field.GetValue(enumType);


					object[] attribs = field.GetCustomAttributes(typeof (DescriptionAttribute), true);
					if (attribs.Length > 0)
					{
						string nomAffichage = ((DescriptionAttribute) attribs[0]).Description;
						retour.Add(new KeyValuePair<string, object>(nomAffichage, valeurNumeral));
					}
					else
					{
						string nomAffichage = field.Name;
						// Without a Description, underscores become spaces, so a member named
						// Non_Defini is listed as "Non Defini".
						nomAffichage = nomAffichage.Replace("_", " ");

						retour.Add(new KeyValuePair<string, object>(nomAffichage, valeurNumeral));
					}
				}
			}

			return retour;
		}

		///     <summary>
		///         Récupère la valeur du libellé en XML de l'attribut portant le nom : XmlEnumAttribute.
		///     </summary>
		public static string GetXmlValue(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// If the value has not been defined, return an empty string.
			if (fi == null)
				return string.Empty;

			XmlEnumAttribute[] attributes = (XmlEnumAttribute[]) fi.GetCustomAttributes(typeof (XmlEnumAttribute), false);

			return attributes.Length > 0 ? attributes[0].Name : value.ToString();
		}

		///     <summary>
		///         Récupère la valeur du libellé de l'attribut portant le nom : DescriptionAttribute.
		///     </summary>
		public static string GetDescriptionOfEnum(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// If the value has not been defined, return an empty string.
			if (fi == null)
				return string.Empty;

			DescriptionAttribute[] attributes = (DescriptionAttribute[]) fi.GetCustomAttributes(typeof (DescriptionAttribute), false);

			return attributes.Length > 0 ? attributes[0].Description : value.ToString();
		}

		///     <summary>
		///         Récupère la valeur du libellé de l'attribut portant le nom : DescriptionAttribute pour l'énumération
		///         spécifiée.
		///     </summary>
		public static string GetDescriptionOfEnum(Type enumType, Enum value)
		{
			FieldInfo fi = enumType.GetField(value.ToString());

			// If the value has not been defined, return an empty string.
			if (fi == null)
				return string.Empty;

			DescriptionAttribute[] attributes = (DescriptionAttribute[]) fi.GetCustomAttributes(typeof (DescriptionAttribute), false);

			return attributes.Length > 0 ? attributes[0].Description : value.ToString();
		}

		///     <summary>
		///         Permet de récupérer la valeur de l'énumération qui correspond à un libellé spécifique de type : DescriptionAttribute
		///     </summary>
		public static int GetEnumFromDescription(Type enumType, string source)
		{
			if (source == null)
				return 0;

			// Both sides are lowered with the current culture. The first match in field order
			// wins. A null source and a miss both return 0, which cannot be told apart from a
			// member whose value is 0.
			source = source.ToLower();

			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (field.IsStatic)
				{
					// Unboxing to int needs an int underlying type; any other type throws
					// InvalidCastException here, before the description is compared.
					var valeurNumeral = (int) field.GetValue(enumType);

					object[] attribs = field.GetCustomAttributes(typeof (DescriptionAttribute), true);
					if (attribs != null && attribs.Length > 0)
					{
						string nomAffichage = ((DescriptionAttribute) attribs[0]).Description;
						nomAffichage = nomAffichage.ToLower();
						if (nomAffichage == source)
						{
							return valeurNumeral;
						}
						continue;
					}
				}
			}

			return 0;
		}

		///     <summary>
		///         Permet de récupérer la valeur de l'énumération qui correspond à un libellé spécifique de type : DescriptionAttribute
		///     </summary>
		public static object GetObjectEnumFromDescription(Type enumType, string source)
		{
			// A hit returns a boxed value of enumType, but a null source or a miss returns a boxed
			// int 0.
			if (source == null)
				return 0;

			source = source.ToLower();

			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (field.IsStatic)
				{
					object valeurNumeral = field.GetValue(enumType);

					object[] attribs = field.GetCustomAttributes(typeof (DescriptionAttribute), true);
					if (attribs != null && attribs.Length > 0)
					{
						string nomAffichage = ((DescriptionAttribute) attribs[0]).Description;
						nomAffichage = nomAffichage.ToLower();
						if (nomAffichage == source)
						{
							return valeurNumeral;
						}
						continue;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Permet de récupérer la valeur de l'énumération qui correspond à un libellé spécifique de type : XmlEnumAttribute
		/// </summary>
		public static int GetEnumFromXml(Type enumType, string source)
		{
			if (source == null)
				return 0;

			// Only members carrying XmlEnumAttribute can match, and the comparison ignores case; a
			// member's own name is never tried.
			source = source.ToLower();

			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (field.IsStatic)
				{
					var valeurNumeral = (int)field.GetValue(enumType);

					object[] attribs = field.GetCustomAttributes(typeof(XmlEnumAttribute), true);
					if (attribs != null && attribs.Length > 0)
					{
						string nomAffichage = ((XmlEnumAttribute)attribs[0]).Name;
						nomAffichage = nomAffichage.ToLower();
						if (nomAffichage == source)
						{
							return valeurNumeral;
						}
						continue;
					}
				}
			}

			return 0;
		}

		///     <summary>
		///         Permet de récupérer l'index de l'icône d'un élément spécifique d'une énumération de type : IconIndexAttribute.
		///     </summary>
		public static int GetIconIndexOfEnum(Type enumType, int value)
		{
			// The lookup is by number, so among members sharing a value the first one with an
			// IconIndex wins. 28 is returned when none matches.
			FieldInfo[] fields = enumType.GetFields();

			foreach (FieldInfo field in fields)
			{
				if (field.IsStatic)
				{
					var valeurNumeral = (int) field.GetValue(enumType);

					if (valeurNumeral == value)
					{
						object[] attribs = field.GetCustomAttributes(typeof (IconIndexAttribute), true);
						if (attribs != null && attribs.Length > 0)
						{
							return ((IconIndexAttribute) attribs[0]).IconIndex;
						}
					}
				}
			}
			return 28;
		}

		///     <summary>
		///         Permet de récupérer l'index de l'icône de la valeur courrante d'une énumération de type : IconIndexAttribute.
		///     </summary>
		public static int GetIconIndexOfEnum(Enum value)
		{
			// An undefined value and a member without the attribute both fall back to 28, as in
			// the Type overload.
			FieldInfo fi = value.GetType().GetField(value.ToString());

			// Si l'énumération n'est pas défini alors on retourne 28.
			if (fi == null)
				return 28;

			var attributes = (IconIndexAttribute[]) fi.GetCustomAttributes(typeof (IconIndexAttribute), false);

			return attributes.Length > 0 ? attributes[0].IconIndex : 28;
		}

		///     <summary>
		///         Récupère la valeur numérique d'une valeur énumérique en string.
		///     </summary>
		/// <param name="enumType">Type de l'énumération</param>
		/// <param name="value">Valeur de l'énumération à récupérer (nom)</param>
		public static int TryParse(Type enumType, string value)
		{
			if (enumType == null)
				return default(int);
			if (!enumType.IsEnum)
				return default(int);
			if (value == null)
				return default(int);

			// The value is trimmed and matched against member names ignoring case. A numeric
			// string such as "2" matches nothing, and every failure returns 0.
			value = value.Trim();

			if (value.Length == 0)
				return default(int);

			FieldInfo[] fields = enumType.GetFields();
			foreach (FieldInfo field in fields)
				if (field.IsStatic)
					if (value.Equals(field.Name, StringComparison.InvariantCultureIgnoreCase))
						return (int) field.GetValue(enumType);

			return default(int);
		}

		public static T GetCorrespondingEnumFromDescription<T>(string enumDescription)
		{
			// A null argument throws here. Three passes run over the GetList labels, each taking
			// the first hit in field order: exact match, then prefix, then substring. For example
			// "fact" misses "Facture" in the first pass but finds it in the second. An empty
			// argument matches the first label by prefix.
			enumDescription = enumDescription.ToLower();
			IEnumerable<KeyValuePair<string, object>> enums = GetList(typeof(T)).Where(kvp => kvp.Key.ToLower() == enumDescription);
			//S'il y a au moins un enum avec le meme nom que la categorie de l'image on le retourne
			if (enums.Any()) 
				return (T) enums.First().Value;
			//Sinon, on regarde dans les entrées d'enum une qui commence par le type d'image du dictionnaire
			enums = GetList(typeof(T)).Where(kvp => kvp.Key.ToLower().StartsWith(enumDescription));
			if (enums.Any())
				return (T)enums.First().Value;
			//et sinon dans les descriptions d'enum, une qui contient le type d'image du dictionnaire
			enums = GetList(typeof(T)).Where(kvp => kvp.Key.ToLower().Contains(enumDescription));
			// If no pass matches, default(T) is returned, which is the member valued 0 if one
			// exists.
			return enums.Any() ? (T) enums.First().Value : default(T);

		}

	}

	///     <summary>
	///         Attribut qui permet de définir un index d'icône à utiliser dans l'utilisation des énumérations.
	///     </summary>
	public class IconIndexAttribute : Attribute
	{
		private int iconIndex = 0;

		/// <summary>
		/// Le constructeur de l'attribut.
		/// </summary>
		/// <param name="iconindex">L'index de l'icône de l'énumération.</param>
		public IconIndexAttribute(int iconindex)
		{
			iconIndex = iconindex;
		}

		/// <summary>
		/// Permet d'accéder à la valeur de l'index de l'icône à utliser.
		/// </summary> 
		public int IconIndex
		{
			get { return iconIndex; }
			set { iconIndex = value; }
		}
	}
}
