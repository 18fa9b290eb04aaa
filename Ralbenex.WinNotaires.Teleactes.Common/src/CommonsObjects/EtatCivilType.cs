/*
 * Holds one person's civil-status record (civility, surname, birth date and place, first names)
 * and maps it to XML attributes and elements, to the "client" table columns, and to validators
 * grouped by ruleset. Most setters compare before assigning and raise PropertyChanged only on a
 * real change, and NotifyPropertyChanged is the one place that raises it. The birth date is kept
 * as slash text ("dd/MM/yyyy", "MM/yyyy" or "yyyy"), and the ForSerialisation and
 * FromSerialisation pair converts it to and from hyphenated text on the XML path. The country
 * setter and the commune getter apply birth-place rules as values change or are read. The
 * SelfValidation methods run the RG and CT1 checks for their rulesets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

using ZalsaRen.Common;
using ZalsaRen.Common.Adresse.SI;
using ZalsaRen.Common.CollectionEditors;
using ZalsaRen.Common.Data;
using ZalsaRen.Common.ObjectExtended;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
	/// <summary>
	/// Description résumée de Personne.
	/// </summary>
	[Serializable()]
	[XmlTypeAttribute(TypeName = "Etat_Civil_Type")]
	[DataMapTable("client")]
    [HasSelfValidation]
	public class EtatCivilType : ZalsaRen.Common.ComparableType<EtatCivilType>, INotifyPropertyChanged, ICloneable
	{
		#region Propriétés

        private string _id = string.Empty;

		/// <summary>
		/// Key column "clinum". It is kept out of XML and ignored by Equals, IsEmpty and
		/// CopyFromOS5, and its setter raises no PropertyChanged, so bound views are not told when
		/// it changes.
		/// </summary>
		[DataMapNum("clinum")]
		[XmlIgnore]
		public string ID 
		{
			get 
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Starts at enum value 0, which none of the domain validators that follow accept, since
		/// they list only values 1 to 3. A new instance therefore fails civility validation in
		/// those rulesets until a civility is set, and IsEmpty and CopyFromOS5 treat 0 as not
		/// filled.
		/// </summary>
		private Enum_Civilite _Civilite = ((Enum_Civilite)0);
		/// <summary>
		/// The three validators are identical except for the ruleset name, and each rejects any
		/// value other than 1, 2 or 3.
		/// </summary>
		[DomainValidator(new object[]{(Enum_Civilite)(1),(Enum_Civilite)(2),(Enum_Civilite)(3)},MessageTemplate = "Seule une valeur parmi Madame, Mademoiselle ou Monsieur est autorisée.", Ruleset="Ruleset2007" )]
		[DomainValidator(new object[]{(Enum_Civilite)(1),(Enum_Civilite)(2),(Enum_Civilite)(3)},MessageTemplate = "Seule une valeur parmi Madame, Mademoiselle ou Monsieur est autorisée.", Ruleset="Ruleset2008" )]
		[DomainValidator(new object[]{(Enum_Civilite)(1),(Enum_Civilite)(2),(Enum_Civilite)(3)},MessageTemplate = "Seule une valeur parmi Madame, Mademoiselle ou Monsieur est autorisée.", Ruleset="http://schemas.quavodex.fr/acte-vente-2007" )]
		[XmlAttributeAttribute(AttributeName = "civilite", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Enum_Civilite Civilite 
		{
			get 
			{
				return _Civilite;
			}
			set
			{
				// Assigning the current value again raises no event; an unchanged value leaves the
				// field and the listeners alone.
				if(_Civilite!=value)
				{
					_Civilite = value;
					NotifyPropertyChanged("Civilite");
				}
			}
		}
		
		private string _Nom = string.Empty;
		/// <summary>
		/// Length must be 1 to 60 in the three year rulesets, so an empty name fails there. Of the
		/// schema rulesets, only the 2007 one also checks length. In the NotConsecutiveChars
		/// validators, the first string lists punctuation and the array holds the character pattern
		/// plus a second pattern that requires at least one letter, widened to digits and accented
		/// letters for Ruleset2009. Each character pattern allows one optional leading space, then
		/// at least one allowed character, then allowed characters or spaces, and is anchored at
		/// both ends.
		/// </summary>
		[StringLengthValidator(1,60, Ruleset="Ruleset2007")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2007")]
		[StringLengthValidator(1,60, Ruleset="Ruleset2008")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2008")]
		[StringLengthValidator(1,60, Ruleset="Ruleset2009")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2009")]
		[NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthValidator(1,60, Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2009", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€")]
		[XmlAttributeAttribute(AttributeName = "nom", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		[DataMapField("clinom")]
		public string Nom 
		{
			get 
			{
				return _Nom;
			}
			set
			{
				// No trimming or case change is applied: the value is stored exactly as given,
				// null included, and GetHashCode copes with a null name.
				if(_Nom!=value)
				{
					_Nom = value;
					NotifyPropertyChanged("Nom");
				}
			}
		}

		/// <summary>
		/// Holds the date as slash text with unknown parts left out: "15/03/1975", "03/1975" or
		/// "1975". It is not written to XML directly; Date_naissance_ForSerializer_Only carries it
		/// under the "date-naissance" attribute.
		/// </summary>
		private string _Date_naissance = string.Empty;
		[XmlIgnore]
		[DateNaissanceValidator(Ruleset = "Ruleset2007")]
		[DateNaissanceValidator(Ruleset = "Ruleset2008")]
		[DisableHierarchicalValidation("RulesetV1Representant")]
		[DateNaissanceValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[DataMapField("clidaten")]
		public string Date_naissance 
		{
			get 
			{
				return _Date_naissance;
			}
			set
			{
                if (_Date_naissance != value)
                {
                    _Date_naissance = value;
                    NotifyPropertyChanged("Date_naissance");
                }
			}
		}

		/// <summary>
		/// Parses the text with DateTime.TryParse under the current culture and returns
		/// default(DateTime) when parsing fails, which is what DateNaissanceRenseignee tests for.
		/// Partial forms such as "03/1975" or "1975" yield whatever that parser makes of them.
		/// </summary>
		public DateTime DateDeNaissance
		{
			get
			{
				DateTime tmpDate;
				if (DateTime.TryParse(Date_naissance, out tmpDate))
					return tmpDate ;
				else
					return default(DateTime);
			}
		}
		
		/// <summary>
		/// Normalises typed birth-date text without throwing. Digits without a slash are cut by
		/// length and returned at once, unchecked: "031975" gives "03/1975" and "15031975" gives
		/// "15/03/1975". Any other text is split on '/' into up to three parts, which are rebuilt
		/// into a full date for DateTime.TryParse under the current culture, so day-first order is
		/// assumed. When parsing fails, date stays default(DateTime) and the input comes back
		/// unchanged. The same happens with four or more parts, or when anything throws, as a null
		/// argument does.
		/// </summary>
		public static string DateNaissanceTryToFormat(string valueToFormat)
		{
			try
			{
				if (!valueToFormat.Contains("/"))
				{
					if (valueToFormat.Length == 6)
					{
						return valueToFormat.Substring(0, 2) + "/" + valueToFormat.Substring(2, 4); 
					}
					else if (valueToFormat.Length == 8)
					{
						return valueToFormat.Substring(0, 2) + "/" + valueToFormat.Substring(2, 2) + "/" + valueToFormat.Substring(4, 4); 
					}
				}

				string[] dateValues = valueToFormat.Split('/');

				if (dateValues.Length == 0 || dateValues.Length > 3)
					return valueToFormat;

				DateTime date;

				switch (dateValues.Length)
				{
					// Year only: "1975" is parsed as "01/01/1975" and comes back as "1975", while
					// "19x5" fails and is returned unchanged.
					case 1:
						DateTime.TryParse("01/01/" + dateValues[0].Trim(), out date);
						if (date != default(DateTime))
							return date.ToString("yyyy");
						break;

					// Month and year: "3/1975" becomes "01/3/1975", which, read day first, is
					// returned as "03/1975" with the month padded.
					case 2:
						DateTime.TryParse("01/" + dateValues[0].Trim() + "/" + dateValues[1].Trim(), out date);
						if (date != default(DateTime))
							return date.ToString("MM/yyyy");
						break;

					// Full date: the parts of " 5 / 3 / 1975" are trimmed into "5/3/1975", which
					// is returned as "05/03/1975".
					case 3:
						DateTime.TryParse(dateValues[0].Trim() + "/" + dateValues[1].Trim() + "/" + dateValues[2].Trim(), out date);
						if (date != default(DateTime))
							return date.ToString("dd/MM/yyyy");
						break;
				}
			}
			catch
			{
				return valueToFormat;
			}
			return valueToFormat;
		}

		/// <summary>
		/// Loads the date from "yyyy-mm-dd" text, where "00" marks an unknown month or day. It
		/// writes the field directly but raises the same Date_naissance notification. Input that is
		/// not ten characters after trimming, does not split into three hyphen parts, or is
		/// rejected by the checks below clears the date, because dateNaissanceToAffect starts empty
		/// and is always assigned at the end.
		/// </summary>
		public void Date_naissance_setFromXML2005Value( string dateFormatXml2005 )
		{
			string dateNaissanceToAffect = string.Empty;
			if (!string.IsNullOrEmpty(dateFormatXml2005) && dateFormatXml2005.Trim().Length == 10)
			{
				try
				{
					string jours;
					string mois;
					string annee;
					DateTime tmpdate;
					string[] splitdateNaisssance = dateFormatXml2005.Trim().Split('-');

					if (splitdateNaisssance.Length == 3)
					{
						// Récupérer la date au format aaaa-mm-jj
						annee = splitdateNaisssance[0].Trim();
						mois = splitdateNaisssance[1].Trim();
						jours = splitdateNaisssance[2].Trim();

                        // The parts must have lengths 4, 2 and 2, and the year must not be "0000".
                        // A known day under an unknown month is refused, so "1975-00-15" gives
                        // empty. Otherwise "1975-03-15" gives "15/03/1975", "1975-03-00" gives
                        // "03/1975" and "1975-00-00" gives "1975".
                        if (annee.Length == 4 && mois.Length == 2 && jours.Length == 2 && annee != "0000" && !(mois == "00" && jours != "00"))
						{
							if (jours != "00")
								dateNaissanceToAffect = jours + "/" + mois + "/" + annee;
							else
							{
								if (mois != "00")
									dateNaissanceToAffect = mois + "/" + annee;
								else
									dateNaissanceToAffect = annee;
							}
						}
						
						if (dateNaissanceToAffect != string.Empty)
						{
							if (dateNaissanceToAffect.Length != 4) // Si l'année seule on n'a pas besoin de faire de vérif.
							{
								// The parsed value only serves as a check. When TryParse fails,
								// tmpdate stays default(DateTime) and the date is dropped, as with
								// "31/02/1975". The text kept is the slash form built above, not a
								// reformatted parse.
								DateTime.TryParse(dateNaissanceToAffect, out tmpdate);
								if (tmpdate == default(DateTime))
									dateNaissanceToAffect = string.Empty;
							}
						}
					}
				}
				catch
				{
					dateNaissanceToAffect = string.Empty;
				}
			}

			// Comparing first keeps the notification for real changes only, so reloading the same
			// date raises nothing.
			if (_Date_naissance != dateNaissanceToAffect)
			{
				_Date_naissance = dateNaissanceToAffect;
				NotifyPropertyChanged("Date_naissance");
			}
		}

		/// <summary>
		/// XmlSerializer reads and writes "date-naissance" through this pair. The getter always
		/// asks for the Ruleset2007 form, so the output is "yyyy-MM-dd", "yyyy-MM" or "yyyy"
		/// without "-00" padding. It is empty when the stored date does not pass that ruleset's
		/// check.
		/// </summary>
		[XmlAttributeAttribute(AttributeName = "date-naissance", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Date_naissance_ForSerializer_Only
		{
			get 
			{
				return Date_naissance_ForSerialisation("Ruleset2007");
			}

			set
			{
				Date_naissance_FromSerialisation(value);
			}
		}

		/// <summary>
		/// A ne pas renommer car l'api requête sur le nom de méthode
		/// Il est possible de remplacer ce couple d'attribut (set et get) par un ShouldSerialize.
		/// Les deux ne doivent pas exister en doublons à eviter.
		/// </summary>
		/// <param name="ruleset"></param>
		/// <returns></returns>
		public string Date_naissance_ForSerialisation( string ruleset )
		{
            try
            {
                if (ValidItem.IsValidMember(this, "Date_naissance", "Ruleset2007", false)) //valide à 7
				{
					string [] jourMoisAnnee = Date_naissance.Split('/');
					DateTime dateTmp;
					switch (jourMoisAnnee.Length)
					{
						case 1:
							if (ruleset == "Ruleset2005")
							{
								// The missing day and month are filled with 01 only so that
								// DateTime.Parse accepts the text; the output keeps the year
								// alone.
								dateTmp = DateTime.Parse("01/01/" + jourMoisAnnee[0] );
								return dateTmp.ToString("yyyy") + "-00-00";
							}
							else
							{
								dateTmp = DateTime.Parse("01/01/" + jourMoisAnnee[0] );
								return dateTmp.ToString("yyyy");
							}
						case 2:
							if (ruleset == "Ruleset2005")
							{
								dateTmp = DateTime.Parse("01/" + jourMoisAnnee[0] + "/" + jourMoisAnnee[1] );								
								return dateTmp.ToString("yyyy-MM") + "-00";
							}
							else
							{
								dateTmp = DateTime.Parse("01/" + jourMoisAnnee[0] + "/" + jourMoisAnnee[1] );
								return dateTmp.ToString("yyyy-MM");
							}
						case 3:
							dateTmp = DateTime.Parse(jourMoisAnnee[0] + "/" + jourMoisAnnee[1] + "/" + jourMoisAnnee[2] );
							return dateTmp.ToString("yyyy-MM-dd");
					}
				}
			}
            catch{}
			return string.Empty;			
		}

		/// <summary>
		/// A ne pas renommer car l'api requête sur le nom de méthode
		/// Il est possible de remplacer ce couple d'attribut (set et get) par un ShouldDeserialize
		/// Les deux ne doivent pas exister en doublons à eviter.
		/// </summary>
		/// <param name="value"></param>
		public void Date_naissance_FromSerialisation( string value )
		{
			try
			{
				string [] jourMoisAnnee = value.Split('-');
				// With four or more parts no case matches, so the earlier date stays, unless it
				// fails the Ruleset2007 check below, in which case the raw text replaces it.
				switch (jourMoisAnnee.Length)
				{
					case 1:
						_Date_naissance = value;
						break;
					case 2:
						_Date_naissance = value;
						if (jourMoisAnnee[1].Length == 2 && jourMoisAnnee[0].Length == 4)
							_Date_naissance = jourMoisAnnee[1] + "/" + jourMoisAnnee[0];
						break;
					case 3:
						_Date_naissance = value;
						if (jourMoisAnnee[2].Length == 2 && jourMoisAnnee[1].Length == 2 && jourMoisAnnee[0].Length == 4)
						{
							if (jourMoisAnnee[2] == "00")
								if (jourMoisAnnee[1] == "00")
									_Date_naissance = jourMoisAnnee[0];
								else
									_Date_naissance = jourMoisAnnee[1] + "/" + jourMoisAnnee[0];
							else if (jourMoisAnnee[1] == "00")
								_Date_naissance = value;
							else
								_Date_naissance = jourMoisAnnee[2] + "/" + jourMoisAnnee[1] + "/" + jourMoisAnnee[0];
						}
						break;
				}
                // When the converted text does not pass the Ruleset2007 check, the raw input is
                // stored instead, so text the code cannot read is kept as given rather than lost.
                if (!ValidItem.IsValidMember(this, "Date_naissance", "Ruleset2007", false))
                    _Date_naissance = value;
			}
            catch
            {
                // A null value makes Split throw and ends up here, so the field becomes null.
                if (_Date_naissance != value)
                    _Date_naissance = value;
            }
		}

		/// <summary>
		/// True only when the text parses to a date other than default(DateTime) and is not exactly
		/// "01/01/1901". That exact text counts as no date, while "1/1/1901" would not.
		/// </summary>
		public bool DateNaissanceRenseignee()
		{
			return DateDeNaissance != default(DateTime) && Date_naissance != "01/01/1901";
		}

		private string _Commune_naissance = string.Empty;

		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2007")]
		[NotPlusPlusValidator(Ruleset = "Ruleset2007")]
		[NotPlusPlusValidator(Ruleset = "Ruleset2008")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2008")]
		[NotPlusPlusValidator(Ruleset = "Ruleset2009")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2009")]
		[NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
        [DataMapField("clilieun")]
        [DisableHierarchicalValidation("RulesetV1Representant")]
		[XmlAttributeAttribute(AttributeName = "commune-naissance", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string Commune_naissance
		{
			// This getter writes to the field. When the country is non-empty and other than
			// "FRANCE" (in any case), an empty commune is replaced by "commune inconnue" and
			// stored, without PropertyChanged. Any read, such as serialization, Equals, IsEmpty or
			// validation, can therefore fill it.
			get
			{
				if ( !string.IsNullOrEmpty(Libelle_pays_naissance) )
				{
					if ( Libelle_pays_naissance.ToUpper() != "FRANCE")
					{
						// Je rend obligatoire le champs commune de naissance quand le champs pays de naissance n'est pas FRANCE
						if ( string.IsNullOrEmpty(_Commune_naissance) )
							_Commune_naissance = "commune inconnue";
					}
				}
                // A null field, which the setter accepts, reads back as an empty string, so
                // callers and Equals never see null here.
                if (string.IsNullOrEmpty(_Commune_naissance))
                {
                    return "";
                }
                else
                {
                    return _Commune_naissance;
                }
			}
			set
			{
				// The setter stores the value as given and does not apply the "commune inconnue"
				// rule; only a later read of the getter does.
				if(_Commune_naissance!=value)
				{
					_Commune_naissance = value;

					NotifyPropertyChanged("Commune_naissance");
				}
			}
		}
		
		/// <summary>
		/// Code commune naissance venant de la gestion des ToPads
		/// </summary>
		private string _Code_commune_naissance_topad = string.Empty;
		/// <summary>
		/// When non-empty, the code must be 1 to 3 characters and match the character pattern in
		/// the year rulesets; the IgnoreEmpty validators let an empty code pass. DefaultValue("")
		/// makes XmlSerializer leave the attribute out when the code is empty. The
		/// Libelle_pays_naissance setter clears this code for countries that do not contain
		/// "FRANCE".
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007")]
		[StringLengthIgnoreEmptyStringValidator(1,3, Ruleset="Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008")]
		[StringLengthIgnoreEmptyStringValidator(1,3, Ruleset="Ruleset2008")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
		[StringLengthIgnoreEmptyStringValidator(1,3, Ruleset="Ruleset2009")]
        [XmlAttributeAttribute(AttributeName = "code-commune-naissance-topad", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [DisableHierarchicalValidation("RulesetV1Representant")]
        [System.ComponentModel.DefaultValue("")]
		public string Code_commune_naissance_topad
		{
			get
			{
				return _Code_commune_naissance_topad;
			}
			set
			{
				if(_Code_commune_naissance_topad!=value)
				{
					_Code_commune_naissance_topad = value;					
					NotifyPropertyChanged("Code_commune_naissance_topad");
				}
			}
		}

		private string _Departement_naissance = string.Empty;
		/// <summary>
		/// In the year rulesets and the 2007 schema ruleset a non-empty value must be 2 or 3
		/// characters, so "7" fails, "75" and "971" pass, and empty passes. Whether empty is
		/// allowed for a French birth is decided by Rg15Departement_naissanceValide, and "99",
		/// "990" and "00" are judged by Rg77Departement_naissanceValide.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007")]
		[StringLengthIgnoreEmptyStringValidator(2,3, Ruleset="Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008")]
		[StringLengthIgnoreEmptyStringValidator(2,3, Ruleset="Ruleset2008")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
		[StringLengthIgnoreEmptyStringValidator(2,3, Ruleset="Ruleset2009")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthIgnoreEmptyStringValidator(2,3, Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [DisableHierarchicalValidation("RulesetV1Representant")]
        [DataMapField("clicpn")]
		[XmlAttributeAttribute(AttributeName = "departement-naissance", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.DefaultValue("")]
		public string Departement_naissance
		{
			get
			{
				return _Departement_naissance;
			}
			set
			{
				if(_Departement_naissance!=value)
				{
					_Departement_naissance = value;
					NotifyPropertyChanged("Departement_naissance");
				}
			}
		}

		/// <summary>
		/// XmlSerializer calls this by its ShouldSerialize name pattern, so a department of "00" is
		/// left out of the XML. DefaultValue("") already leaves out the empty one, so both reach
		/// the XML as a missing attribute.
		/// </summary>
		public bool ShouldSerializeDepartement_naissance()
		{
			return Departement_naissance != "00";
		}

		/// <summary>
		/// Length must be 1 to 30 in Ruleset2007 and Ruleset2008 and 1 to 200 in Ruleset2009, so an
		/// empty country fails there. The schema rulesets use IgnoreEmpty validators and let an
		/// empty country pass.
		/// </summary>
		private string _Libelle_pays_naissance = string.Empty;
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2007")]
		[StringLengthValidator(1,30, Ruleset="Ruleset2007")]
		[StringLengthValidator(1,30, Ruleset="Ruleset2008")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2008")]
		[StringLengthValidator(1,200, Ruleset="Ruleset2009")]
		[RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2009")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[StringLengthIgnoreEmptyStringValidator(1, 30, Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[NotPlusPlusIgnoreEmptyValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="http://schemas.quavodex.fr/acte-vente-2008")]
		[StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset="http://schemas.quavodex.fr/acte-vente-2009")]
		[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="http://schemas.quavodex.fr/acte-vente-2009")]
        [DisableHierarchicalValidation("RulesetV1Representant")]
        [DataMapField("clipaysn")]
		[XmlAttributeAttribute(AttributeName = "libelle-pays-naissance", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
		public string Libelle_pays_naissance
		{
			get 
            {
				// A null field reads back as an empty string, which lets
				// PaysNaissanceContientFrance and the commune getter call ToUpper on this value
				// without a null check.
				if ( string.IsNullOrEmpty( _Libelle_pays_naissance ) )
                    return "";
				return _Libelle_pays_naissance; 
			}
			set
			{
                // Dependent fields are adjusted only when the country really changes, and only
                // after its own notification. Setting the same country again leaves the department
                // and the code alone, and an empty or null country clears neither.
                if (_Libelle_pays_naissance != value)
                {
                    _Libelle_pays_naissance = value;
                    NotifyPropertyChanged("Libelle_pays_naissance");

                    // The FRANCE test here is trimmed and upper-cased, and the test below is an
                    // upper-cased Contains. With "France", department "99" is cleared and the
                    // topad code is kept.
                    if (!string.IsNullOrEmpty(Libelle_pays_naissance) && (string.CompareOrdinal(_Libelle_pays_naissance.ToUpper().Trim(), "FRANCE") == 0) && Departement_naissance == "99")
                    {
                        // Efface le code département 99 (naissance hors de France) quand le pays est FRANCE
                        Departement_naissance = null;
                    }

                    // A country without "FRANCE", such as "Belgique", clears the topad code
                    // through its setter, which notifies; "FRANCE METROPOLITAINE" keeps the code.
                    // The department cleared above is set to null rather than empty, so
                    // comparisons with string.Empty, as in IsEmpty, see it as filled.
                    if (!string.IsNullOrEmpty(Libelle_pays_naissance) && !PaysNaissanceContientFrance())
                        Code_commune_naissance_topad = string.Empty;
                }
			}
		}
		
		/// <summary>
		/// Created on the first read of PrenomCollection, so that getter never returns null.
		/// Prenom, PrenomOs5, Prenoms and the copy code test the field itself and may find it null.
		/// Each item is written as a qualified "prenom" element and validated with its own rules
		/// under the ruleset of the same name.
		/// </summary>
		private PrenomEtatCivilTypeCollection _PrenomCollection;
		[XmlElement(Type = typeof(PrenomEtatCivilType), ElementName = "prenom", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
		[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
		public PrenomEtatCivilTypeCollection PrenomCollection
		{
			get
			{
				if(_PrenomCollection==null)
					_PrenomCollection = new PrenomEtatCivilTypeCollection();
				return _PrenomCollection;
			}
			set
			{
				// Replacing the list notifies both PrenomCollection and Prenoms, because the
				// joined text depends on it. Changes made inside the list raise nothing here.
				if(_PrenomCollection!=value)
				{
					_PrenomCollection=value;
					NotifyPropertyChanged("PrenomCollection");
					NotifyPropertyChanged("Prenoms");
				}
			}
		}

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM, so automation clients can enumerate this object
        /// with For Each. It walks the first names and creates the empty list if there was none.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator()
        {
            return PrenomCollection.GetEnumerator();
        }

		/// <summary>
		/// Plain storage mapped to the same "clipren1" column as Prenom, carrying validators only
		/// for schema rulesets. Its setter raises no PropertyChanged and Equals ignores it. The
		/// copy constructor and CopyFrom copy it; CopyFromOS5 does not.
		/// </summary>
		private string _wordvalidatorPrenom;
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthValidator(1,30, Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[DataMapField("clipren1")]
		[XmlIgnore]
		public string WordValidatorPrenom
		{
			get { return _wordvalidatorPrenom; }
			set { _wordvalidatorPrenom = value; }
		}
		
		/// <summary>
		/// Same pattern for column "clipren2", with a single IgnoreEmpty check, so null or empty
		/// passes.
		/// </summary>
		private string _wordvalidatorPrenom2;
		[NotPlusPlusIgnoreEmptyValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[DataMapField("clipren2")]
		[XmlIgnore]
		public string WordValidatorPrenom2
		{
			get { return _wordvalidatorPrenom2; }
			set { _wordvalidatorPrenom2 = value; }
		}

		/// <summary>
		/// The validators on this read-only property judge the first first name: it must be 1 to 30
		/// characters in Ruleset2007 and in the 2007 schema ruleset. The getter reads the field, so
		/// it returns "" without creating the list.
		/// </summary>
		[StringLengthValidator(1,30, Ruleset="Ruleset2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008")]
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthValidator(1,30, Ruleset="http://schemas.quavodex.fr/acte-vente-2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset="http://schemas.quavodex.fr/acte-vente-2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[DataMapField("clipren1")]
		[XmlIgnore]
		public string Prenom
		{
			get 
			{
				if ( _PrenomCollection != null && _PrenomCollection.Count > 0 )
					return _PrenomCollection[0].Prenom;
				else
					return "";
			}
		}

		/// <summary>
		/// Cache behind PrenomOs5. It starts null and is refreshed from the first item on each read
		/// while the list has items.
		/// </summary>
		private string _prenomOs5;

		[XmlIgnore]
		public string PrenomOs5
		{
			// With an empty or missing list, the getter returns the last value set, which may be
			// null, even if the list was emptied later.
			get
			{
				if ( _PrenomCollection != null && _PrenomCollection.Count > 0 )
					_prenomOs5 = _PrenomCollection[0].Prenom;

				return _prenomOs5;
			}
			// Replaces every first name with at most one. The whole value, trimmed and passed
			// through strings.Proper, becomes a single item, so " jean pierre " stays one name
			// instead of being split as Prenoms would split it. Null or empty leaves the list
			// empty. Only PrenomOs5 is notified, not Prenoms or PrenomCollection, and it is
			// notified even when nothing changed.
			set
			{
				_prenomOs5 = value;
				if(_PrenomCollection==null)
					_PrenomCollection = new PrenomEtatCivilTypeCollection();
				_PrenomCollection.Clear();
				if (!string.IsNullOrEmpty(_prenomOs5))
				{
					PrenomEtatCivilType prenom = new PrenomEtatCivilType();
					prenom.Prenom = strings.Proper(_prenomOs5.Trim());
					_PrenomCollection.Add(prenom);
				}
				NotifyPropertyChanged("PrenomOs5");
			}
		}
        
		[XmlIgnore]
        public string Prenoms
        {
            get
            {
                // Joins the non-empty names with ", ": items "Jean", "" and "Paul" give "Jean,
                // Paul", and no list gives "".
                string cPrenomList="";
                if(_PrenomCollection!=null)
				{
					foreach(PrenomEtatCivilType prenom in _PrenomCollection)
					{
						// Dans le formulaire il peut avoir un prenom vide entre deux virgules
						if(prenom.Prenom.Length>0)
						{
							if(cPrenomList.Length==0)
								cPrenomList = prenom.Prenom;
							else
								cPrenomList = cPrenomList + ", " + prenom.Prenom;
						}
					}
				}
                return cPrenomList;
            }
            // Parses form text into the list. Text equal to the current join does nothing, so
            // writing back what was read raises no event and keeps the existing items.
            set
            {
				// Pour formulaire prenom
                if (value != Prenoms)
                {
					if(_PrenomCollection==null)
						_PrenomCollection = new PrenomEtatCivilTypeCollection();
					
					_PrenomCollection.Clear();

					// With PermetteSaisieEspacesPrenoms set, only ',' and ';' split, so "Jean
					// Pierre; paul" gives two names. Otherwise spaces around hyphens are removed
					// first, keeping "Jean - Pierre" as "Jean-Pierre", and spaces also split, so
					// "Jean Pierre;Paul" gives three names. Empty pieces from doubled separators
					// are dropped, and each name is trimmed and passed through strings.Proper.
					char[] separateurs;
					if ( _PermetteSaisieEspacesPrenoms)
					{
						separateurs = new char[] { ',', ';' };
					}
					else
					{
						if ( value != null ) 
						{
                            // The three replaces run in this order so that " - " is handled before
                            // the one-sided forms; "Anne -Marie" and "Anne- Marie" both become
                            // "Anne-Marie".
                            value = value.Replace(" - ", "-");
                            value = value.Replace("- ", "-");
                            value = value.Replace(" -", "-");
						}                        
						separateurs = new char[] { ',', ' ', ';' };
					}
                            
					// A null value clears the list and still notifies, since null never equals the
					// joined text.
					if ( value != null )
					{
						string[] cPrenom = value.Split(separateurs);
						foreach(string leprenom in cPrenom)
						{
	                        if (leprenom.Trim().Length > 0)
							{
								PrenomEtatCivilType etatCivilTypePrenom = new PrenomEtatCivilType();
								etatCivilTypePrenom.Prenom = strings.Proper(leprenom.Trim());
	                            _PrenomCollection.Add(etatCivilTypePrenom);
	                        }
						}
					}
					NotifyPropertyChanged("Prenoms");
				}
            }
        }

		/// <summary>
		/// Chooses the separator set used by the Prenoms setter. It is not copied by the copy
		/// constructor or the copy methods, is not part of Equals and raises no event, so it must
		/// be set before Prenoms is assigned to take effect.
		/// </summary>
		private bool _PermetteSaisieEspacesPrenoms;
		public bool PermetteSaisieEspacesPrenoms
		{
			get
			{
				return _PermetteSaisieEspacesPrenoms;
			}
			set
			{
				_PermetteSaisieEspacesPrenoms = value;
			}
		}
        
		/// <summary>
		/// Display text built from the surname, " - ", the joined first names, " : " and the date
		/// text, as in "… - Jean, Paul : 15/03/1975". With an empty or null surname, only the first
		/// names are returned, without the date.
		/// </summary>
		[XmlIgnore]
        public string NomPrenomDateNaissance
        {
            get
            {
				string prenom; 
                if(!string.IsNullOrEmpty(Nom))
	                prenom = Nom + " - " + Prenoms + " : " + Date_naissance;
				else
					prenom = Prenoms;
					
                return prenom;
            }
        }
		#endregion

		#region méthodes

		/// <summary>
		/// Any object that is not an EtatCivilType, null included, is unequal. ID, the WordValidator
		/// values and PermetteSaisieEspacesPrenoms do not take part in equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			EtatCivilType personnePhysique = obj as EtatCivilType;
			if (personnePhysique == null)
				return false;
			
			// Scalar members are compared through their getters, so a null and an empty commune or
			// country compare equal.
			if(Civilite!=personnePhysique.Civilite)
				return false;
			if(Nom!=personnePhysique.Nom)
				return false;
			if(Date_naissance!=personnePhysique.Date_naissance)
				return false;
			if(Commune_naissance!=personnePhysique.Commune_naissance)
				return false;
			if(Code_commune_naissance_topad!=personnePhysique.Code_commune_naissance_topad)
				return false;
			if(Departement_naissance!=personnePhysique.Departement_naissance)
				return false;
			if(Libelle_pays_naissance!=personnePhysique.Libelle_pays_naissance)
				return false;
			
			// Reading PrenomCollection creates an empty list on either object that had none, so
			// the null test below always holds. The result then rests on Fonctions.AreComparable
			// and the collection's own Equals.
			if (Fonctions.AreComparable(PrenomCollection , personnePhysique.PrenomCollection))
			{
				if (PrenomCollection != null && !this.PrenomCollection.Equals(personnePhysique.PrenomCollection))
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the surname alone, with null counted as empty; objects that Equals calls equal
		/// share a surname and therefore a hash. Changing Nom changes the hash, so an instance
		/// should not be changed while it is a key in a hashed collection.
		/// </summary>
		public override int GetHashCode()
		{
			return (Nom ?? string.Empty).GetHashCode();
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild instances from XML.
		/// </summary>
		public EtatCivilType(){}

		/// <summary>
		/// Copies the backing fields directly, so no PropertyChanged is raised, getter side effects
		/// such as "commune inconnue" do not run, and event subscribers are not carried over. The
		/// first names go through the collection's Clone, and a null list stays null.
		/// PermetteSaisieEspacesPrenoms and the PrenomOs5 cache are not copied.
		/// </summary>
		public EtatCivilType(EtatCivilType source)
		{
			this._id = source._id;
			this._wordvalidatorPrenom = source._wordvalidatorPrenom;
			this._wordvalidatorPrenom2 = source._wordvalidatorPrenom2;
			this._Civilite = source._Civilite;
			this._Code_commune_naissance_topad = source._Code_commune_naissance_topad;
			this._Commune_naissance = source._Commune_naissance;
			this._Date_naissance = source._Date_naissance;
			this._Departement_naissance = source._Departement_naissance;
			this._Libelle_pays_naissance = source._Libelle_pays_naissance;
			this._Nom = source._Nom;
			if(source._PrenomCollection!=null)
				this._PrenomCollection = (PrenomEtatCivilTypeCollection)source._PrenomCollection.Clone();
		}

		// En se servant d'un flag interne pour les eventuelles validations
		public void CopyFrom(EtatCivilType source)
		{
			// Apart from the ID, values go through the setters, so the target notifies for each
			// value that changes. The country is set after the department and the code, so its
			// setter can clear them. For example, if the target's country differs and the source
			// has country "FRANCE" with department "99", the department just copied ends up null,
			// and a foreign country clears the code just copied. The list is replaced only when
			// the source has one; otherwise the target keeps its own names.
			this._id = source._id;
			this.WordValidatorPrenom = source._wordvalidatorPrenom;
			this.WordValidatorPrenom2 = source._wordvalidatorPrenom2;
			this.Civilite = source._Civilite;
			this.Code_commune_naissance_topad = source._Code_commune_naissance_topad;
			this.Commune_naissance = source._Commune_naissance;
			this.Date_naissance = source._Date_naissance;
			this.Departement_naissance = source._Departement_naissance;
			this.Libelle_pays_naissance = source._Libelle_pays_naissance;
			this.Nom = source._Nom;
			if(source._PrenomCollection!=null)
				this.PrenomCollection = (PrenomEtatCivilTypeCollection)source._PrenomCollection.CloneWithNotifyPropertyChanged();
		}

		/// <summary>
		/// Merges another record by overwriting only with values that are present: blank texts and
		/// civility 0 are skipped. The ID, the topad code and the WordValidator values are never
		/// taken. Source values are read through its getters, so the source's commune may be set to
		/// "commune inconnue" as it is read.
		/// </summary>
		public void CopyFromOS5(EtatCivilType source)
		{
			if ( !string.IsNullOrWhiteSpace(source.Nom) )
				Nom = source.Nom;
			if ((int)source.Civilite != 0)
				Civilite = source.Civilite;
			// Keeps the first two characters of the department unless it starts with "97": "75001"
			// gives "75", while "971" stays "971". One-character values are ignored.
			if (!string.IsNullOrWhiteSpace(source.Departement_naissance) && source.Departement_naissance.Length > 1 )
			{
				if (source.Departement_naissance.StartsWith("97"))
					Departement_naissance = source.Departement_naissance;
				else
					Departement_naissance = source.Departement_naissance.Substring(0, 2);
			}
			if (!string.IsNullOrWhiteSpace(source.Date_naissance))
				Date_naissance = source.Date_naissance;
			if (!string.IsNullOrWhiteSpace(source.Commune_naissance))
				Commune_naissance = source.Commune_naissance;
			if (!string.IsNullOrWhiteSpace(source.Libelle_pays_naissance))
			   Libelle_pays_naissance = source.Libelle_pays_naissance;

			// A source list, even an empty one, replaces the target's names; when the source has
			// no list, the target keeps its own.
			if ( source._PrenomCollection != null)
				this.PrenomCollection = (PrenomEtatCivilTypeCollection)source._PrenomCollection.CloneWithNotifyPropertyChanged();
		}
		#endregion

		#region interface ICloneable
		/// <summary>
		/// Returns a copy made by the copy constructor, with the same limits: no events are raised
		/// and the separator flag is not carried over.
		/// </summary>
		public object Clone()
		{
			return new EtatCivilType(this);
		}
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		#region Methodes privees
		/// <summary>
		/// With no subscriber, nothing happens.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Returns the opposite of IsEmpty, for callers that skip an empty record.
		/// </summary>
		public bool ShouldSerialize()
		{
			return !IsEmpty();
		}


        /// <summary>
        /// True only when every listed member still holds its empty value; the ID is not
        /// considered. Reading PrenomCollection creates the list, and reading Commune_naissance may
        /// fill it, though the country is then set and the result is false anyway. A department set
        /// to null by the country setter is not string.Empty, so such a record is not empty.
        /// </summary>
        public bool IsEmpty()
		{
			if ( 
                Civilite == 0 && 
				Code_commune_naissance_topad == string.Empty &&
				Commune_naissance == string.Empty &&
				Departement_naissance == string.Empty &&
				Libelle_pays_naissance == string.Empty &&
				Nom == string.Empty &&
				PrenomCollection.Count == 0 &&
				Date_naissance == string.Empty )
			{
				return true;
			}

            return false;
		}

        #endregion

        #region Rulesets

        /// <summary>
        /// The validation framework runs this for Ruleset2007, since the class is marked
        /// HasSelfValidation. Each failed rule adds one result naming the member to flag. All five
        /// checks run, so several results can be added at once.
        /// </summary>
        [SelfValidation( Ruleset = "Ruleset2007" )]
		public void Validate2007( ValidationResults results )
        {
			if(!Rg77Commune_naissanceValide())
                results.AddResult(new ValidationResult("Quand le pays de naissance n’est pas France : la commune de naissance doit mentionner « commune inconnue » quand celle-ci n’est pas connue", this, "Commune_naissance", null, null));
			
			if(!Rg77Departement_naissanceValide())
                results.AddResult(new ValidationResult("Quand le pays de naissance n’est pas France : le code département peut ne pas être renseigné ou avoir la valeur 99 ou 990", this, "Departement_naissance", null, null));
			
			if(!Rg77Code_commune_naissance_topadValide())
                results.AddResult(new ValidationResult("Quand le pays de naissance n’est pas France : le code de la commune ne doit pas être renseigné", this, "Code_commune_naissance_topad", null, null));
			
			if(!Rg48Valide())
                results.AddResult(new ValidationResult("Au moins un prénom de rang 1 dans la description de la personne physique.", this, "Prenoms", null, null));
			
			if(!Rg15Departement_naissanceValide())
                results.AddResult(new ValidationResult("Le code département est obligatoire si le pays de naissance est 'FRANCE'.", this, "Departement_naissance", null, null));
		}

        /// <summary>
        /// Both year rules read Date_naissance, so one date can add two results, and an empty date
        /// passes both.
        /// </summary>
        [SelfValidation( Ruleset = "Ruleset2009" )]
		public void Validate2009( ValidationResults results )
        {
			if(!Rg263DateNaissanceValide())
                results.AddResult(new ValidationResult("Pour les personnes physiques nées après 1963 la date de naissance doit comporter le jour le mois et l’année", this, "Date_naissance", null, null));

			if(!CT1_037_AnneeNaissanceValide())
				results.AddResult(new ValidationResult("L'année de naissance ne peut pas être inférieure à 1800", this, "Date_naissance", null, null));
        }

		/// <summary>
		/// Spécifique Micen	 1205-1-1
		/// </summary>
		/// <param name="results"></param>
        [SelfValidation( Ruleset = "RulesetV1Representant" )]
		public void ValidateMicenV1Representant( ValidationResults results )
        {
			if(!Rg48Valide())
                results.AddResult(new ValidationResult("Au moins un prénom de rang 1 dans la description de la personne physique.", this, "Prenoms", null, null));
        }


        #endregion

        #region RG

        /// <summary>
        /// The country of birth contains "FRANCE", in any case.
        /// </summary>
        private bool PaysNaissanceContientFrance()
        {
            // An empty country gives false, so the "not France" branches of the RG77 rules also
            // apply to a record with no country.
            return Libelle_pays_naissance.ToUpper().Contains("FRANCE");
        }

        /// <summary>
        /// RG48 
        /// </summary>
        /// <returns></returns>
        private bool Rg48Valide()
        {
            // Counts items, not names, so a list holding one item with an empty name passes,
            // though the Prenoms setter never adds such items.
            if(PrenomCollection.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// RG15
        /// </summary> 
        /// <returns></returns>
        private bool Rg15Code_commune_naissance_topadValide()
        {
            // Code INSEE de la commune de naissance de la personne physique défini dans la liste du dictionnaire cœur technique au format Xml01 à 5 positions.
            bool structureJuridiquePersonnePhysiqueGuid= (PaysNaissanceContientFrance() && string.IsNullOrEmpty(Code_commune_naissance_topad));

                if (!string.IsNullOrEmpty(Commune_naissance))
                {
                    ToPadCollection toPad = ToPadCollection.FromVilleExact(Commune_naissance);
                    // si plusieurs commune par nom on ne peut pas assurer dans le programme que la valeur affecte est celle souhaité donc on trouve du KO.
                    if (structureJuridiquePersonnePhysiqueGuid && toPad != null && toPad.Count == 1)
                        return false;
                }
                else
                {
                    return (structureJuridiquePersonnePhysiqueGuid == false);
                }

            return true;
        }

       
        /// <summary>
        /// RG15
        /// </summary> 
        /// <returns></returns>
        private bool Rg15Departement_naissanceValide()
        {
            // Code INSEE de la commune de naissance de la personne physique défini dans la liste du dictionnaire cœur technique au format Xml01 à 5 positions.
            bool structureJuridiquePersonnePhysiqueGuid = (PaysNaissanceContientFrance() && string.IsNullOrEmpty(Departement_naissance));

            if (structureJuridiquePersonnePhysiqueGuid)
                return false;

            return true;
        }

		/// <summary>
        /// RG77
        /// </summary> 
        /// <returns></returns>
        private bool Rg77Code_commune_naissance_topadValide()
        {
            // Code INSEE de la commune de naissance: Le : Pays de Naissance n'est pas FRANCE
			if(!PaysNaissanceContientFrance())
            {
                // Donc ce code est vide
                if (!string.IsNullOrEmpty(Code_commune_naissance_topad))
                    return false;
            }
            return true;
        }

		/// <summary>
        /// RG 77
        /// </summary> 
        /// <returns></returns>
        private bool Rg77Departement_naissanceValide()
        {
            // Code INSEE de la commune de naissance: Le : Pays de Naissance n'est pas FRANCE
            if(!PaysNaissanceContientFrance())
            {
                // RG77 CT1_520 
                // Il peut être renseigné avec 99 ou 990
                if(!string.IsNullOrEmpty(Departement_naissance) && Departement_naissance != "99" && Departement_naissance != "990" && Departement_naissance != "00")
                    return false;
            }
			else
			{
				if (Departement_naissance == "99" || Departement_naissance == "990" || Departement_naissance == "00" )				
                    return false;
			}
            return true;
        }

        /// <summary>
        /// RG 77
        /// </summary> 
        /// <returns></returns>
        private bool Rg77Commune_naissanceValide()
        {
            // Commune de naissance: Le : Pays de Naissance n'est pas FRANCE alors je dois le renseigner
            if(!PaysNaissanceContientFrance())
                if(string.IsNullOrEmpty(Commune_naissance))
                    return false;
            return true;
        }

        /// <summary>
        /// Vérifie qu'une commune de naissance en France a son code topad
        /// </summary>
        /// <returns></returns>
        private bool Commune_naissanceExisteDansTopad( )
        {
            // Fails for a country containing "FRANCE" when a commune is entered without a topad
            // code; an empty commune or a foreign country passes.
            if(PaysNaissanceContientFrance())
				if ( !string.IsNullOrEmpty(Commune_naissance) && string.IsNullOrEmpty( Code_commune_naissance_topad) )
					return false;
            return true;
        }
		
        /// <summary>
        /// RG263
        /// </summary>
        /// <returns></returns>
        private bool Rg263DateNaissanceValide()
        {
            // Applies to partial dates of 4 to 9 characters, such as "1975" or "03/1975", and
            // reads the last four characters as the year. "03/1975" fails because 1975 is at least
            // 1963, "1950" passes, and a full "15/03/1975" is never checked. Convert.ToDecimal
            // throws FormatException when those four characters are not a number.
            if ( Date_naissance.Length < 10 && Date_naissance.Length > 3  )//Pour les date connue uniquement par l'année
            {
                if( Convert.ToDecimal(Date_naissance.Substring(Date_naissance.Length-4 )) >= 1963)
                {
                    return false;
                }
            }
            return true;
        }

		/// <summary>
        /// CT1_037
        /// </summary>
        /// <returns></returns>
        private bool CT1_037_AnneeNaissanceValide()
        {
            // Any date longer than three characters must end in a year of 1800 or more. "1799" and
            // "03/1799" fail, text whose last four characters do not parse as a number fails, and
            // an empty date passes.
            if ( Date_naissance.Length > 3  )
            {
                decimal annee;
                if( !decimal.TryParse(Date_naissance.Substring(Date_naissance.Length-4 ), out annee) || annee < 1800)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
	}
}
