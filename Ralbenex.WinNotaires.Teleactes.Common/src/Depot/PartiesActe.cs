/*
 * Models one party to a deed for XML exchange and for binding to a UI, where every settable
 * property raises PropertyChanged only when its value actually changes. The client behind a party
 * is either a natural person or a legal entity, and each client setter clears the other. Parties
 * form a tree: Representants holds the child parties and Represente points back to the parent
 * party. The tree drives leaf collection, identifier paths and the self-validation pass. Display
 * names, equality and MICEN validity all branch on IsGroup, on the kind of client and on
 * EqualsBehaviour.
 */
using System;
using System.Xml.Serialization;

using System.Collections.Generic;
using System.ComponentModel;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;


namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
	/// <summary>
	/// The class is serialized as the Parties_Acte XML type, and it is validated both through
	/// property validators and through its own SelfValidation method.
	/// </summary>
	[Serializable()]
	[XmlType(TypeName = "Parties_Acte")]
	[HasSelfValidation]
	public class PartiesActe: ComparableType<PartiesActe>, INotifyPropertyChanged, ICloneable, IPersonneContainer, IPersonne
	{
		/// <summary>
		/// This holds the error text that ValidateV1 gathers across the whole representative tree.
		/// ValidItem.IsValidObject appends to it by reference, so the pass must clear it first.
		/// </summary>
		string _errorListParties = string.Empty;

		#region Validation

		/// <summary>
		/// The RulesetV1 pass validates the descendants of this party but not this party itself. If
		/// any error text was gathered, it is reported as a single result keyed "Signataires".
		/// </summary>
		[SelfValidation(Ruleset="RulesetV1")]
		private void ValidateV1(ValidationResults results)
		{
			// Without this reset, errors from an earlier validation run would carry over into this
			// one.
			_errorListParties = string.Empty;
			ValidateParties(Representants);
			if (!string.IsNullOrEmpty(_errorListParties))
				results.AddResult(new ValidationResult(_errorListParties, this, "Signataires", null, null));
	}
		/// <summary>
		/// Walks the representative tree depth-first and checks each party against one of two
		/// rulesets, appending any errors to the shared error field.
		/// </summary>
		private void ValidateParties(IEnumerable<PartiesActe> parties)
		{
			foreach (PartiesActe partie in parties)
			{
				// A group party is never validated itself, but its children are still visited by
				// the recursive call below.
				if (!partie.IsGroup)
				{
					// A party that represents another party is checked with RulesetV1Representant.
					// A party with no Represente is checked with RulesetV1.
					if (partie.Represente != null)
						ValidItem.IsValidObject(partie, "RulesetV1Representant", ref _errorListParties);
					else
						ValidItem.IsValidObject(partie, "RulesetV1", ref _errorListParties);
				}
				// The recursion ends at leaves, because the Representants getter always returns a
				// collection, empty or not, and never null.
				ValidateParties(partie.Representants);
			}
		}

		#endregion Validation
		#region CRPCEN


		[XmlAttribute(AttributeName = "crpcen", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		public string CRPCEN
		{
			get { return _crpcen; }
			set
			{
				if (_crpcen != value)
				{
					_crpcen = value;
					NotifyPropertyChanged("CRPCEN");
				}
			}
		}
		private string _crpcen = string.Empty;

		#endregion CRPCEN
		#region Identifiant

		/// <summary>
		/// Ruleset2007 limits the length to 1–10. Both patterns must match the whole value and
		/// allow at most one leading blank, followed by an allowed non-blank character.
		/// </summary>
		[XmlAttribute(AttributeName = "identifiant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
		[StringLengthValidator(1, 10, Ruleset = "Ruleset2007",
			MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007",
			MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008",
			MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		public string Identifiant
		{
			get { return _identifiant; }
			set
			{
				if (_identifiant != value)
				{
					_identifiant = value;
					NotifyPropertyChanged("Identifiant");
				}
			}
		}
		private string _identifiant = string.Empty;

		/// <summary>
		/// Identifiant d'un Client MICEN
		/// </summary>
		/// <returns>ID_XXXXX</returns>
		public string IdentifiantClientMicen
		{
			get
			{
				// The ID_ prefix is added to the identifier of whichever client is present. For
				// example, a natural person with Identifiant 42 gives "ID_42". When no natural
				// person is set, the legal-entity client is read.
				if (IsPersonnePhysique())
					return string.Format("ID_{0}", ClientPersonnePhysique.Identifiant);
				else
					return string.Format("ID_{0}", ClientPersonneMorale.Identifiant);
			}
		}

		#endregion Identifiant
		#region PartiesActe.Qualite

		[XmlAttribute(AttributeName = "qualite", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Enum_Qualite_intervention Qualite
		{
			get { return _qualite; }
			set
			{
				if (_qualite != value)
				{
                    _qualite = value;
                    NotifyPropertyChanged("Qualite");
				}
			}
		}
		private Enum_Qualite_intervention _qualite;
		
		[XmlAttribute(AttributeName = "qualiteDisplayName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string QualiteDisplayName
		{
			get { return _qualiteDisplayName; }
			set
			{
				if (_qualiteDisplayName != value)
				{
					_qualiteDisplayName = value;
					NotifyPropertyChanged("QualiteDisplayName");
				}
			}
		}
		private string _qualiteDisplayName = null;

		[XmlAttribute(AttributeName = "qualiteCodeVariableActe", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public CodesVariableActe QualiteCodeVariableActe
		{
			get { return _qualiteCodeVariableActe; }
			set
			{
				if (_qualiteCodeVariableActe != value)
				{
					_qualiteCodeVariableActe = value;
					NotifyPropertyChanged("QualiteCodeVariableActe");
				}
			}
		}
		/// <summary>
		/// The default marks a new party as a group party until a real quality code is assigned.
		/// </summary>
		private CodesVariableActe _qualiteCodeVariableActe = CodesVariableActe.Z2_CODE_PARTIE_GROUPE;

		[XmlAttribute(AttributeName = "qualiteInternalCode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string QualiteInternalCode
		{
			get { return _qualiteInternalCode; }
			set
			{
				if (_qualiteInternalCode != value)
				{
					_qualiteInternalCode = value;
					NotifyPropertyChanged("QualiteInternalCode");
				}
			}
		}
		private string _qualiteInternalCode = null;
		#endregion PartiesActe.Qualite
		#region IsActive


		/// <summary>
		/// The getter can force false whatever was stored, while the setter only records the
		/// caller's wish.
		/// </summary>
		public bool IsActive
		{
			get 
			{
				// A non-group party that has representatives is inactive, because those
				// representatives act for it.
				if (!IsGroup && Representants.Count > 0)
					return false;
				// IsPersonneMoral is true whenever no natural-person client is set, so a party
				// with no client at all is also inactive.
				if (IsPersonneMoral)
					return false;

				return _isActive;
			}
			set
			{
				if (_isActive != value)
				{
					_isActive = value;
					NotifyPropertyChanged("IsActive");
				}
			}
		}
		private bool _isActive = true;

		#endregion IsActive

		#region Lieu Signature
		public string LieuSignature
		{
			get { return _lieuSignature; }
			set
			{
				if (_lieuSignature != value)
				{
					_lieuSignature = value;
					NotifyPropertyChanged("LieuSignature");
				}
			}
		}
		/// <summary>
		/// Parties sign at the office unless told otherwise.
		/// </summary>
		private string _lieuSignature = "A l'office";

		#endregion Lieu Signature
		#region Mention
		public string Mention
		{
			get { return _mention; }
			set
			{
				if (_mention != value)
				{
					_mention = value;
					NotifyPropertyChanged("Mention");
				}
			}
		}
		private string _mention = string.Empty;

		public bool HasMention
		{
			get { return !string.IsNullOrEmpty(this.Mention); }
		}
		#endregion Mention
		#region Informations

        /// <summary>
        /// This sentinel value stored in Informations tells InformationsLibelle to show
        /// LibelleSignataireMicenByDefault in its place.
        /// </summary>
        public const string DEFAULT_LIBELLE_SIGNATAIRE_MICEN = "DEFAULT_LIBELLE_SIGNATAIRE_MICEN";

		public string Informations
		{
			get { return _informations; }
			set
			{
				if (_informations != value)
				{
					_informations = value;
					NotifyPropertyChanged("Informations");
				}
			}
		}
		private string _informations = string.Empty;

        public string InformationsLibelle
        {
            get {
                // The comparison is exact and case-sensitive against the sentinel, and any other
                // text is returned unchanged.
                if (_informations.Equals(DEFAULT_LIBELLE_SIGNATAIRE_MICEN))
                {
                    return this.LibelleSignataireMicenByDefault;
                }
                else
                    return _informations;
            }
        }

        public string LibelleSignataireMicenByDefault
        {
            get { return _libelleSignataireMicenByDefault; }
            set
            {
                if (_libelleSignataireMicenByDefault != value)
                {
                    _libelleSignataireMicenByDefault = value;
                    NotifyPropertyChanged("LibelleSignataireMicenByDefault");
                }
            }
        }
        private string _libelleSignataireMicenByDefault = string.Empty;
        #endregion Informations
        #region ClientPersonnePhysique


		[XmlElement(Type = typeof(PersonnePhysiqueType), ElementName = "client-personne-physique",
			IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[ObjectValidator("RulesetV1", Ruleset = "RulesetV1")]
		[ObjectValidator("RulesetV1Representant", Ruleset = "RulesetV1Representant")]
		public PersonnePhysiqueType ClientPersonnePhysique
		{
			get { return _clientPersonnePhysique;}
			set
			{
				// Setting a non-null natural person clears the legal entity through its property
				// setter, which also raises a notification for ClientPersonneMorale. Setting null
				// leaves the legal entity as it is.
				if (_clientPersonnePhysique != value)
				{
					_clientPersonnePhysique = value;
								
					if (value != null)
						ClientPersonneMorale = null;
					NotifyPropertyChanged("ClientPersonnePhysique");
				}
			}
		}

          #endregion ClientPersonnePhysique
          #region ClientPersonneMorale
        PersonnePhysiqueType _clientPersonnePhysique = null;

        [XmlElement(Type = typeof(PersonneMoraleType), ElementName = "client-personne-morale",
            IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("RulesetV1", Ruleset = "RulesetV1")]
        public PersonneMoraleType ClientPersonneMorale
		{
			get { return _clientPersonneMorale;}
			set
			{
				if (_clientPersonneMorale != value)
				{
					_clientPersonneMorale = value;

					// Here the backing field is cleared directly, so no notification is raised for
					// ClientPersonnePhysique when the legal entity replaces it.
					if (value != null)
						_clientPersonnePhysique = null;
					NotifyPropertyChanged("ClientPersonneMorale");
				}
			}
		}
		PersonneMoraleType _clientPersonneMorale = null;
		#endregion ClientPersonneMorale


		#region notifyChange
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Handlers are invoked synchronously on the caller's thread, and nothing happens when no
		/// handler is subscribed.
		/// </summary>
		private void NotifyPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion notifyChange

		#region ctor
		public PartiesActe()
		{
			// A new party takes the office's CRPCEN from Parametres. The copy constructor below
			// skips this step and copies the source's value instead.
			CRPCEN = Parametres.CrpcenEtudePourTeleacte;
			this.Representants = new PartiesActeCollection();
		}

		#endregion ctor
		#region HasClientePpPersonneMorale

		public PartiesActe(PartiesActe src)
		{
			CopyFrom(src);
		}

		/// <summary>
		/// The scalar fields are copied straight into the backing fields, so they raise no
		/// notifications. The clients, Represente and Representants are instead cloned deeply
		/// through their setters.
		/// </summary>
		public void CopyFrom(PartiesActe src)
		{
			this._identifiant = src._identifiant;
			this._qualite = src._qualite;
			this._isActive = src._isActive;
			this._crpcen = src._crpcen;
			this._lieuSignature = src._lieuSignature;
			this._isGroup = src._isGroup;
			this._conjointsLibelleAase = src._conjointsLibelleAase;
			this._mention = src._mention;
			this._informations = src._informations;
            this._libelleSignataireMicenByDefault = src.LibelleSignataireMicenByDefault;
			this._isPartieFromActe = src._isPartieFromActe;
			this._qualiteDisplayName = src._qualiteDisplayName;
			this._qualiteCodeVariableActe = src._qualiteCodeVariableActe;
			this._qualiteInternalCode = src._qualiteInternalCode;
            this._notaireEnSecond = src._notaireEnSecond;
            this.EqualsBehaviour = src.EqualsBehaviour;

			// The legal entity is assigned first and the natural person second. Because each
			// setter clears the other client, a source holding only one kind still yields a copy
			// holding only that kind.
			if (src._clientPersonneMorale != null)
				this.ClientPersonneMorale = (PersonneMoraleType)src._clientPersonneMorale.Clone();
			else
				this.ClientPersonneMorale = null;

			if (src._clientPersonnePhysique != null)
				this.ClientPersonnePhysique = (PersonnePhysiqueType)src._clientPersonnePhysique.Clone();
			else
				this.ClientPersonnePhysique = null;

			if (src._represente != null)
				this.Represente = (PartiesActe)src._represente.Clone();
			else
				this.Represente = null;

			// Setting the collection to null makes the getter build a new, empty collection, so
			// the clones land in a collection that is not shared with the source.
			this.Representants = null;
			if (src.Representants != null && src.Representants.Count > 0)
			{
				foreach (PartiesActe p in src.Representants)
				{
					PartiesActe partieClone = p.Clone() as PartiesActe;
					// A clone is skipped when Representants.Contains already reports it. What
					// counts as a match depends on the clones' EqualsBehaviour, which CopyFrom has
					// copied.
					if (partieClone != null && !this.Representants.Contains(partieClone))
						this.Representants.Add(partieClone);
				}
			}
		}

		public Equals_Behaviour EqualsBehaviour { get; set; }

		public override bool Equals(object obj)
		{
			return IsEqual(obj as PartiesActe);
		}

		public bool IsEqual(PartiesActe obj)
		{
			// Defaut and UserFriendlyName compare display names with EqualsIgnoreCase, so two
			// distinct parties sharing a display name are treated as equal.
			if (EqualsBehaviour == Equals_Behaviour.Defaut || EqualsBehaviour == Equals_Behaviour.UserFriendlyName)
			{
				if (obj == null)
					return false;
				return UserFriendlyName.EqualsIgnoreCase(obj.UserFriendlyName);
			}
			else if (EqualsBehaviour == Equals_Behaviour.Identifiant_UserFriendlyName_Qualite)
			{
				if (obj == null)
					return false;
				// This mode compares full identifier paths. For example, "ID_1_2" matches "id_1_2"
				// but not "ID_3_2".
				return IdentifiantTree().EqualsIgnoreCase(obj.IdentifiantTree());
			}
			// Any other EqualsBehaviour value falls back to the comparison in ComparableType.
			return base.Equals(obj);
		}

		public object Clone()
		{
			return new PartiesActe(this);
		}
		#endregion

		#region determine quel client n'est pas null
			/// <summary>
			/// Returns the natural person when one is set, otherwise the legal entity, which may be
			/// null. The IPersonne methods below delegate to this value.
			/// </summary>
			private IPersonne personneActive
			{
				get
				{
					if (IsPersonnePhysique())
						return ClientPersonnePhysique;
					else
						return ClientPersonneMorale;
				}
			}
		#endregion

		#region Implement IPersonne

		public string GetNom()
		{
			return personneActive.GetNom();
		}

		public string GetQualite(string ruleset)
		{
			return personneActive.GetQualite(ruleset);
		}

		public string GetQualite()
		{
			return personneActive.GetQualite();
		}

		public string GetPrenom()
		{
			return personneActive.GetPrenom();
		}

		public bool IsPersonnePhysique()
		{
			return _clientPersonnePhysique != null;
		}

		/// <summary>
		/// This property is simply the negation of IsPersonnePhysique, so it is also true when
		/// neither client is set.
		/// </summary>
		public bool IsPersonneMoral
		{
			get { return _clientPersonnePhysique == null; }
		}
		#endregion

		#region Representants
		/// <summary>
		/// le parent est le représentant
		/// </summary>
		[XmlElement(Type = typeof(PartiesActe), ElementName = "Representants", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PartiesActeCollection Representants
		{
			// The collection is created lazily, so reading it never returns null, even after null
			// has been assigned.
			get { return _representants ?? (_representants = new PartiesActeCollection()); }
			set
			{
				if (_representants != value)
				{
					_representants = value;
					NotifyPropertyChanged("Representants");
				}
			}
		}
		PartiesActeCollection _representants = null;

		/// <summary>
		/// exprime si la partie est seule ou représentée par une autre
		/// </summary>
		public bool HasRepresentant 
		{ 
			get
			{
				return Representants.Count > 0;
			}
		}
		#endregion

		#region Represente
		/// <summary>
		/// le parent est représenté
		/// </summary>
		[XmlElement(Type = typeof(PartiesActe), ElementName = "Represente", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public PartiesActe Represente 
		{
			get { return _represente; }
			set 
			{
				if (_represente != value)
				{
					_represente = value;
					NotifyPropertyChanged("Represente");
				}
			} 
		}
		private PartiesActe _represente = null;
		#endregion

		#region UserFriendlyName
		[XmlIgnore]
		public string UserFriendlyName
		{
			get
			{
				// A group of quality "_" that has a natural-person client is shown using the
				// spouse label from the AASE manifest.
				if (IsGroup && Qualite == Enum_Qualite_intervention._ && ClientPersonnePhysique != null)
				{
					// les couples mariés doivent avoir le formalisme demandé par l'AASE
					// "Madame ................... Monsieur ......................"
					return ConjointsLibelleAase;
				}
				else if (_isGroup)
				{
					// A group party is labelled by its quality: the display name when one is
					// given, otherwise the enum description.
					if (!string.IsNullOrEmpty(this.QualiteDisplayName))
						return (this.QualiteDisplayName);
					else
						return EnumTools.GetDescription(this.Qualite);
				}
				else if (IsPersonnePhysique())
				{
					return GetPpUfName();
				}
				else
				{
					// For a legal entity, the label reads "Raison_sociale - quality - Prenom", and
					// it is empty when no client is set.
					if (ClientPersonneMorale == null)
						return string.Empty;

					return string.Format("{0} - {1} - {2}", ClientPersonneMorale.Raison_sociale, ClientPersonneMorale.GetQualite(), ClientPersonneMorale.Prenom);
				}
			}
		}

		#region UserFriendlyNameForMicen
		[XmlIgnore]
		public string UserFriendlyNameForMicen
		{
			get
			{
				if (IsGroup && Qualite == Enum_Qualite_intervention._ && ClientPersonnePhysique != null)
				{
					// les couples mariés doivent avoir le formalisme demandé par l'AASE
					// "Madame ................... Monsieur ......................"
					return ConjointsLibelleAase;
				}
				else if (_isGroup)
				{
					if (!string.IsNullOrEmpty(this.QualiteDisplayName))
						return (this.QualiteDisplayName);
					else
						return EnumTools.GetDescription(this.Qualite);
				}
				else if (IsPersonnePhysique())
				{					
					return GetPpUfNameForMicen();
				}
				else
				{
					if (ClientPersonneMorale == null)
						return string.Empty;

					return string.Format("{0} - {1} - {2}", ClientPersonneMorale.Raison_sociale, ClientPersonneMorale.GetQualite(), ClientPersonneMorale.Prenom);
				}
			}
		}
		/// <summary>
		/// This builds the same pieces as GetPpUfName, but it uses the single Prenom and no birth
		/// date. The whole string is trimmed before Proper is applied.
		/// </summary>
		public string GetPpUfNameForMicen() //formattage spécial Micen
		{
			if (this.NotaireEnSecond)
                return strings.Proper(("Maître" + " " + ClientPersonnePhysique.Etat_civil.Nom.ToUpper() + " " + ClientPersonnePhysique.Etat_civil.Prenom).Trim());
			else
				return
					(strings.Proper((ClientPersonnePhysique.Etat_civil.Civilite.ToString().Replace("_", string.Empty) + " " + ClientPersonnePhysique.Etat_civil.Nom.ToUpper() + " " + ClientPersonnePhysique.Etat_civil.Prenom).Trim()));
		}
		#endregion
		
		public string GetPpUfName()
		{
			// A second notary is labelled "Maître", then the surname in upper case, then the first
			// name. Otherwise the civility enum name is used with its underscores removed, so a
			// value named A_B becomes AB, followed by the surname, all first names and the birth
			// date.
			if (this.NotaireEnSecond)
                return strings.Proper(("Maître" + " " + this.ClientPersonnePhysique.Etat_civil.Nom.ToUpper() + " " + this.ClientPersonnePhysique.Etat_civil.Prenom).Trim());
			else
				return
					(strings.Proper(ClientPersonnePhysique.Etat_civil.Civilite.ToString().Replace("_", string.Empty) + " " + ClientPersonnePhysique.Etat_civil.Nom.ToUpper() + " " + ClientPersonnePhysique.Etat_civil.Prenoms.Trim() + " " + ClientPersonnePhysique.Etat_civil.Date_naissance.Trim()));
		}
		#endregion
		#region UserFriendlyNameComplement

		public string UserFriendlyNameComplement
		{
			get
			{
				if (IsPersonnePhysique())
				{
					// The full first-name list is returned only when there is more than one first
					// name. A single first name is already part of the display name.
					if (ClientPersonnePhysique.Etat_civil.PrenomCollection.Count > 1)
						return ClientPersonnePhysique.Etat_civil.Prenoms;
				}
				return string.Empty;
			}
		}
		#endregion
		#region Adresse pour UserFriendlyAdresse
		
		[XmlIgnore]
		public string UserFriendlyAdresse
		{
			get 
			{
				// The first address of a natural person takes priority. A legal entity's single
				// address is used next, and an empty string is returned when there is none.
				if (IsPersonnePhysique() && ClientPersonnePhysique.AdresseCollection.Count > 0)
					return ClientPersonnePhysique.AdresseCollection[0].GetUserFriendlyAdresse();
				
				if (ClientPersonneMorale != null && ClientPersonneMorale.Adresse != null)
					return ClientPersonneMorale.Adresse.GetUserFriendlyAdresse();

				return string.Empty;
			}
		}
		
		#endregion

		#region prise en compte des métadonnées venant des manifeste d'acte d'AASE

		#region ConjointsLibelleAase
		public string ConjointsLibelleAase
		{
			get { return _conjointsLibelleAase; }
			set
			{
				if (_conjointsLibelleAase != value)
				{
					_conjointsLibelleAase = value;
					NotifyPropertyChanged("ConjointsLibelleAase");
				}
			}
		}
		private string _conjointsLibelleAase = string.Empty;
		#endregion
		#region HasConjointInList
		public bool HasConjointInList
		{
			get { return _hasConjointInList; }
			set
			{
				if (_hasConjointInList != value)
				{
					_hasConjointInList = value;
					NotifyPropertyChanged("HasConjointInList");
				}
			}
		}
		private bool _hasConjointInList = false;
		#endregion
		#endregion prise en compte des métadonnées venant des manifeste d'acte d'AASE

		#region IdRepresente
		public string IdRepresente
		{
			get { return _idRepresente; }
			set 
			{
				if (_idRepresente != value)
				{
					_idRepresente = value;
					NotifyPropertyChanged("IdRepresente");
				}
			}
		}
		private string _idRepresente;
		#endregion

		#region GetLastRepresentant
		/// <summary>
		/// Collects the leaves of the representative tree below the given party, depth-first and in
		/// collection order. The starting party itself is never added. For example, A with children
		/// B (a leaf) and C (whose only child is D) yields B, D.
		/// </summary>
		public static void GetLastRepresentant(PartiesActe partie, ref PartiesActeCollection lastRepresentants)
		{
			if (lastRepresentants == null)
				lastRepresentants = new PartiesActeCollection();

			foreach (PartiesActe p in partie.Representants)
			{
				if (p.Representants.Count == 0)
					lastRepresentants.Add(p);
				else
					GetLastRepresentant(p, ref lastRepresentants);
			}
		}
		#endregion

		#region IsGroup
		private bool _isGroup = false;
		public bool IsGroup
		{
			get{return _isGroup;}
			set
			{
				if (_isGroup != value)
				{
					_isGroup = value;
					NotifyPropertyChanged("IsGroup");
				}
			}
		}
		#endregion

		#region IsPartieFromActe
		private bool _isPartieFromActe = false;
		public bool IsPartieFromActe
		{
			get { return _isPartieFromActe; }
			set
			{
				if (_isPartieFromActe != value)
				{
					_isPartieFromActe = value;
					NotifyPropertyChanged("IsPartieFromActe");
				}
			}
		}
		#endregion

		#region
		[XmlIgnore]
		public bool IsClientWinnot
		{
			get
			{
				// The natural-person branch needs no null check, because IsPersonneMoral being
				// false means that client is set.
				if (IsPersonneMoral)
					return ClientPersonneMorale != null && ClientPersonneMorale.IsClientPersonneMoraleDeWinNot;
				else
					return ClientPersonnePhysique.IsClientPersonnePhysiqueDeWinNot;
			}
		}

		public enum Equals_Behaviour
		{
			Defaut = 0,
			UserFriendlyName = 1, //comparaison sur Nom + Prenom
			Identifiant_UserFriendlyName_Qualite = 2 //comparaison sur IdentifiantTree()
		}
		#endregion

		#region IsValidMicen
		/// <summary>
		/// A party representing a non-group parent is checked with RulesetV1Representant. Any other
		/// non-group party is checked with RulesetV1, and a group party is always valid.
		/// </summary>
		public bool IsValidMicen
		{
			get
			{
				if (Represente != null && !Represente.IsGroup)
					return ValidItem.IsValidObject(this, "RulesetV1Representant");
				else if (!this.IsGroup)
					return ValidItem.IsValidObject(this, "RulesetV1");
				return true;
			}
		}
		#endregion

		#region IdentifiantTree

		/// <summary>
		/// Builds an identifier path by climbing Represente up to the root, which gives "ID_" plus
		/// its own identifier. Each level below appends "_" and its identifier. For example, child
		/// 2 under root 1 gives "ID_1_2".
		/// </summary>
		public string IdentifiantTree()
		{
			if (Represente != null)
				return IdentifiantTree(Represente);
			return string.Format("ID_{0}", Identifiant);
		}
		/// <summary>
		/// The parent's path is computed first, so the identifier of the current party always ends
		/// up last in the string.
		/// </summary>
		public string IdentifiantTree(PartiesActe parent)
		{
			return string.Format("{0}_{1}", parent.IdentifiantTree(), Identifiant);
		}
		#endregion

		/// <summary>
		/// Climbs Represente while the parent exists and is not a group. The result is the highest
		/// non-group ancestor, and it is this party when the parent is null or a group.
		/// </summary>
		public PartiesActe GetTopParentNotGroup()
		{
			if (Represente == null || Represente.IsGroup)
				return this;

			return Represente.GetTopParentNotGroup();
		}

        #region
        private bool _notaireEnSecond = false;
        //permet de différencier le notaire instrumentaire du notaire en second lorsque le notaire instrumentaire n'est pas client teleactes
        public bool NotaireEnSecond
        {
            get { return _notaireEnSecond; }
            set
            {
                if (_notaireEnSecond != value)
                {
                    _notaireEnSecond = value;
                    NotifyPropertyChanged("NotaireEnSecond");
                }
            }
        }
        #endregion
    }


}
