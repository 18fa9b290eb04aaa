/*
 * Represents a legal entity ("personne morale") as a record that can be written to XML, mapped to
 * database columns and checked by several validation rulesets. Rule-based attributes carry the
 * per-ruleset field checks. The Validate2008 and Validate2009 methods add rules that span several
 * fields, using the juridical-category helpers IsCommune, IsDepartement, IsAutreOrganismePublic
 * and IsRcsToujoursImmatriculable. Most setters raise PropertyChanged only when the value really
 * changes. Edits made inside the held AdresseType are relayed as an "Adresse" change, and the
 * handler is moved whenever the address is replaced. CopyFrom writes raw fields without
 * notification, CopyFromWithNotifyPropertyChanged goes through the setters, and CopyFromOS4 merges
 * in only the source's non-blank values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Enumerations;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    // The class is serialized under the XML type name Personne_Morale_Type and mapped to the
    // clientpm table. HasSelfValidation makes the validation framework call the methods tagged
    // SelfValidation for the matching ruleset, alongside the per-property validator attributes.
    [XmlType(TypeName = "Personne_Morale_Type")]
    [DataMapTable("clientpm")]
#pragma warning disable 0618
    [HasSelfValidation()]
#pragma warning restore 0618
    [Serializable]
    public class PersonneMoraleType
        :
#pragma warning disable 0618
        ComparableType<PersonnePhysiqueType>
#pragma warning restore 0618
        , INotifyPropertyChanged
        , ICloneable
#pragma warning disable 0618
        , IPersonne
#pragma warning restore 0618
    {
        #region PropertiesDeclaration

        /// <summary>
        /// Flag copied by both CopyFrom methods and set without notification. Equals and IsEmpty do
        /// not read it.
        /// </summary>
        private bool _isClientPersonneMoraleDeWinNot;

        /// <summary>
        /// Starts as null, unlike most string fields here, which start empty. The
        /// OrigineInformations getter returns it unchanged, so callers can receive null.
        /// </summary>
        private string _origineInformations;

        /// <summary>
        /// Address owned by this record. While it is held, Adresse_PropertyChanged is subscribed to
        /// it, so this field must only be replaced through the Adresse setter or CopyFrom, which
        /// move the handler.
        /// </summary>
        private AdresseType _Adresse;

        /// <summary>
        /// Backing field only for Mel. None of the copy, comparison or emptiness methods read it.
        /// </summary>
        private string _mel;

        /// <summary>
        /// Backing field only for RetourFichierImmobilier. None of the copy methods touch it, so a
        /// copy keeps whatever value it already had.
        /// </summary>
        private RetourFichierImmobilierMorale _retourFichierImmobilier;

        // Identifiant pour la classe PersonneMoraleType
        private string _Identifiant = string.Empty;

        // Raison_sociale pour la classe PersonneMoraleType
        private string _Raison_sociale = string.Empty;

        // Categorie_juridique_deux pour la classe PersonneMoraleType
        private CategorieJuridiqueDeuxChiffres _categorieJuridiqueDeuxChiffres = 0;

        // Categorie_juridique_quatre pour la classe PersonneMoraleType
        private CategorieJuridiqueQuatreChiffres _categorieJuridiqueQuatreChiffres = 0;

        // Ville_siege_social pour la classe PersonneMoraleType
        private string _Ville_siege_social = string.Empty;

        /// <summary>
        /// Getter turns a null here into an empty string and writes it back, so readers of
        /// VilleDeclarationRCS never see null.
        /// </summary>
        private string _villeDeclarationRCS = string.Empty;

        // Situation_rcs pour la classe PersonneMoraleType
        private Enum_Situation_RCS _Situation_rcs = 0;

        // Immatriculation pour la classe PersonneMoraleType
        private string _Immatriculation = string.Empty;

        // Sigle pour la classe PersonneMoraleType
        private string _Sigle = string.Empty;

        // Lieu_depot_statuts pour la classe PersonneMoraleType
        private string _Lieu_depot_statuts = string.Empty;

        /// <summary>
        /// Text form of _Date_depot_statuts, used by the date-format validators and the interface.
        /// The string property keeps it and the DateTime in step.
        /// </summary>
        private string _Date_depot_statuts_ForValidationAndInterfaceOnly = string.Empty;

        // Date_depot_statuts pour la classe PersonneMoraleType
        private DateTime _Date_depot_statuts = DateTime.MinValue;

        /// <summary>
        /// Text form of _Date_dissolution, kept in step with it by
        /// Date_dissolution_ForValidationAndInterfaceOnly in the same way as the statutes-deposit
        /// pair.
        /// </summary>
        private string _Date_dissolution_ForValidationAndInterfaceOnly = string.Empty;

        // Date_dissolution pour la classe PersonneMoraleType
        private DateTime _Date_dissolution = DateTime.MinValue;

        /// <summary>
        /// A new record starts as NonVerifie. CopyFrom and CopyFromWithNotifyPropertyChanged carry
        /// the source's state across.
        /// </summary>
        private EtatVerificationAnf _etatVerificationANF = EtatVerificationAnf.NonVerifie;

        #endregion PropertiesDeclaration

        #region constructors

        // Contructeur par defaut de la classe PersonneMoraleType
        public PersonneMoraleType()
        {
            // Adresse is still null at this point, so nothing is hooked yet. The handler is
            // attached later, when the Adresse setter or CopyFrom assigns an address.
            InitEvents();
        }

        // Contructeur avec paramètres de la classe PersonneMoraleType
        public PersonneMoraleType(PersonneMoraleType source)
        {
            // CopyFrom hooks the handler to the copied address.
            InitEvents();
            // A null source throws at the first access to source.Adresse inside CopyFrom.
            CopyFrom(source);
        }

        #endregion constructors

        #region private and internal methods
        /// <summary>
        /// Ensures Adresse_PropertyChanged is subscribed exactly once to the current address. When
        /// there is no address, it does nothing.
        /// </summary>
        private void InitEvents()
        {
            if (Adresse != null)
            {
                // Removing before adding makes repeated calls for the same address harmless.
                // Removing a handler that is not attached is a no-op for .NET events, and without
                // this step each address edit would be relayed once per extra call.
                Adresse.PropertyChanged -= new PropertyChangedEventHandler(Adresse_PropertyChanged);
                Adresse.PropertyChanged += new PropertyChangedEventHandler(Adresse_PropertyChanged);
            }
        }

        /// <summary>
        /// Relays any change inside the address as a change of "Adresse" on this record. Listeners
        /// bound to the record see nested edits, but the name of the inner property is dropped.
        /// </summary>
        private void Adresse_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Adresse");
        }

        #endregion private and internal methods

        #region public static methods

        /// <summary>
        /// Returns the four-digit juridical categories that IsCommune treats as communes. That
        /// makes ComDepOrgRCSValid require Situation_rcs N for them.
        /// </summary>
        public static List<CategorieJuridiqueQuatreChiffres> CategoriesCommunes()
        {
            // A new list is built on each call, including every read of IsCommune.
            List<CategorieJuridiqueQuatreChiffres> res = new List<CategorieJuridiqueQuatreChiffres>();

            res.Add(CategorieJuridiqueQuatreChiffres._7210);//176
            res.Add(CategorieJuridiqueQuatreChiffres._7312);//181
            res.Add(CategorieJuridiqueQuatreChiffres._7313);//182
            res.Add(CategorieJuridiqueQuatreChiffres._7314);//183
            res.Add(CategorieJuridiqueQuatreChiffres._7341);//188
            res.Add(CategorieJuridiqueQuatreChiffres._7342);//189
            res.Add(CategorieJuridiqueQuatreChiffres._7343);//190
            res.Add(CategorieJuridiqueQuatreChiffres._7345);//191
            res.Add(CategorieJuridiqueQuatreChiffres._7346);//192
            res.Add(CategorieJuridiqueQuatreChiffres._7347);//193
            res.Add(CategorieJuridiqueQuatreChiffres._7348);//194
            // Callers get their own list, so adding to or removing from it changes no other
            // caller's result.
            return res;
        }

        #endregion public static methods

        #region Implements ICloneable

        /// <summary>
        /// Copies the fields raw, so no PropertyChanged is raised on this object. The string date
        /// fields are not copied; their getters rebuild them from the copied dates whenever those
        /// dates are set. Mel and RetourFichierImmobilier are left as they were.
        /// </summary>
        public void CopyFrom(PersonneMoraleType source)
        {
            // The old address is unhooked first; otherwise it would keep relaying its changes into
            // this record after being replaced.
            if (this._Adresse != null)
                this._Adresse.PropertyChanged -= new PropertyChangedEventHandler(Adresse_PropertyChanged);
            // The copy gets its own object from AdresseType.Clone instead of the source's
            // instance. A source without an address leaves this record without one too.
            if (source.Adresse != null)
                this._Adresse = (AdresseType)source.Adresse.Clone();
            else
                this._Adresse = null;
            // Hooks the handler onto the freshly cloned address. It must run after _Adresse is
            // assigned.
            InitEvents();
            _isClientPersonneMoraleDeWinNot = source._isClientPersonneMoraleDeWinNot;
            _Identifiant = source._Identifiant;
            _categorieJuridiqueDeuxChiffres = source._categorieJuridiqueDeuxChiffres;
            _categorieJuridiqueQuatreChiffres = source._categorieJuridiqueQuatreChiffres;
            _Date_depot_statuts = source._Date_depot_statuts;
            _Date_dissolution = source._Date_dissolution;
            _Immatriculation = source._Immatriculation;
            _Lieu_depot_statuts = source._Lieu_depot_statuts;
            _Raison_sociale = source._Raison_sociale;
            _Sigle = source._Sigle;
            _Situation_rcs = source._Situation_rcs;
            _Ville_siege_social = source._Ville_siege_social;
            // Read through the getter, which also turns a null in the source into an empty string.
            _villeDeclarationRCS = source.VilleDeclarationRCS;
            _origineInformations = source._origineInformations;
            _etatVerificationANF = source._etatVerificationANF;
        }

        /// <summary>
        /// Goes through the setters so that each value that really changes raises its own
        /// PropertyChanged, while equal values raise nothing. The Identifiant setter raises no
        /// event.
        /// </summary>
        public void CopyFromWithNotifyPropertyChanged(PersonneMoraleType source)
        {
            // Through the setter, the address event is moved to the new address.
            if (source.Adresse != null)
                Adresse = (AdresseType)source.Adresse.Clone();
            else
                Adresse = null;
            // Assigned to the field directly, so no change event is raised for this flag.
            _isClientPersonneMoraleDeWinNot = source._isClientPersonneMoraleDeWinNot;
            Identifiant = source._Identifiant;
            CategorieJuridiqueDeuxChiffres = source._categorieJuridiqueDeuxChiffres;
            CategorieJuridiqueQuatreChiffres = source._categorieJuridiqueQuatreChiffres;
            // The DateTime setter does not touch the string field. That field is refreshed from
            // the date on its next read when the date is not MinValue.
            Date_depot_statuts = source._Date_depot_statuts;
            Date_dissolution = source._Date_dissolution;
            Immatriculation = source._Immatriculation;
            Lieu_depot_statuts = source._Lieu_depot_statuts;
            Raison_sociale = source._Raison_sociale;
            Sigle = source._Sigle;
            Situation_rcs = source._Situation_rcs;
            Ville_siege_social = source._Ville_siege_social;
            VilleDeclarationRCS = source.VilleDeclarationRCS;
            OrigineInformations = source.OrigineInformations;
            EtatVerificationANF = source.EtatVerificationANF;
        }

        // copy from OS4
        public void CopyFromOS4(PersonneMoraleType source)
        {
            // Merges values coming from another source into this record instead of replacing it. A
            // blank or whitespace source value leaves the current one in place, so only filled-in
            // data overwrites. Each assignment goes through a setter and raises its change event.
            if (!string.IsNullOrWhiteSpace(source.Immatriculation))
                Immatriculation = source.Immatriculation;

            if (!string.IsNullOrWhiteSpace(source._Raison_sociale))
                 Raison_sociale = source._Raison_sociale;

            // The guard reads this record's own situation. When it is already I, it is kept;
            // otherwise the source's situation is taken as is, including its default value.
            if(this.Situation_rcs != Enum_Situation_RCS.I)
                Situation_rcs = source.Situation_rcs;

            if(!String.IsNullOrWhiteSpace(source.VilleDeclarationRCS))
                VilleDeclarationRCS = source.VilleDeclarationRCS;

            if (!string.IsNullOrWhiteSpace(source.Sigle))
                Sigle = source.Sigle;

            // Moves the date as text. The source getter renders its date with ToShortDateString,
            // and the setter here parses it back with DateTime.TryParse under the current culture.
            // Text that fails to parse is stored but leaves the DateTime unchanged.
            if (!string.IsNullOrWhiteSpace(source.Date_depot_statuts_ForValidationAndInterfaceOnly))
                Date_depot_statuts_ForValidationAndInterfaceOnly = source.Date_depot_statuts_ForValidationAndInterfaceOnly;

            if (!string.IsNullOrWhiteSpace(source.Ville_siege_social))
                Ville_siege_social = source.Ville_siege_social;

            if (!string.IsNullOrWhiteSpace(source.Lieu_depot_statuts))
                Lieu_depot_statuts = source.Lieu_depot_statuts;

            // Same text round trip as the statutes date. A source with no dissolution date and no
            // stored text yields an empty string, which the guard skips.
            if (!string.IsNullOrWhiteSpace(source.Date_dissolution_ForValidationAndInterfaceOnly))
                Date_dissolution_ForValidationAndInterfaceOnly = source.Date_dissolution_ForValidationAndInterfaceOnly;

            // The null-conditional makes a source without an address count as blank, so the
            // current address is kept. When taken, the address is assigned by reference, and both
            // records then hold and listen to the same AdresseType instance.
            if (!string.IsNullOrWhiteSpace(source.Adresse?.GetUserFriendlyAdresse()))
                Adresse = source.Adresse;
        }

        // Méthode Clone de la classe PersonneMoraleType
        public object Clone()
        {
            // Uses the copy constructor, so the clone gets its own address copy and starts with no
            // PropertyChanged subscribers.
            return new PersonneMoraleType(this);
        }

        #endregion Implemente ICloneable

        #region Implements IPersonne

        /// <summary>
        /// Kept for IPersonne callers; it returns the same value as Nom.
        /// </summary>
        [Obsolete("Utiliser la propriété Nom")]
        public string GetNom()
        {
            return Nom;
        }

        /// <summary>
        /// Display name derived from Raison_sociale with surrounding spaces trimmed; " ABC " gives
        /// "ABC". A null raison sociale gives an empty string.
        /// </summary>
        public string Nom
        {
            get { if (_Raison_sociale == null) return string.Empty; else return _Raison_sociale.Trim(); }
        }

        /// <summary>
        /// Passes an empty ruleset name. Which category description is then chosen depends on how
        /// TeleactesCommon.RulesetEqualOrIsGreaterThan2008 treats that empty name.
        /// </summary>
        public string GetQualite()
        {
            return GetQualite(String.Empty);
        }

        /// <summary>
        /// Builds the quality label from the description of the juridical category. It starts from
        /// the two-digit category and switches to the four-digit one for rulesets from 2008 on, or
        /// when the two-digit description is null or empty.
        /// </summary>
        public string GetQualite(String ruleset)
        {
            String result = this.CategorieJuridiqueDeuxChiffres.GetDescriptionOfEnum();

            if (TeleactesCommon.RulesetEqualOrIsGreaterThan2008(ruleset) || String.IsNullOrEmpty(result))
                result = this.CategorieJuridiqueQuatreChiffres.GetDescriptionOfEnum();

            // Any leading code before the first " - " is stripped. A description such as "XX -
            // Libellé" becomes "Libellé", and one without the separator is returned whole.
            Int32 sepIndex = result.IndexOf(" - ");

            // Adding 3 skips the three characters of " - " itself.
            if (sepIndex >= 0)
                result = result.Substring(sepIndex + 3);

            return result;
        }

        [Obsolete("Utiliser la propriété Prenom")]
        public string GetPrenom()
        {
            return Prenom;
        }

        /// <summary>
        /// IPersonne's first-name slot is filled with the head-office city, and, like that getter,
        /// never returns null.
        /// </summary>
        public string Prenom
        {
            get { return Ville_siege_social; }
        }

        /// <summary>
        /// Constant false, letting IPersonne callers tell this type apart from a natural person.
        /// </summary>
        public bool IsPersonnePhysique()
        {
            return false;
        }

        /// <summary>
        /// Returns true only when the address is missing or empty and every listed field still
        /// holds its default value. Identifiant, VilleDeclarationRCS, Mel, OrigineInformations,
        /// EtatVerificationANF and the client flag are not considered. Raison_sociale is not
        /// normalized by its getter, so a null value there does not equal the empty string and the
        /// record counts as not empty.
        /// </summary>
        public bool IsEmpty()
        {
            if ((Adresse == null || Adresse.IsEmpty()) &&
                CategorieJuridiqueDeuxChiffres == 0 &&
                CategorieJuridiqueQuatreChiffres == 0 &&
                Date_depot_statuts == DateTime.MinValue &&
                Date_dissolution == DateTime.MinValue &&
                Immatriculation == string.Empty &&
                Lieu_depot_statuts == string.Empty &
                Raison_sociale == string.Empty &&
                Sigle == string.Empty &&
                Situation_rcs == 0 &&
                Ville_siege_social == string.Empty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts Identifiant to a decimal under the current culture. "123" gives 123. A null
        /// identifier, text that is not a number or a value too large for decimal all give zero,
        /// the last two through the catch.
        /// </summary>
        public Decimal GetIdWinnot()
        {
            try
            {
                return Convert.ToDecimal(Identifiant);
            }
            catch
            {
                return Decimal.Zero;
            }
        }

        #endregion Implements IPersonne

#pragma warning disable 0618

        #region RG Ruleset2008

        /// <summary>
        /// Called by the validation framework for Ruleset2008. It adds at most one result, attached
        /// to the Immatriculation property, when Rg20Valide2008 fails.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2008")]
        public void Validate2008(ValidationResults results)
        {
            if (!Rg20Valide2008())
                results.AddResult(new ValidationResult("Immatriculation obligatoire si personne morale immatriculée (situationRCS=I), interdite dans les autres cas.", this, "Immatriculation", null, null));
        }

        private bool Rg20Valide2008()
        {
            if (Situation_rcs == Enum_Situation_RCS.I)
            {
                // IsNullOrEmpty treats whitespace as a value, so " " satisfies the requirement
                // here; the Ruleset2008 digit pattern on the property then rejects it.
                if (string.IsNullOrEmpty(Immatriculation))
                    return false;
            }
            else
            {
                if (IsRcsToujoursImmatriculable)
                {
                    if (!string.IsNullOrEmpty(Immatriculation))
                        return false;
                }
            }

            return true;
        }
        #endregion RG Ruleset2008

        #region RG Ruleset2009

        /// <summary>
        /// Called for Ruleset2009. The four checks run independently, each adding its own result on
        /// its own property, so one record can collect up to four errors. The immatriculation rule
        /// is shared with Ruleset2008.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        public void Validate2009(ValidationResults results)
        {
            if (!Rg20Valide2008())
                results.AddResult(new ValidationResult("Immatriculation obligatoire si personne morale immatriculée (situationRCS=I), interdite dans les autres cas.", this, "Immatriculation", null, null));
            if (!RgVilleDeclarationRCS())
                results.AddResult(new ValidationResult("Ville de déclaration au RCS  obligatoire si personne morale immatriculée/en cours d'immatriculation (situationRCS=I ou C)", this, "VilleDeclarationRCS", null, null));
            if (!Rg197LieuStatuts())
                results.AddResult(new ValidationResult("Obligatoire pour les associations et syndicats et associations syndicales libres", this, "Lieu_depot_statuts", null, null));

            if (!ComDepOrgRCSValid())
                results.AddResult(new ValidationResult("Si la catégorie juridique est de la forme commune, département ou autre organisme public , la situation RCS doit être 'non immatriculé'", this, "Situation_rcs", null, null));
        }

        private bool RgVilleDeclarationRCS()
        {
            if ((Situation_rcs == Enum_Situation_RCS.I || Situation_rcs == Enum_Situation_RCS.Immatriculé_Type_Particulier) && string.IsNullOrEmpty(VilleDeclarationRCS))
                return false;

            return true;
        }

        /// <summary>
        /// Fails only when Lieu_depot_statuts is empty and the four-digit category is one of the
        /// fourteen listed. With any place filled in, or any other category, it passes.
        /// </summary>
        private bool Rg197LieuStatuts()
        {
            if (string.IsNullOrEmpty(Lieu_depot_statuts))
            {//RG_197
                if (CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CANOT ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.W_FRATERNELLES ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.W_BIBLIOTHEQUES ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.W_PATRO ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.ONG ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.MISES_EN_REAUX ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.RESEAU_ECHANGE ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CENTRES_AIDE_SOCIALE ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.PARTI_POLITIQUE ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CLUBS_SPORTIFS ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CR_BRI_ORDRE_PROF_BARREAU ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.ORDRE_PROF_ARCHITECTS ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CS_ORDRE_AVRIF ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.ORDRE)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Si la catégorie juridique est une commune, un département ou une autre organisme public, 
        /// la situation au RCS doit être 'non immatriculé'
        /// </summary>
        private bool ComDepOrgRCSValid()
        {
            // A category matching any of the three public-body tests must have Situation_rcs N;
            // every other category passes whatever its situation.
            if (IsCommune || IsDepartement || IsAutreOrganismePublic)
            {
                if (Situation_rcs != Enum_Situation_RCS.N)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Recomputed on each read by rebuilding the CategoriesCommunes list and searching it.
        /// </summary>
        public bool IsCommune
        {
            get
            {
                return CategoriesCommunes().Contains(CategorieJuridiqueQuatreChiffres);
            }
        }

        /// <summary>
        /// True for exactly one four-digit category, _7220.
        /// </summary>
        public bool IsDepartement
        {
            get
            {
                return CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres._7220;
            }
        }

        /// <summary>
        /// True for exactly four four-digit categories and false for all others.
        /// </summary>
        public bool IsAutreOrganismePublic
        {
            get
            {
                return CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.PRIVEES_MISES_EN_REUS ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.PUBL_NATIO ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.PUBL_NATIO2 ||
                    CategorieJuridiqueQuatreChiffres == CategorieJuridiqueQuatreChiffres.CPIP;
            }
        }

        /// <summary>
        /// Tested on the enum member name rather than its value. Names of the digit-coded members
        /// start with an underscore, so one named like _92xx matches the "_92" prefix. Symbolic
        /// names such as CANOT, or the plain digits that ToString returns for an undefined value,
        /// do not match. The length check keeps Substring from throwing on names shorter than three
        /// characters.
        /// </summary>
        public bool IsAssociation
        {
            get
            {
                return CategorieJuridiqueQuatreChiffres.ToString().Length >= 3 ?
                    CategorieJuridiqueQuatreChiffres.ToString().Substring(0, 3) == "_92"
                    : false;
            }
        }

        /// <summary>
        /// Also works on the category's enum name. Character 1 is the first digit after the
        /// underscore, and characters 1–2 are the first two digits. The name of the two-digit
        /// category is used instead whenever the four-digit name is too short.
        /// </summary>
        public bool IsRcsToujoursImmatriculable
        {
            get
            {
                string RCS_ToujoursImmatrique1 = string.Empty, RCS_ToujoursImmatrique2 = string.Empty;

                // Example trace: a name "_5xxx" gives "5" and returns true, "_11xx" gives the pair
                // "11" and returns true, and "_7210" gives "7" and "72" and returns false. A
                // symbolic name such as CANOT yields letters here and never matches.
                if (CategorieJuridiqueQuatreChiffres.ToString().Length >= 2)
                    RCS_ToujoursImmatrique1 = CategorieJuridiqueQuatreChiffres.ToString().Substring(1, 1);
                else if (CategorieJuridiqueDeuxChiffres.ToString().Length >= 2)
                    RCS_ToujoursImmatrique1 = CategorieJuridiqueDeuxChiffres.ToString().Substring(1, 1);

                // Checked separately from the single digit, so a name only two characters long
                // sets the first test but leaves this one empty.
                if (CategorieJuridiqueQuatreChiffres.ToString().Length >= 3)
                    RCS_ToujoursImmatrique2 = CategorieJuridiqueQuatreChiffres.ToString().Substring(1, 2);
                else if (CategorieJuridiqueDeuxChiffres.ToString().Length >= 3)
                    RCS_ToujoursImmatrique2 = CategorieJuridiqueDeuxChiffres.ToString().Substring(1, 2);

                if (RCS_ToujoursImmatrique1 == "4" ||
                    RCS_ToujoursImmatrique1 == "5" ||
                    RCS_ToujoursImmatrique1 == "6" ||
                    RCS_ToujoursImmatrique2 == "11" ||
                    RCS_ToujoursImmatrique2 == "12" ||
                    RCS_ToujoursImmatrique2 == "31"
                    )
                    return true;
                return false;
            }
        }

        #endregion RG Ruleset2009

#pragma warning restore 0618

        #region Implements INotifyPropertyChanged

        /// <summary>
        /// Raised for this record's own properties and, through Adresse_PropertyChanged, for
        /// changes inside its address.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event synchronously on the calling thread, and only when someone is
        /// subscribed; a change with no listeners is silently ignored.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion Implements INotifyPropertyChanged

        #region Public methods

        // methode locale Equals de la classe PersonneMoraleType
        public override bool Equals(object obj)
        {
            // Compares the listed properties one by one, strings ordinally and dates by exact
            // value. Identifiant, Mel, OrigineInformations, EtatVerificationANF, the client flag
            // and RetourFichierImmobilier play no part. Getters that normalize null make null and
            // empty count as equal for those fields.
            PersonneMoraleType compare = obj as PersonneMoraleType;
            if (compare != null)
            {
                // Raison_sociale type string 
                if (this.Raison_sociale != compare.Raison_sociale)
                    return false;
                // Categorie_juridique_deux type enumerationCategorieJuridiqueDeuxChiffres 
                if (this.CategorieJuridiqueDeuxChiffres != compare.CategorieJuridiqueDeuxChiffres)
                    return false;
                // Categorie_juridique_quatre type enumerationCategorieJuridiqueQuatreChiffres
                if (this.CategorieJuridiqueQuatreChiffres != compare.CategorieJuridiqueQuatreChiffres)
                    return false;
                // Ville_siege_social type string
                if (this.Ville_siege_social != compare.Ville_siege_social)
                    return false;
                // Situation_rcs type enumerationEnum_Situation_RCS 
                if (this.Situation_rcs != compare.Situation_rcs)
                    return false;
                // Immatriculation type string
                if (this.Immatriculation != compare.Immatriculation)
                    return false;
                // Date_depot_statuts type dateTime 
                if (this.Date_depot_statuts != compare.Date_depot_statuts)
                    return false;
                // Lieu_depot_statuts type string
                if (this.Lieu_depot_statuts != compare.Lieu_depot_statuts)
                    return false;
                // Date_dissolution type dateTime 
                if (this.Date_dissolution != compare.Date_dissolution)
                    return false;
                // Sigle type string
                if (this.Sigle != compare.Sigle)
                    return false;
                // VilleDeclarationRCS type string
                if (this.VilleDeclarationRCS != compare.VilleDeclarationRCS)
                    return false;


                // Adresse type AdresseType 
                if (Fonctions.AreComparable(this.Adresse, compare.Adresse))
                {
                    // When Fonctions.AreComparable accepts the pair and this address is null, the
                    // addresses count as equal without further checks; otherwise
                    // AdresseType.Equals decides.
                    if (this.Adresse != null)
                        if (!this.Adresse.Equals(compare.Adresse))
                            return false;
                }
                else
                    return false;
                return true;
            }

            // A null argument or an object of any other type is never equal.
            return false;
        }

        /// <summary>
        /// Hashes only the raison sociale, which Equals also requires to match, so equal records
        /// share a hash. Raison_sociale must not change while the record is a key in a hashed
        /// collection, since the hash follows it.
        /// </summary>
        public override int GetHashCode()
        {
            return (Raison_sociale ?? string.Empty).GetHashCode();
        }

        #endregion Public methods

        #region Public properties

        /// <summary>
        /// Validation pour SchemaValidation
        /// </summary>
        [DataMapFieldAttribute("clicodepos")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 5, Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [XmlIgnore]
        public string WordValidationCodePostal
        {
            // Read-only projection of the address postal code for the schema validators and the
            // clicodepos data mapping. It is empty when there is no address, and XmlIgnore keeps
            // it out of the XML.
            get
            {
                if (_Adresse != null)
                    return _Adresse.Code_postal;
                else return "";
            }
        }

        /// <summary>
        /// Validation pour SchemaValidation
        /// </summary>
        [DataMapFieldAttribute("cliville")]
        [NotPlusPlusValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [XmlIgnore]
        public string WordValidationVille
        {
            // Projects the address locality for the cliville mapping and its validator, with an
            // empty string when there is no address.
            get
            {
                if (_Adresse != null)
                    return _Adresse.Localite;
                else return "";
            }
        }

        /// <summary>
        /// Validation pour SchemaValidation
        /// </summary>
        [DataMapFieldAttribute("cliadres1")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [XmlIgnore]
        public string WordValidationAdresse
        {
            // Projects the address street line for the cliadres1 mapping, again giving an empty
            // string when there is no address.
            get
            {
                if (_Adresse != null)
                    return _Adresse.Voie;
                else return "";
            }
        }

        ///<summary>
        /// Accès à <see lang="le Identifiant"/>
        /// </summary>
        [ZalsaRen.Common.Text.DataMapNumAttribute("clinum")]
        public string Identifiant
        {
            // Plain accessor over the record's number. It feeds GetIdWinnot and is mapped to
            // clinum.
            get { return _Identifiant; }
            // Unlike most setters, this one raises no PropertyChanged, so bound views are not told
            // of a new identifier.
            set
            {
                if (_Identifiant != value)
                {
                    _Identifiant = value;
                }
            }
        }
        /// <summary>
        /// Setter only updates the flag and raises no event.
        /// </summary>
        public bool IsClientPersonneMoraleDeWinNot
        {
            get { return _isClientPersonneMoraleDeWinNot; }
            set
            {
                if (_isClientPersonneMoraleDeWinNot != value)
                {
                    _isClientPersonneMoraleDeWinNot = value;
                }
            }

        }

        ///<summary>
        /// Accès à <see lang="le Raison_sociale"/>
        /// </summary>
        [StringLengthValidatorAttribute(1, 250, Ruleset = "Ruleset2007")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
                                                          "[a-zA-Z]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ" +
                                                             "|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2007")]
        [StringLengthValidatorAttribute(1, 250, Ruleset = "Ruleset2008")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                                          "[a-zA-Z]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ" +
                                                             "|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2008")]
        [StringLengthValidatorAttribute(1, 250, Ruleset = "Ruleset2009")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                                          "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€" +
                                                             "|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2009")]
        [NotPlusPlusValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                                 "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                 "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                 "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [DataMapField("clinom")]
        [XmlAttribute(AttributeName = "raison-sociale", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Raison_sociale
        {
            // Returned as stored, so it can be null, unlike the getters that normalize. Nom and
            // GetHashCode handle that null themselves.
            get { return _Raison_sociale; }
            set
            {
                // The ordinal comparison means that re-assigning the same text raises no event.
                if (_Raison_sociale != value)
                {
                    _Raison_sociale = value;
                    NotifyPropertyChanged("Raison_sociale");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Categorie_juridique_deux"/>
        /// </summary>
        [DisableHierarchicalValidation("Ruleset2008")]
        [DomainValidatorAttribute(new object[] { default(CategorieJuridiqueDeuxChiffres) }, MessageTemplate = "L'élément ne doit pas être vide", Ruleset = "Ruleset2007", Negated = true)]
        [XmlAttribute(AttributeName = "categorie-juridique", Form = XmlSchemaForm.Unqualified)]
        [LibelleAttribute("Catégorie Juridique")]
        public CategorieJuridiqueDeuxChiffres CategorieJuridiqueDeuxChiffres
        {
            // Under Ruleset2007 the negated domain validator rejects the default value, so a
            // category must be chosen. The hierarchical-validation attribute switches off nested
            // validation for Ruleset2008, where the four-digit category is required instead.
            get { return _categorieJuridiqueDeuxChiffres; }
            set
            {
                if (_categorieJuridiqueDeuxChiffres != value)
                {
                    _categorieJuridiqueDeuxChiffres = value;
                    NotifyPropertyChanged("CategorieJuridiqueDeuxChiffres");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Categorie_juridique_quatre"/>
        /// </summary>
        [DomainValidatorAttribute(new object[] { default(CategorieJuridiqueQuatreChiffres) }, MessageTemplate = "L'élément ne doit pas être vide", Ruleset = "Ruleset2008", Negated = true)]
        [XmlAttribute(AttributeName = "categorie-juridique-2008", Form = XmlSchemaForm.Unqualified)]
        [LibelleAttribute("Catégorie Juridique")]
        public CategorieJuridiqueQuatreChiffres CategorieJuridiqueQuatreChiffres
        {
            // Under Ruleset2008 its default value is rejected as empty. Its enum member name
            // drives IsAssociation and IsRcsToujoursImmatriculable.
            get { return _categorieJuridiqueQuatreChiffres; }
            set
            {
                if (_categorieJuridiqueQuatreChiffres != value)
                {
                    _categorieJuridiqueQuatreChiffres = value;
                    NotifyPropertyChanged("CategorieJuridiqueQuatreChiffres");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Ville_siege_social"/>
        /// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 32, Ruleset = "Ruleset2007")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
                                                          "[a-zA-Z]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ" +
                                                             "|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2007")]
        [StringLengthValidatorAttribute(1, 32, Ruleset = "RulesetRequisition2007")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                                          "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€" +
                                                             "|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2009")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(0, 32, Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                       "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                       MessageTemplate = "Contient des caractères non supportés. " +
                                                         "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                         "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
                                       Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [DataMapField("clilieun")]
        [XmlAttribute(AttributeName = "ville-siege-social", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [DefaultValue("")]
        public string Ville_siege_social
        {
            // A null is replaced by an empty string and written back without raising an event, so
            // readers never see null.
            get
            {
                if (_Ville_siege_social == null)
                    _Ville_siege_social = string.Empty;
                return _Ville_siege_social;
            }
            set
            {
                // Assigning null after an empty value counts as a change and raises the event; the
                // next read turns it back into empty.
                if (_Ville_siege_social != value)
                {
                    _Ville_siege_social = value;
                    NotifyPropertyChanged("Ville_siege_social");
                }
            }
        }

        /// <summary>
        /// Get: Origine des informations
        /// Set: Origine des informations
        /// </summary>
        [XmlElement(
            ElementName = "origineInformations",
            Form = XmlSchemaForm.Qualified,
            DataType = "string"
        )]
        [Libelle("Origine des informations")]
        public string OrigineInformations
        {
            // Returned as stored, so null is possible.
            get
            {
                return _origineInformations;
            }
            set
            {
                if (_origineInformations != value)
                {
                    _origineInformations = value;
                    NotifyPropertyChanged("OrigineInformations");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le VilleDeclarationRCS"/>
        /// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 200, Ruleset = "Ruleset2009")]
        [RegexValidatorNotConsecutiveChars("!\"#$'()*,-./:;<=>?[\\]^_{|}£§¨°²µ~+%€@.& ",
                                           new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                                                          "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                                          "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" },
                                           MessageTemplate = "Contient des caractères non supportés. " +
                                                             "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                             "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€" +
                                                             "|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)",
                                           Ruleset = "Ruleset2009")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(0, 200, Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                       "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
                                       MessageTemplate = "Contient des caractères non supportés. " +
                                                         "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                                                         "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
                                       Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [DataMapField("clipref")]
        [XmlAttribute(AttributeName = "ville-declaration-rcs", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [DefaultValue("")]
        [LibelleAttribute("Ville de déclaration au RCS")]
        public string VilleDeclarationRCS
        {
            // Normalized to empty like the other nullable strings. Validators allow up to 200
            // characters under Ruleset2009, which RgVilleDeclarationRCS uses to require a value
            // for registered entities.
            get
            {
                if (_villeDeclarationRCS == null)
                    _villeDeclarationRCS = string.Empty;
                return _villeDeclarationRCS;
            }
            set
            {
                if (_villeDeclarationRCS != value)
                {
                    _villeDeclarationRCS = value;
                    NotifyPropertyChanged("VilleDeclarationRCS");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Situation_rcs"/>
        /// </summary>
        [DomainValidatorAttribute(new object[] { default(Enum_Situation_RCS) }, MessageTemplate = "L'élément ne doit pas être vide", Ruleset = "Ruleset2007", Negated = true)]
        [XmlAttribute(AttributeName = "situation-rcs", Form = XmlSchemaForm.Unqualified)]
        [DefaultValueAttribute(default(Enum_Situation_RCS))]
        [LibelleAttribute("Situation RCS")]
        public Enum_Situation_RCS Situation_rcs
        {
            // The default value is rejected as empty under Ruleset2007. The value drives
            // Rg20Valide2008, RgVilleDeclarationRCS and ComDepOrgRCSValid.
            get { return _Situation_rcs; }
            set
            {
                if (_Situation_rcs != value)
                {
                    _Situation_rcs = value;
                    NotifyPropertyChanged("Situation_rcs");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Immatriculation"/>
        /// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 9, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 9, Ruleset = "Ruleset2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{1,9}$", MessageTemplate = "Un à neuf chiffres", Ruleset = "Ruleset2008")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 9, Ruleset = "Ruleset2009")]
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{1,9}$", MessageTemplate = "Un à neuf chiffres", Ruleset = "Ruleset2009")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 9, Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{1,9}$", MessageTemplate = "Un à 9 chiffres", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [DataMapField("clinat")]
        [XmlAttribute(AttributeName = "immatriculation", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [DefaultValue("")]
        public string Immatriculation
        {
            // From Ruleset2008 on, a non-empty value must be one to nine digits. Empty values skip
            // these format checks and are handled by Rg20Valide2008.
            get
            {
                if (_Immatriculation == null)
                {
                    _Immatriculation = string.Empty;
                }
                return _Immatriculation;
            }
            set
            {
                if (_Immatriculation != value)
                {
                    _Immatriculation = value;
                    NotifyPropertyChanged("Immatriculation");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Sigle"/>
        /// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 10, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 10, Ruleset = "Ruleset2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2008")]
        [XmlAttribute(AttributeName = "sigle", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [DefaultValue("")]
        public string Sigle
        {
            // Normalized to empty on read; its validators cover Ruleset2007 and Ruleset2008 only.
            get
            {
                if (_Sigle == null)
                {
                    _Sigle = string.Empty;
                }
                return _Sigle;
            }
            set
            {
                if (_Sigle != value)
                {
                    _Sigle = value;
                    NotifyPropertyChanged("Sigle");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Lieu_depot_statuts"/>
        /// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 32, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 32, Ruleset = "Ruleset2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
            Ruleset = "Ruleset2009")]
        [NotPlusPlusIgnoreEmptyValidatorAttribute(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 32, Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [RegExIgnoreEmptyStringValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+" +
                      "[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. " +
                        "Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, " +
                        "blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        [DataMapField("clilstatut")]
        [XmlAttribute(AttributeName = "lieu-depot-statuts", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [DefaultValue("")]
        public string Lieu_depot_statuts
        {
            // Normalized to empty on read. Emptiness here is what Rg197LieuStatuts tests for the
            // listed categories.
            get
            {
                if (_Lieu_depot_statuts == null)
                    _Lieu_depot_statuts = string.Empty;
                return _Lieu_depot_statuts;
            }
            set
            {
                if (_Lieu_depot_statuts != value)
                {
                    _Lieu_depot_statuts = value;
                    NotifyPropertyChanged("Lieu_depot_statuts");
                }
            }
        }

        /// <summary>
        /// Get: Date_depot_statuts au format string
        /// Set: Date au format string, validé comme étant un valeur date
        /// </summary>
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{4}/{1}[0-9]{2}/{1}[0-9]{2}$|" +
               "^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|" +
               "^[0-9]{4}-{1}[0-9]{2}-{1}[0-9]{2}$|" +
               "^[0-9]{2}-{1}[0-9]{2}-{1}[0-9]{4}$",
            MessageTemplate = "Une date doit avoir un des formats suivants: Année/Mois/Jour, Année-Mois-Jour, Jour/Mois/Année ou Jour-Mois-Année",
            Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{4}/{1}[0-9]{2}/{1}[0-9]{2}$|" +
               "^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|" +
               "^[0-9]{4}-{1}[0-9]{2}-{1}[0-9]{2}$|" +
               "^[0-9]{2}-{1}[0-9]{2}-{1}[0-9]{4}$",
            MessageTemplate = "Une date doit avoir un des formats suivants: Année/Mois/Jour, Année-Mois-Jour, Jour/Mois/Année ou Jour-Mois-Année",
            Ruleset = "Ruleset2008")]
        [XmlIgnore]
        [LibelleAttribute("Date de dépôt des statuts")]
        public string Date_depot_statuts_ForValidationAndInterfaceOnly
        {
            // A set date overwrites the cached text with ToShortDateString under the current
            // culture, for example a dd/MM/yyyy form under a French culture. When the date is
            // MinValue, the last text assigned is returned, which may be text that never parsed.
            get
            {
                if (_Date_depot_statuts != DateTime.MinValue)
                {
                    _Date_depot_statuts_ForValidationAndInterfaceOnly =
                          _Date_depot_statuts.ToShortDateString();
                }

                return _Date_depot_statuts_ForValidationAndInterfaceOnly;
            }

            // Keeps the string and the DateTime in step. Empty text clears the date to MinValue.
            // Text that parses replaces the date, while text that does not parse is kept for the
            // format validators to report and leaves the previous date in place.
            set
            {
                if (_Date_depot_statuts_ForValidationAndInterfaceOnly != value)
                {
                    _Date_depot_statuts_ForValidationAndInterfaceOnly = value;

                    if (!string.IsNullOrEmpty(_Date_depot_statuts_ForValidationAndInterfaceOnly))
                    {
                        DateTime t;
                        // DateTime.TryParse follows the thread culture, so the day/month order of
                        // a numeric date depends on it.
                        if (DateTime.TryParse(_Date_depot_statuts_ForValidationAndInterfaceOnly, out t))
                            _Date_depot_statuts = t;
                    }
                    else
                    {
                        _Date_depot_statuts = DateTime.MinValue;
                    }

                    // Only the string property's name is raised, not Date_depot_statuts, even when
                    // the DateTime changed.
                    NotifyPropertyChanged("Date_depot_statuts_ForValidationAndInterfaceOnly");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Date_depot_statuts"/>
        /// </summary>
        [XmlAttribute(AttributeName = "date-depot-statuts", Form = XmlSchemaForm.Unqualified, DataType = "date")]
        [DefaultValueAttribute(typeof(DateTime), "1956-01-01")]
        [LibelleAttribute("Date de dépôt des statuts")]
        public DateTime Date_depot_statuts
        {
            // DateTime.MinValue stands for "not set" throughout: IsEmpty, the ShouldSerialize
            // method and the string mirror all test for it.
            get { return _Date_depot_statuts; }
            set
            {
                if (_Date_depot_statuts != value)
                {
                    _Date_depot_statuts = value;
                    NotifyPropertyChanged("Date_depot_statuts");
                }
            }
        }
        /// <summary>
        /// XmlSerializer calls this by naming convention; the attribute is left out of the XML when
        /// the year is 1, as it is for the MinValue default.
        /// </summary>
        public bool ShouldSerializeDate_depot_statuts()
        {
            return Date_depot_statuts.Year > 1 ? true : false;
        }

        /// <summary>
        /// Not serialized. The getter converts with ToUniversalTime, which treats an Unspecified
        /// date as local, and the setter stores the local equivalent directly in the field without
        /// raising PropertyChanged.
        /// </summary>
        [XmlIgnore]
        public DateTime Date_depot_statutsUtc
        {
            get { return _Date_depot_statuts.ToUniversalTime(); }
            set { _Date_depot_statuts = value.ToLocalTime(); }
        }

        /// <summary>
        /// Get: Date_dissolution au format string
        /// Set: Date au format string, validé comme étant un valeur date
        /// </summary>
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{4}/{1}[0-9]{2}/{1}[0-9]{2}$|" +
               "^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|" +
               "^[0-9]{4}-{1}[0-9]{2}-{1}[0-9]{2}$|" +
               "^[0-9]{2}-{1}[0-9]{2}-{1}[0-9]{4}$",
            MessageTemplate = "Une date doit avoir un des formats suivants: Année/Mois/Jour, Année-Mois-Jour, Jour/Mois/Année ou Jour-Mois-Année",
            Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidatorAttribute("^[0-9]{4}/{1}[0-9]{2}/{1}[0-9]{2}$|" +
               "^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|" +
               "^[0-9]{4}-{1}[0-9]{2}-{1}[0-9]{2}$|" +
               "^[0-9]{2}-{1}[0-9]{2}-{1}[0-9]{4}$",
            MessageTemplate = "Une date doit avoir un des formats suivants: Année/Mois/Jour, Année-Mois-Jour, Jour/Mois/Année ou Jour-Mois-Année",
            Ruleset = "Ruleset2008")]
        [XmlIgnore]
        public string Date_dissolution_ForValidationAndInterfaceOnly
        {
            // Same rule as the statutes-deposit text: it is rebuilt from a set date, and otherwise
            // the last assigned text is returned.
            get
            {
                if (_Date_dissolution != DateTime.MinValue)
                {
                    _Date_dissolution_ForValidationAndInterfaceOnly =
                          _Date_dissolution.ToShortDateString();
                }
                return _Date_dissolution_ForValidationAndInterfaceOnly;
            }

            // Empty text clears the dissolution date, parseable text replaces it, and unparseable
            // text is kept while the date stays as it was. Only this property's name is raised.
            set
            {
                if (_Date_dissolution_ForValidationAndInterfaceOnly != value)
                {
                    _Date_dissolution_ForValidationAndInterfaceOnly = value;

                    if (!string.IsNullOrEmpty(_Date_dissolution_ForValidationAndInterfaceOnly))
                    {
                        DateTime t;
                        if (DateTime.TryParse(_Date_dissolution_ForValidationAndInterfaceOnly, out t))
                            _Date_dissolution = t;
                    }
                    else
                    {
                        _Date_dissolution = DateTime.MinValue;
                    }

                    NotifyPropertyChanged("Date_dissolution_ForValidationAndInterfaceOnly");
                }
            }
        }

        ///<summary>
        /// Accès à <see lang="le Date_dissolution"/>
        /// </summary>
        [XmlAttribute(AttributeName = "date-dissolution", Form = XmlSchemaForm.Unqualified, DataType = "date")]
        [DefaultValueAttribute(typeof(DateTime), "1956-01-01")]
        public DateTime Date_dissolution
        {
            // MinValue means no dissolution date. The string mirror and
            // ShouldSerializeDate_dissolution both rely on that.
            get { return _Date_dissolution; }
            set
            {
                if (_Date_dissolution != value)
                {
                    _Date_dissolution = value;
                    NotifyPropertyChanged("Date_dissolution");
                }
            }
        }
        /// <summary>
        /// Omits the date-dissolution attribute from the XML while the date is still MinValue.
        /// </summary>
        public bool ShouldSerializeDate_dissolution()
        {
            return Date_dissolution.Year > 1 ? true : false;
        }

        /// <summary>
        /// Converts to universal time on read and back to local time on write, bypassing the
        /// setter, so no change event is raised.
        /// </summary>
        [XmlIgnore]
        public DateTime Date_dissolutionUtc
        {
            get { return _Date_dissolution.ToUniversalTime(); }
            set { _Date_dissolution = value.ToLocalTime(); }
        }

        /// <summary>
        /// Get: Adresse
        /// Set: Adresse
        /// </summary>
        [XmlElement(
            Type = typeof(AdresseType),
            ElementName = "adresse",
            IsNullable = false,
            Form = XmlSchemaForm.Qualified
        )]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public AdresseType Adresse
        {
            get { return _Adresse; }
            set
            {
                // Records whether an address was held before, so its event handler can be
                // unhooked before the new address is hooked.
                var compare = _Adresse != null;
                // A reference comparison unless AdresseType defines its own operator, so assigning
                // a new clone with the same contents still counts as a change.
                if (_Adresse != value)
                {
                    // Replacing an address unhooks the old one and hooks the new one.
                    if (compare)
                        _Adresse.PropertyChanged -= new PropertyChangedEventHandler(Adresse_PropertyChanged);
                    _Adresse = value;
                    // Hooks the handler onto the new address; assigning null leaves nothing
                    // hooked.
                    InitEvents();
                    NotifyPropertyChanged("Adresse");
                }
            }
        }
        /// <summary>
        /// The adresse element is written only for a non-null address that is not empty. A null
        /// address is never written as a nil element, because IsNullable is false.
        /// </summary>
        public bool ShouldSerializeAdresse()
        {
            return this.Adresse != null ? !this.Adresse.IsEmpty() : false;
        }

        /// <summary>
        /// Get: Mel
        /// Set: Mel
        /// </summary>
        [XmlElement(
            ElementName = "mel",
            Form = XmlSchemaForm.Qualified,
            DataType = "string"
        )]
        [LibelleAttribute("Adresse courriel")]
        public string Mel
        {
            // Setter raises "Mel" only on a real change. The field is otherwise independent of the
            // rest of the record.
            get { return _mel; }
            set
            {
                if (_mel != value)
                {
                    _mel = value;
                    NotifyPropertyChanged("Mel");
                }
            }
        }

        /// <summary>
        /// Get: EtatVerificationANF
        /// Set: EtatVerificationANF
        /// </summary>
        [XmlElement(
            ElementName = "EtatVerificationANF",
            Form = XmlSchemaForm.Qualified
        )]
        [LibelleAttribute("Etat vérification ANF")]
        public EtatVerificationAnf EtatVerificationANF
        {
            // Plain notifying accessor, carried across by both CopyFrom methods and
            // CopyFromWithNotifyPropertyChanged.
            get
            {
                return _etatVerificationANF;
            }
            set
            {
                if (_etatVerificationANF != value)
                {
                    _etatVerificationANF = value;
                    NotifyPropertyChanged("EtatVerificationANF");
                }
            }
        }

        /// <summary>
        /// IsNullable makes XmlSerializer write a nil element when the value is null, instead of
        /// omitting it.
        /// </summary>
        [XmlElement(
            Type = typeof(RetourFichierImmobilierMorale),
            ElementName = "retour_fichier_immobilier_morale",
            IsNullable = true,
            Form = XmlSchemaForm.Qualified
        )]
        public RetourFichierImmobilierMorale RetourFichierImmobilier
        {
            get
            {
                return _retourFichierImmobilier;
            }
            set
            {
                // Unlike the other notifying setters, this one stores and raises
                // "RetourFichierImmobilier" on every assignment, even when the same object is
                // assigned again.
                _retourFichierImmobilier = value;
                NotifyPropertyChanged("RetourFichierImmobilier");
            }
        }

        #endregion Public properties
#pragma warning restore 0618
    }
}
