/*
 * These are the XML-serialized data types used by transfers: a bank account record (IbanType), a
 * legal person, a natural person, and its numbered first names. Fields are validated by rule
 * attributes, mostly under Ruleset2007. The IgnoreEmptyString variants accept an empty string,
 * while the plain validators reject it. String fields start empty and carry DefaultValue(""), so
 * the serializer omits any field still at its default. Where DefaultValue is missing,
 * BuildOverrides2007 can register XmlIgnore overrides for empty members; these must be put into
 * the XmlAttributeOverrides before the XmlSerializer is built from it. Equals is value equality,
 * and PrenomEtatCivilTypeCollection numbers each first name by position as it is added.
 */
using System;
using System.Xml; 
using System.Xml.Serialization;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Ruleset;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Types.ValidationRulesets;
using ZalsaRen.Common.Adresse.Const;
using ZalsaRen.Common.Validation.Exceptions;
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement 
{
	#region Iban_Type 
	/// <summary>
	/// IbanType holds an account split into country, check, bank, branch, number and key parts,
	/// plus holder, bank and agency names and four 2009 zone fields.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Iban_Type")]
	public class IbanType {

		#region code_pays

	/// <summary>
	/// Exactly two characters when set; an empty string skips the check.
	/// </summary>
	[StringLengthIgnoreEmptyStringValidator(2, 2, Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="code_pays", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Code_pays 
	{
		get
		{
			return code_pays;
		}
		set
		{
			code_pays=value;
		}
	}
		#endregion


		#region code_pays private field

	/// <summary>
	/// This initializer matches DefaultValue(""), so a new IbanType writes none of these elements
	/// until a field is set.
	/// </summary>
	private string code_pays=string.Empty;
		#endregion


		#region code_controle

	/// <summary>
	/// For example, "07" passes, while "7" or "7A" fails. An empty value is not checked at all.
	/// </summary>
	[RegExIgnoreEmptyStringValidator(@"^[0-9]{2}$", MessageTemplate = "Exactement deux caractères numériques",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="code_controle", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Code_controle 
	{
		get
		{
			return code_controle;
		}
		set
		{
			code_controle=value;
		}
	}
		#endregion


		#region code_controle private field

	private string code_controle=string.Empty;
		#endregion


		#region code_banque

	/// <summary>
	/// Both bank and branch codes must be exactly five digits: "30002" passes, "3000" fails.
	/// </summary>
	[RegExIgnoreEmptyStringValidator(@"^[0-9]{5}$", MessageTemplate = "Exactement cinq caractères numériques",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="code_banque", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Code_banque 
	{
		get
		{
			return code_banque;
		}
		set
		{
			code_banque=value;
		}
	}
		#endregion


		#region code_banque private field

	private string code_banque=string.Empty;
		#endregion


		#region code_guichet

	[RegExIgnoreEmptyStringValidator(@"^[0-9]{5}$", MessageTemplate = "Exactement cinq caractères numériques",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="code_guichet", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Code_guichet 
	{
		get
		{
			return code_guichet;
		}
		set
		{
			code_guichet=value;
		}
	}
		#endregion


		#region code_guichet private field

	private string code_guichet=string.Empty;
		#endregion


		#region no_compte

	/// <summary>
	/// Both rules apply. The value must be exactly 11 characters, and it must match the
	/// character-set pattern. That pattern allows one optional leading space, then at least one
	/// allowed non-space character, then allowed characters or spaces. "0001234567A" passes; a
	/// value starting with two spaces fails.
	/// </summary>
	[StringLengthIgnoreEmptyStringValidator(11, 11, MessageTemplate = "Exactement onze caractères alphanumériques", Ruleset="Ruleset2007")]
	[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="no_compte", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Numero_compte 
	{
		get
		{
			return numero_compte;
		}
		set
		{
			numero_compte=value;
		}
	}
		#endregion


		#region no_compte private field

	private string numero_compte=string.Empty;
		#endregion

		#region cle_rib

	/// <summary>
	/// IsNullable=false means a null key omits the element rather than writing xsi:nil.
	/// </summary>
	[RegExIgnoreEmptyStringValidator(@"^[0-9]{2}$", MessageTemplate = "Exactement deux caractères numériques",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="cle_rib", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Cle_rib 
	{
		get
		{
			return cle_rib;
		}
		set
		{
			cle_rib=value;
		}
	}
		#endregion


		#region cle_rib private field

	private string cle_rib=string.Empty;
		#endregion


		#region titulaire

	/// <summary>
	/// Holder name: 1 to 32 characters from the same character set, checked only when non-empty.
	/// </summary>
	[StringLengthIgnoreEmptyStringValidator(1, 32,Ruleset="Ruleset2007")]
	[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="titulaire", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Titulaire 
	{
		get
		{
			return titulaire;
		}
		set
		{
			titulaire=value;
		}
	}
		#endregion


		#region titulaire private field

	private string titulaire=string.Empty;
		#endregion

		#region banque

	/// <summary>
	/// Banque and Agence get only the character-set check, with no length limit.
	/// </summary>
	[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="banque", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Banque 
	{
		get
		{
			return banque;
		}
		set
		{
			banque=value;
		}
	}
		#endregion


		#region banque private field

	private string banque=string.Empty;
		#endregion


		#region agence

	[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlElementAttribute(ElementName="agence", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	[DefaultValue("")]
	public string Agence 
	{
		get
		{
			return agence;
		}
		set
		{
			agence=value;
		}
	}
		#endregion


		#region agence private field

	private string agence=string.Empty;
		#endregion



		/// <summary>The 2009 IBAN parts (country + check digits, BBAN, bank branch, BIC), as the 2009 flux writes them; empty by default and then not serialised.</summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="zone-cpyctr")] [DefaultValue("")] public string ZoneCpyctr { get; set; } = string.Empty;
		/// <summary>
		/// None of the four zone fields has a validator. Equals, HasAllPropertiesSetToDefaultValues
		/// and BuildOverrides2007 all ignore them, so two objects differing only here compare
		/// equal.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="zone-bban")] [DefaultValue("")] public string ZoneBban { get; set; } = string.Empty;
		[System.Xml.Serialization.XmlElementAttribute(ElementName="domiciliation")] [DefaultValue("")] public string Domiciliation { get; set; } = string.Empty;
		[System.Xml.Serialization.XmlElementAttribute(ElementName="zone-bic")] [DefaultValue("")] public string ZoneBic { get; set; } = string.Empty;

		#region BuildOverrides2007

		/// <summary>
		/// For each of the nine older fields that is empty on this instance, registers an XmlIgnore
		/// override keyed by IbanType and property name. Overrides apply per type, not per object,
		/// so this instance's state decides the layout for every IbanType that serializer writes.
		/// For example, with Code_pays "" and Cle_rib "12", code_pays is never written while
		/// cle_rib is. XmlAttributeOverrides refuses a second entry for the same member, so a given
		/// overrides object should be filled only once.
		/// </summary>
		public void BuildOverrides2007(System.Xml.Serialization.XmlAttributeOverrides overrides)
		{
			System.Xml.Serialization.XmlAttributes overrideAttr = new System.Xml.Serialization.XmlAttributes();

			// One XmlAttributes object is shared by every entry added below.
			overrideAttr.XmlIgnore = true;
			// The member names are plain strings and must match the property names exactly, or the
			// override has no effect.
			if (this.Code_pays == string.Empty) overrides.Add(typeof(IbanType), "Code_pays", overrideAttr);
			
			
			if (this.Code_controle == string.Empty) overrides.Add(typeof(IbanType), "Code_controle", overrideAttr);
			
			
			if (this.Code_banque == string.Empty) overrides.Add(typeof(IbanType), "Code_banque", overrideAttr);
			
			
			if (this.Code_guichet == string.Empty) overrides.Add(typeof(IbanType), "Code_guichet", overrideAttr);
			
			
			if (this.Numero_compte == string.Empty) overrides.Add(typeof(IbanType), "Numero_compte", overrideAttr);
			
			
			if (this.Cle_rib == string.Empty) overrides.Add(typeof(IbanType), "Cle_rib", overrideAttr);
			
			
			if (this.Titulaire == string.Empty) overrides.Add(typeof(IbanType), "Titulaire", overrideAttr);
			
			
			if (this.Banque == string.Empty) overrides.Add(typeof(IbanType), "Banque", overrideAttr);
			
			
			if (this.Agence == string.Empty) overrides.Add(typeof(IbanType), "Agence", overrideAttr);
			
		}
		#endregion

		#region Equals

		/// <summary>
		/// This is value equality over all nine string fields, compared ordinally with !=. Null or an
		/// object of another type is never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The `as` cast yields null for null or a non-IbanType argument, which then returns
			// false.
			IbanType m_obj = obj as IbanType;
			if (m_obj == null)
				return false;
            
			// String != compares by value and ordinally, so null and "" are not equal here.
			if (this.Agence != m_obj.Agence )
				return false;

			if (this.Banque != m_obj.Banque )
				return false;

			if (this.Cle_rib != m_obj.Cle_rib )
				return false;

			if (this.Code_banque != m_obj.Code_banque )
				return false;

			if (this.Code_controle != m_obj.Code_controle )
				return false;

			if (this.Code_guichet != m_obj.Code_guichet )
				return false;

			if (this.Code_pays != m_obj.Code_pays )
				return false;

			if (this.Numero_compte != m_obj.Numero_compte )
				return false;

			if (this.Titulaire != m_obj.Titulaire )
				return false;

			return true;
		}
		#endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion 

        #region HasAllPropertiesSetToDefaultValues
        /// <summary>
        /// Returns true only when all nine older fields equal string.Empty. A null field counts as
        /// not default, and the zone fields are not considered.
        /// </summary>
        public bool HasAllPropertiesSetToDefaultValues()
        {
            if (Agence == string.Empty && Banque == string.Empty && Cle_rib == string.Empty && Code_banque == string.Empty && Code_controle == string.Empty && Code_guichet == string.Empty && Code_pays == string.Empty && Numero_compte == string.Empty && Titulaire == string.Empty) return true;
            else return false;
        }
        #endregion
	}
	#endregion 

	#region Personne_Morale_Type 
	/// <summary>
	/// All three members of PersonneMoraleType serialize as unqualified attributes, not child
	/// elements.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute("Personne_Morale_Type")]
	public class PersonneMoraleType 
	{

		#region raison_sociale

	/// <summary>
	/// These are the non-ignoring validators: an empty string fails the 1–250 length rule. A
	/// freshly built instance therefore fails Ruleset2007 until Raison_sociale is set, even though
	/// it serializes by omitting the attribute.
	/// </summary>
	[NotNullValidator(MessageTemplate = "Doit être non nul",Ruleset="Ruleset2007")]
	[StringLengthValidator(1, 250,Ruleset="Ruleset2007")]
	[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="raison_sociale", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	[DefaultValue("")]
	public string Raison_sociale 
	{
		get
		{
			return raison_sociale;
		}
		set
		{
			raison_sociale=value;
		}
	}
		#endregion


		#region raison_sociale private field

	private string raison_sociale=string.Empty;
		#endregion

		#region categorie_juridique

	/// <summary>
	/// When the value is `_`, it matches DefaultValue, so the attribute is left out of the XML.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="categorie_juridique", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[DefaultValue(CategorieJuridiqueDeuxChiffres._)]
	public CategorieJuridiqueDeuxChiffres Categorie_juridique 
	{
		get
		{
			return categorie_juridique;
		}
		set
		{
			categorie_juridique=value;
		}
	}
		#endregion


		#region categorie_juridique private field

	private CategorieJuridiqueDeuxChiffres categorie_juridique=CategorieJuridiqueDeuxChiffres._;
		#endregion

		#region immatriculation

	/// <summary>
	/// Registration number: 1 to 9 characters, checked only when non-empty.
	/// </summary>
	[StringLengthIgnoreEmptyStringValidator(1, 9, Ruleset="Ruleset2007")]
	[RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="immatriculation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	[DefaultValue("")]
	public string Immatriculation 
	{
		get
		{
			return immatriculation;
		}
		set
		{
			immatriculation=value;
		}
	}
		#endregion

		#region Constructeur
		public PersonneMoraleType()
		{
		}
		#endregion

		#region Champs prives

		#region immatriculation private field

	private string immatriculation=string.Empty;
		#endregion
		#endregion

		#region BuildOverrides2007

		public void BuildOverrides2007(System.Xml.Serialization.XmlAttributeOverrides overrides)
		{
			System.Xml.Serialization.XmlAttributes overrideAttr = new System.Xml.Serialization.XmlAttributes();

			overrideAttr.XmlIgnore = true;
		}
		#endregion

		#region IsEmpty
		/// <summary>
		/// True only when the category is `_` and both strings are exactly empty. A null string
		/// makes it false.
		/// </summary>
		public bool IsEmpty()
		{
			if (categorie_juridique == CategorieJuridiqueDeuxChiffres._
				&& immatriculation == string.Empty
				&& raison_sociale == string.Empty
				) 
				return true;
			else
				return false;

		}
		#endregion

		#region Equals

		/// <summary>
		/// Equality compares the category, the registration number and the company name. Null or an
		/// object of another type is never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			PersonneMoraleType m_obj = obj as PersonneMoraleType;
			if (m_obj == null)
				return false;
            
			if (Categorie_juridique != m_obj.Categorie_juridique )
				return false;

			if (Immatriculation != m_obj.Immatriculation )
				return false;

			if (Raison_sociale != m_obj.Raison_sociale )
				return false;

			return true;
		}
		#endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
	}
	#endregion 

	#region Personne_Physique_Type 
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Personne_Physique_Type")]
	public class PersonnePhysiqueType 
	{

		#region civilite
	/// <summary>
	/// Civilite has no DefaultValue, so an empty value would be written as an empty attribute.
	/// BuildOverrides2007 is what can suppress it.
	/// </summary>
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="civilite", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Civilite 
	{
		get
		{
			return civilite;
		}
		set
		{
			civilite=value;
		}
	}
		#endregion

		#region civilite private field

	private string civilite=string.Empty;
		#endregion

		#region nom
	/// <summary>
	/// Required: non-null, 1 to 60 characters, from the same character set. The empty default
	/// fails.
	/// </summary>
	[NotNullValidator(MessageTemplate = "Doit être non nul",Ruleset="Ruleset2007")]
	[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[StringLengthValidator(1, 60,Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	public string Nom 
	{
		get
		{
			return nom;
		}
		set
		{
			nom=value;
		}
	}
		#endregion

		#region nom private field

	private string nom=string.Empty;
		#endregion

		#region prenom_collection

	/// <summary>
	/// Each ruleset validates every item in the collection with PrenomEtatCivilType's rules of the
	/// same ruleset name.
	/// </summary>
	[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "RulesetV4", Ruleset="RulesetV4")]
	[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2008", Ruleset="Ruleset2008")]
	[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2007", Ruleset="Ruleset2007")]
	[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2005", Ruleset="Ruleset2005")]
	[System.Xml.Serialization.XmlElementAttribute(Type = typeof(PrenomEtatCivilType), ElementName="prenom", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
	public PrenomEtatCivilTypeCollection PrenomCollection 
	{
		get
		{
			// The list is created on first read, so callers never get null from the getter.
			if (prenomCollection == null)
			{
				prenomCollection=new PrenomEtatCivilTypeCollection();
			}
			return prenomCollection;
		}
		set
		{
			prenomCollection=value;
		}
	}
		#endregion

		#region prenom_collection private field

	private PrenomEtatCivilTypeCollection prenomCollection;
		#endregion

		#region prenoms
	/// <summary>
	/// Prenoms is a text view of the first-name list and is hidden from the serializer; only the
	/// collection is written.
	/// </summary>
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public string Prenoms
	{
		get
		{
			// Joins the non-empty names with ", ". For items "Jean", "", "Paul", the result is
			// "Jean, Paul". It reads the field directly, so an absent list yields "" without
			// creating one.
			string prenoms = "";
			if (prenomCollection != null) 
			{
				foreach(PrenomEtatCivilType prenomEtatCivilType in prenomCollection)
				{
					if (prenomEtatCivilType.Prenom.Length > 0) 
					{
						if (prenoms.Length == 0) prenoms = prenomEtatCivilType.Prenom;
						else prenoms = prenoms + ", " + prenomEtatCivilType.Prenom;
					}
				}
			}
			return prenoms;
		}
		// Replaces the list by splitting on comma, space and semicolon, trimming each piece and
		// dropping empty ones. "Jean-Paul, Marie Anne" becomes Jean-Paul (1), Marie (2), Anne (3).
		// A name containing a space is therefore split into two entries.
		set
		{
			if (prenomCollection == null) prenomCollection = new PrenomEtatCivilTypeCollection();
			// Clearing first means the new names replace the old ones rather than being appended.
			prenomCollection.Clear();
			char[] delimiters = new char[] {',',' ',';'};
			string[] prenomArray = value.Split(delimiters);

			foreach(string prenom in prenomArray)
			{
				if (prenom.Trim().Length > 0)
				{
					PrenomEtatCivilType newPrenomEtatCivilType = new PrenomEtatCivilType();
					newPrenomEtatCivilType.Prenom = prenom.Trim();
					// This calls the collection's own Add, so each name gets its position as
					// Numero, starting at 1.
					prenomCollection.Add(newPrenomEtatCivilType);
				}
			}
		}
	}

		#endregion

		#region Constructeur
		public PersonnePhysiqueType()
		{
		}
		#endregion

		#region BuildOverrides2007

		/// <summary>
		/// Only Civilite is hidden, and only when it is empty at the time the overrides are built.
		/// </summary>
		public void BuildOverrides2007(System.Xml.Serialization.XmlAttributeOverrides overrides)
		{
			System.Xml.Serialization.XmlAttributes overrideAttr = new System.Xml.Serialization.XmlAttributes();

			overrideAttr.XmlIgnore= true;
			if (this.civilite == string.Empty) overrides.Add(typeof(PersonnePhysiqueType), "Civilite", overrideAttr);
			
		}
		#endregion

		#region IsEmpty
		/// <summary>
		/// PrenomCollection is read through the property, which creates an empty list if none
		/// exists.
		/// </summary>
		public bool IsEmpty()
		{
			if (civilite == string.Empty 
				&& nom == string.Empty 
				&& PrenomCollection.Count == 0
				) return true;
			else
				return false;
		}
		#endregion

		#region Equals

		/// <summary>
		/// The property getters create empty collections, so an unset first-name list compares
		/// equal to an empty one. Null or an object of another type is never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			PersonnePhysiqueType m_obj = obj as PersonnePhysiqueType;
			if (m_obj == null)
				return false;
            
			if (ZalsaRen.Common.Fonctions.AreComparable(PrenomCollection,m_obj.PrenomCollection))
			{
				// Delegates to the collection's Equals, which compares counts and then items
				// pairwise in order.
				if (PrenomCollection != null && !PrenomCollection.Equals(m_obj.PrenomCollection))
				{
					return false;
				}
			}
			else
			{
				return false;
			}

			// Civilite and Nom are compared ordinally; null and "" differ.
			if (Civilite != m_obj.Civilite )
				return false;

			

			if (Nom != m_obj.Nom )
				return false;


			return true;
		}
		#endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
	}
	#endregion 

	#region Prenom_Etat_Civil_Type 
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Prenom_Etat_Civil_Type")]
	public class PrenomEtatCivilType 
	{

		#region numero
	/// <summary>
	/// Numero must be 1 to 10000000. The default 0 fails, so an item is only valid once numbered,
	/// for example by the collection's Add.
	/// </summary>
	[NotNullValidator(MessageTemplate = "Doit être non nul",Ruleset="Ruleset2007")]
	[RangeValidator(1, RangeBoundaryType.Inclusive, 10000000, RangeBoundaryType.Inclusive, MessageTemplate = "Doit être non nul",Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="numero", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public int Numero 
	{
		get
		{
			return numero;
		}
		set
		{
			numero=value;
		}
	}
		#endregion


		#region numero private field

	private int numero=0;
		#endregion

		#region prenom
	/// <summary>
	/// Required: 1 to 30 characters from the same character set. The empty default fails.
	/// </summary>
	[NotNullValidator(MessageTemplate = "Doit être non nul",Ruleset="Ruleset2007")]
	[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$", MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ",Ruleset="Ruleset2007")]
	[StringLengthValidator(1, 30,Ruleset="Ruleset2007")]
	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="prenom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
	public string Prenom 
	{
		get
		{
			return prenom;
		}
		set
		{
			prenom=value;
		}
	}
		#endregion

		#region prenom private field

	private string prenom=string.Empty;
		#endregion

		#region Constructeur
		public PrenomEtatCivilType()
		{
		}
		#endregion

		#region Equals

		public override bool Equals(object obj)
		{
			PrenomEtatCivilType m_obj = obj as PrenomEtatCivilType;
			if (m_obj == null)
				return false;
            
			// Numero takes part in equality, so the same name at a different position is not
			// equal.
			if (Numero != m_obj.Numero )
				return false;

			if (Prenom != m_obj.Prenom )
				return false;


			return true;
		}
		#endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
	}
	#endregion 

	#region Prenom_Etat_Civil_Type collection 
	/// <summary>
	/// PrenomEtatCivilTypeCollection is a BindingList, so binding UI can observe it. Only the two
	/// Add methods below assign numbers.
	/// </summary>
	[System.SerializableAttribute()]
	public class PrenomEtatCivilTypeCollection : System.ComponentModel.BindingList<PrenomEtatCivilType>
	{
		/// <summary>
		/// Numbers by position before inserting: in an empty list the first item gets 1, the next
		/// 2. Existing numbers are not adjusted after removals or base-class inserts. Any Numero
		/// already set on p is overwritten.
		/// </summary>
		public PrenomEtatCivilType Add(PrenomEtatCivilType p)
		{
			p.Numero = this.Count + 1;
			base.Add(p);
			return p;
		}

		/// <summary>
		/// Appends a blank item carrying the next number and returns it, so the caller can fill in
		/// Prenom.
		/// </summary>
		public PrenomEtatCivilType Add()
		{
			return Add(new PrenomEtatCivilType());
		}

		#region Equals

		public override bool Equals(object obj)
		{
			PrenomEtatCivilTypeCollection m_obj = obj as PrenomEtatCivilTypeCollection;

			// Null, another type or a different count returns false. Otherwise items are compared
			// at the same index, so order matters.
			if (m_obj == null || m_obj.Count != this.Count) return false;
			for(int i=0;i<m_obj.Count;i++)
			{
				if (!this[i].Equals(m_obj[i])) return false;
			}
			return true;
		}
		#endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
	}
	#endregion 
}
