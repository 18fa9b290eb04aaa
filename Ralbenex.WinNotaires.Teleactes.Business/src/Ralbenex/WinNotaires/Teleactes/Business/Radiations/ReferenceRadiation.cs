/*
 * Adapts a Radact database record to the ReferenceRadiationBase business model for one act number.
 * The static loaders look up a Radact either by its own number or by act number. When a record is
 * found, RefRadBddToBusiness copies its columns into the base-class properties; otherwise a fresh
 * object takes only its code and partial flag from the first Radact already stored for the act.
 * Changes reach the record only through Save, which copies the properties back into the same
 * Radact instance, assigns an identifier when the record is new, and persists it. CodeSages
 * bypasses this and writes straight into the record.
 */
using System;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.Common.Data;


namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
	[Serializable]
	public class ReferenceRadiation : ReferenceRadiationBase, ICodeSagesContainer
	{
		#region Attributs

		/// <summary>
		/// The single backing record, read by CodeSages, LibelleSages, IsDirty and IsNew, and
		/// overwritten field by field in Save.
		/// </summary>
		private readonly Radact _radactBDD;

		private readonly decimal _numeroActe;
		/// <summary>
		/// Cached label for the current code; null means not looked up yet, and the CodeSages
		/// setter resets it to null.
		/// </summary>
		private string _libelleSages;

		#endregion
	
		#region Accès interne BDD

		public Radact RadactBDD
		{
			get { return _radactBDD; }
		}

		public decimal NumeroActe
		{
			get { return _numeroActe; }
		}

		#endregion

		#region Constructeur et Statiques

		/// <summary>
		/// Nouvelle référence radiation
		/// </summary>
		public ReferenceRadiation(decimal numeroActe)
		{
			_radactBDD = new Radact();
			_numeroActe = numeroActe;

			// Déclaration plein droit de radiation idendifié par l'acte constitutif
			// dont l'avenant avec le code sages est ouvert
			RadactCollection rads = RadactCollection.FromActNum(numeroActe);
			// Only the first record of the act's collection is used; with none, ChCode keeps the
			// new record's default and IsPartielle is left untouched.
			if (rads != null && rads.Count > 0)
			{
				_radactBDD.ChCode = rads[0].ChCode;
                IsPartielle = rads[0].IsPartielle;
			}
		}

		public ReferenceRadiation(Radact dbRad, decimal numeroActe)
		{
			_radactBDD = dbRad;
			_numeroActe = numeroActe;
		}

		public static ReferenceRadiation LoadOrCreateFromActNum(decimal numeroActe)
		{
			// Zero or negative act numbers are rejected before any query is made.
			if (numeroActe < 1)
				throw new ApplicationException("Le numéro d'acte est erroné.");

			Radact dbRad = Radact.GetRadactFromActNum(numeroActe);

			// When no record exists, the creating constructor runs and queries the act's
			// collection a second time to seed the code.
			return dbRad == null ? new ReferenceRadiation(numeroActe) : LoadFromRadact(dbRad, numeroActe);

		}

		public static ReferenceRadiation LoadOrCreate(decimal numero, decimal numeroActe, bool forceCreation)
		{
			// forceCreation lets numero be below 1, for example 0 with forceCreation true passes
			// this check.
			if (numero < 1 && !forceCreation)
				throw new ApplicationException("Le numéro est erroné.");

			Radact dbRad = Radact.GetRadact(numero);

			// A numero below 1 always yields a new object, even if GetRadact returned a record for
			// it.
			return dbRad == null || numero < 1 ? new ReferenceRadiation(numeroActe) : LoadFromRadact(dbRad, numeroActe);
		}

		public static ReferenceRadiation LoadFromRadact(Radact dbRad, decimal numeroActe)
		{
			if (dbRad != null)
			{
				return RefRadBddToBusiness(dbRad, numeroActe);
			}
			
			throw new ApplicationException("Impossible de trouver la fiche référence radiation (Table Radact).");
		}

		#endregion

		#region Conversion ModelMetier != EF
		/// <summary>
		/// Conversion EF => Métier
		/// </summary>
		private static ReferenceRadiation RefRadBddToBusiness(Radact dbRad, decimal numeroActe)
		{
			// The object wraps dbRad itself, so later edits and Save act on that same record.
			ReferenceRadiation rad = new ReferenceRadiation(dbRad, numeroActe);

			rad.FormaliteRadiat = (TypeFormaliteRadiat)dbRad.TypeFormalite;

			rad.ActeConstitutif.Maitre = dbRad.ActeMaitre;
			rad.ActeConstitutif.Lieu = dbRad.ActeLieu;
			rad.ActeConstitutif.DateActe = dbRad.ActeDate;

			// rad already holds dbRad's code, so the CodeSages setter would skip it; the copy is made here.
			rad.InscriptionInitiale.CodeSages = dbRad.ChCode ?? string.Empty;
			rad.DateInscript = dbRad.ChDate;

			rad.Type1 = dbRad.IsType1;
			rad.MontantInscription = dbRad.MontantInscription;
            rad.IsPartielle = dbRad.IsPartielle;
            rad.MontantPartielle = dbRad.MontantPartielle;
            rad.Typegarantie= dbRad.RAD_IDTYGA;

			// Type1 chooses which reference shape is rebuilt from the record; the other shape is
			// left as the base class holds it.
			if (rad.Type1)
			{
				rad.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 = new RefType1DateType();

				RefType1DateType ref1 = rad.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1;
				if (ref1 != null)
				{
					ref1.Annee = dbRad.Type1Annee;
					// The record stores the letter as the enum's description text, and Save
					// converts it back with GetDescriptionOfEnum.
					ref1.Lettre_enliassement = (Enum_Lettre_Enliassement)EnumTools.GetEnumFromDescription(
						typeof(Enum_Lettre_Enliassement), dbRad.Type1Lettre);
					ref1.Numero_enliassement = dbRad.Type1Numero;
				}
			}
			else
			{
				rad.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 = new RefType2Type();

				RefType2Type ref2 = rad.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2;
				if (ref2 != null)
				{
					ref2.Date = dbRad.Type2Date;
					ref2.Volume = dbRad.Type2Volume;
					ref2.Numero = dbRad.Type2Numero;
				}
			}

		    // Only the base flag is cleared here, so IsDirty still reports true while the record
		    // itself is dirty.
		    rad.IsDirty = false;

			return rad;
		}

		#endregion

		#region ModelMetier
		
		[System.Xml.Serialization.XmlIgnore]
		public override bool IsDirty
		{
			get { return base.IsDirty || _radactBDD.IsDirty(); }
			set { base.IsDirty = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool IsNew
		{
			get { return _radactBDD.IsNew(); }
		}

		#region Radiation Hypothéquaire

		/// <summary>
		/// Code Sages de l'acte constitutif
		/// </summary>
		[ZalsaRen.Common.Validation.Validators.StringLengthValidatorAttribute(7, 7, Ruleset = "Ruleset2009")]
		public string CodeSages
		{
			get { return _radactBDD.ChCode; }
			set
			{
				// Setting the same value neither notifies nor clears the cached label.
				if (_radactBDD.ChCode != value)
				{
					// Null is stored as an empty string, so setting null twice passes the
					// comparison both times, because "" differs from null.
					_radactBDD.ChCode = (value == null) ? string.Empty : value;
					InscriptionInitiale.CodeSages = (value == null) ? string.Empty : value;

					_libelleSages = null;

					// datachange
					NotifyPropertyChanged("CodeSages");
					NotifyPropertyChanged("LibelleSages");
				}
			}
		}

		/// <summary>
		/// Retourne le libellé du code sages de l'acte constitutif
		/// NE PAS REMPLIR LA PROPRIETE EN SOI SOUS PEINE DE CRASH
		/// </summary>
		public string LibelleSages
		{
			get
			{
				// The lookup runs only when nothing is cached and a code is set; when no CodeSages
				// is found, the cache stays null and the lookup repeats on every read.
				if (_libelleSages == null && !string.IsNullOrEmpty(_radactBDD.ChCode))
				{
					ZalsaRen.WinNotaires.Business.CodeSages code = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_radactBDD.ChCode);
					if (code != null)
						_libelleSages = code.Nom;
				}
				return _libelleSages;
			}
			// Assigned values are discarded; the label always derives from the record's code.
			set { }
		}

		/// <summary>
		/// L'acte constitutif a été compris dans un flux de déclaration XML de type 2008 (ou antérieure)
		/// </summary>
		public VersionProjet VersionCH
		{
			// Always reports Version2008, whatever value was assigned.
			get { return VersionProjet.Version2008; }
			set { /* On ne fait rien car il n'y a pas d'accesseur pour ce type de flux */ }
		}

		#endregion
		
		#endregion

		#region Enregistrement

		/// <summary>
		/// Sauvegarde de la radiation de la base de données
		/// </summary>
		public bool Save()
		{
			if (_radactBDD != null)
			{
				// An identifier is fetched only for a record that is not yet stored, before any
				// field is copied.
				if (_radactBDD.IsNew())
					_radactBDD.Numero = Data.WinnotTools.GetID(Data.WinnotTools.NomObjet.Radact);

				_radactBDD.ActNum = _numeroActe;
				_radactBDD.TypeFormalite = (decimal)FormaliteRadiat;

				_radactBDD.ActeMaitre = ActeConstitutif.Maitre;
				_radactBDD.ActeLieu = ActeConstitutif.Lieu;
				_radactBDD.ActeDate = base.ActeConstitutif.DateActe;

				// CodeSages reads _radactBDD.ChCode, so this assigns the record's current code
				// back to itself.
				_radactBDD.ChCode = CodeSages;
				_radactBDD.ChDate = DateInscript;

				_radactBDD.IsType1 = Type1;
				_radactBDD.MontantInscription = MontantInscription;

                _radactBDD.IsPartielle = base.IsPartielle;
                _radactBDD.MontantPartielle = MontantPartielle;
                _radactBDD.RAD_IDTYGA = Typegarantie;


				// Both reference shapes are written when both are present, so switching Type1 does
				// not clear the other shape's columns.
				RefType1DateType type1 = InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1;
				if (type1 != null)
				{
					_radactBDD.Type1Annee = type1.Annee;
					_radactBDD.Type1Lettre = EnumTools.GetDescriptionOfEnum(type1.Lettre_enliassement);
					_radactBDD.Type1Numero = type1.Numero_enliassement;
				}

				RefType2Type type2 = InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2;
				if (type2 != null)
				{
					_radactBDD.Type2Date = type2.Date;
					_radactBDD.Type2Volume = type2.Volume;
					_radactBDD.Type2Numero = type2.Numero;
				}

				// The dirty flag is cleared only when the record save succeeds; otherwise it stays
				// set and false is returned.
				if (_radactBDD.Save())
				{
					IsDirty = false;
					return true;
				}
			}

			return false;
		}
    #endregion
	}
}
