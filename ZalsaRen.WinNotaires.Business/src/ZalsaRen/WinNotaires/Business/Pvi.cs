/*
 * Maps one row of the PVI table to an object whose setters raise change notifications, and exposes
 * the row's XML document through the document container interface. DBExchange binds each field to
 * a column: a count fetch binds only COUNT(*), and a view fetch also reads dossier, notaire, SAGES
 * and ACTES columns. The static lookups open a row by key, or take the first row found by document
 * or transfer number through PviCollection and reopen it by its Numero. The document members pass
 * the dossier, document and act numbers as longs to WinnotDocumentHelper with the type "D". The
 * copy constructor and Clone both go through CopyFrom.
 */
using System;
using System.Linq;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.Common.Data;
using Ralbenex.Common.DataAccess;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Utilities;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.AAE.Enumerations;
using ZalsaRen.WinNotaires.Common.AaseMicen;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>   Representation of the <c>PVI</c> table   </summary>
	/// <remarks>   Use the static methods in the class to retrieve one or more Pvi's.   </remarks>
	public class Pvi : DatabaseItem, IWinnotDocumentContainer, DatabaseItemObjects.Interface.ISuivi, Ralbenex.WinNotaires.Data.Interfaces.IControleSpf
    {
        #region Private fields

        /// <summary>
        /// Filled only by a count fetch, where DBExchange binds COUNT(*) into it and nothing else.
        /// </summary>
        private decimal _count = 0;
        /// <summary>
        /// Not bound in DBExchange, so it only changes through the DateAOPositif setter.
        /// </summary>
        private DateTime _dep_daop;
        private bool _pvi_exo;
        private bool _pvi_hide;
        private string _dos_not;
        private DateTime _dateAccept;
        /// <summary>
        /// This field and the four after it are bound only when the criteria ask for the view;
        /// after a plain fetch they keep their defaults (null strings, DateTime.MinValue).
        /// </summary>
        private string _dos_nom;
        private string _sag_nom;
        private string _sag_actif;
        private DateTime _act_dats;
        private decimal _dos_num;
        private decimal _act_num;
        private decimal _doc_num;
        private decimal _pvi_num;
        private string _pvi_titre;
        private decimal _pvi_etat;
        private DateTime _pvi_creat;
        private DateTime _pvi_env;
        private DateTime _pvi_ddev;
        private DateTime _pvi_aop;
        private DateTime _pvi_refus;
        private DateTime _pvi_int;
        private string _pvi_init;
        private string _pvi_sages;
        private string _pvi_ref;
        private decimal _pvi_virnum;
        private DateTime _pvi_dtsign;
        private DateTime _pvi_dtatte;
        private DateTime _pvi_dtdecl;
        private bool _pvi_actsig;
        private string _version;
        private decimal _dep_num;

        #endregion

        #region Constructors

        /// <summary>
        /// Binds fields to columns in the order given, and the fetch options pick which set of
        /// columns is used.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // A count query returns one aggregate value, so binding any row column here would not
            // fit the result.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.Count)
            {
                // Early return keeps the key and row columns out of a count query.
                DB_Decimal(fex, "COUNT(*) AS CNT", ref _count);
                return;
            }

            // Declares the key used by Open; PVI_NUM is also bound to _pvi_num below so the loaded
            // object knows its own number.
            DB_PrimaryKey(fex, "PVI_NUM");

            // Table-qualified and aliased back to the bare name, so the value lands under DOS_NUM
            // even when the view query also selects from other tables.
            DB_Decimal(fex, "PVI.DOS_NUM AS DOS_NUM", ref _dos_num);
			DB_Decimal(fex, "PVI.ACT_NUM AS ACT_NUM", ref _act_num);
			DB_Decimal(fex, "PVI.DOC_NUM AS DOC_NUM", ref _doc_num);
			DB_Decimal(fex, "PVI_NUM", ref _pvi_num);
			DB_String(fex, "PVI_TITRE", ref _pvi_titre, 32, true);
			DB_Decimal(fex, "PVI_ETAT", ref _pvi_etat);


            // Columns of other tables; only valid when the view fetch is used.
            if (fex.Criteria.FetchOptions == CriteriaFetchOptions.View)
            {
                DB_String(fex, "DOS_NOM", ref _dos_nom, 50, true);
                DB_String(fex, "DOS_NOT", ref _dos_not, 5, true);
                DB_String(fex, "SAGES.NOM AS NOM", ref _sag_nom, 80, true);
                // A one-character activity code, read by IsSagesActif.
                DB_String(fex, "SAGESINFO.CODEACTIV AS CODEACTIV", ref _sag_actif, 1, true);
                DB_DateTime(fex, "ACTES.ACT_DATS AS ACT_DATS", ref _act_dats);
            }

			DB_DateTime(fex, "PVI_CREAT", ref _pvi_creat);
			DB_DateTime(fex, "PVI_ENV", ref _pvi_env);
			DB_DateTime(fex, "PVI_DDEV", ref _pvi_ddev);
			DB_DateTime(fex, "PVI_AOP", ref _pvi_aop);
			DB_DateTime(fex, "PVI_REFUS", ref _pvi_refus);
			DB_DateTime(fex, "PVI_INT", ref _pvi_int);
			DB_String(fex, "PVI_INIT", ref _pvi_init, 5, true);
			DB_String(fex, "PVI_SAGES", ref _pvi_sages, 7, true);
			DB_String(fex, "PVI_REF", ref _pvi_ref, 32, true);
			DB_Decimal(fex, "PVI_VIRNUM", ref _pvi_virnum);
			DB_DateTime(fex, "PVI_DTSIGN", ref _pvi_dtsign);
			DB_DateTime(fex, "PVI_DTATTE", ref _pvi_dtatte);
			DB_DateTime(fex, "PVI_DTDECL", ref _pvi_dtdecl);
			DB_Boolean(fex, "PVI_ACTSIG", ref _pvi_actsig);
            // Qualified and aliased like DOS_NUM above.
            DB_String(fex, "PVI.VERSION AS VERSION", ref _version, 10, true);
            DB_Decimal(fex, "DEP_NUM", ref _dep_num);
            DB_Boolean(fex, "PVI_HIDE", ref _pvi_hide);
            DB_Boolean(fex, "PVI_EXO", ref _pvi_exo);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "PVI";
        }


        /// <summary>   Initializes a new instance of the <see cref="Pvi">Pvi</see> class.   </summary>
        /// <remarks>   Use the static methods in the class to retrieve one or more Pvi's.   </remarks>
        public Pvi()
            : base(WinnotDB.Connection)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new instance of <see cref="Pvi">Pvi</see> for the specified key, or null if a matching
        /// Pvi could not be found.
        /// </summary>
        public static Pvi GetPvi(decimal num)
        {
            // Open loads the row with this key into the new instance and returns false when no row
            // matches.
            Pvi ppvi = new Pvi();

            // A failed Open gives null rather than an empty instance.
            return ppvi.Open(num) == true ? ppvi : null;
        }

        public static Pvi GetPviFromDocNum(decimal id)
        {
            // The collection row is used only for its Numero; the full object is loaded by a
            // second query through GetPvi.
            var p = PviCollection.FromDocNum(id);

            // A null or empty collection gives null; with several matches only the first in the
            // collection's order is used.
            if (p != null && p.Count > 0)
                return Pvi.GetPvi(p[0].Numero);

            return null;
        }

        //Renvoie le 1er élément correspondant au virement envoyé
        public static Pvi GetPviFromVirNum(decimal id)
        {
            var p = PviCollection.FromVirNum(id);

            // Same pattern as GetPviFromDocNum: a null or empty result gives null, otherwise the
            // first match is reloaded by its key.
            if (p != null && p.Count > 0)
                return Pvi.GetPvi(p[0].Numero);

            return null;
        }

        #endregion

		#region Public properties

        public decimal Count
        {
            get { return _count; }
            // Each setter raises the notification only when the value actually changes, so
            // assigning the same value is silent.
            set { if (_count != value) { _count = value;  NotifyPropertyChanged(); } }
        }

        public DateTime DateAOPositif
        {
            get { return _dep_daop; }
            set { if (_dep_daop != value) { _dep_daop = value; NotifyPropertyChanged("DateAOPositif"); } }
        }
        public bool Exoneration
        {
            get { return _pvi_exo; }
            set { if (_pvi_exo != value) { _pvi_exo = value; NotifyPropertyChanged("Exoneration"); } }
        }

        public bool HideInSuivi
        {
            get { return _pvi_hide; }
            set { if (_pvi_hide != value) { _pvi_hide = value; NotifyPropertyChanged("HideInSuivi"); } }
        }

        public string Notaire
        {
            get { return _dos_not; }
            set { if (_dos_not != value) { _dos_not = value; NotifyPropertyChanged(); } }
        }

        public DateTime DateAccept
        {
            get { return default(DateTime); }
            set { if (_dateAccept != value) { _dateAccept = value; NotifyPropertyChanged("DateAccept"); } }
        }
        
        public string NomDossier
        {
            get { return _dos_nom; }
            set { if (_dos_nom != value) { _dos_nom = value; NotifyPropertyChanged("NomDossier"); } }
        }

        public string NomConservation
        {
            get { return _sag_nom; }
            set { if (_sag_nom != value) { _sag_nom = value; NotifyPropertyChanged("NomConservation"); } }
        }

        /// <summary>
        /// Read-only and derived from the view column CODEACTIV.
        /// </summary>
        public bool IsSagesActif
        {
            // Exact comparison: only the code "A" counts as active, and null or any other letter
            // (including lower case "a") gives false.
            get { return _sag_actif == "A"; }
        }

        public DateTime DateSignatureActe
        {
            get { return _act_dats; }
            set { if (_act_dats != value) { _act_dats = value; NotifyPropertyChanged(); } }
        }

        public decimal NumeroDossier
        {
            get { return _dos_num; }
            set { if (_dos_num != value) { _dos_num = value; NotifyPropertyChanged("NumeroDossier"); } }
        }

		/// <summary>   Gets or sets the <c>ACT_NUM</c> property of the object   </summary>
		public decimal NumeroActe
		{
			get { return _act_num; }
			set { if (_act_num != value) { _act_num = value; NotifyPropertyChanged("NumeroActe"); } }
		}

		/// <summary>   Gets or sets the <c>DOC_NUM</c> property of the object   </summary>
		public decimal NumeroDocument
		{
			get { return _doc_num; }
			set { if (_doc_num != value) { _doc_num = value; NotifyPropertyChanged("NumeroDocument"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_NUM</c> property of the object   </summary>
		public decimal Numero
		{
			get { return _pvi_num; }
			set { if (_pvi_num != value) { _pvi_num = value; NotifyPropertyChanged("Numero"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_TITRE</c> property of the object   </summary>
		public string Titre
		{
			get { return _pvi_titre; }
			set { if (_pvi_titre != value) { _pvi_titre = value; NotifyPropertyChanged("Titre"); } }
		}

		public ZalsaRen.WinNotaires.Common.Teleactes.EtatPvi EtatPvi
        { get {return (ZalsaRen.WinNotaires.Common.Teleactes.EtatPvi)_pvi_etat; } }

		/// <summary>   Gets or sets the <c>PVI_ETAT</c> property of the object   </summary>
		public decimal Etat
		{
			// The raw decimal behind EtatPvi, LibelleEtat and the document icon.
			get { return _pvi_etat; }
			set { if (_pvi_etat != value) { _pvi_etat = value; NotifyPropertyChanged("Etat"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_CREAT</c> property of the object   </summary>
		public DateTime DateCreation
		{
			get { return _pvi_creat; }
			set { if (_pvi_creat != value) { _pvi_creat = value; NotifyPropertyChanged("DateCreation"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_ENV</c> property of the object   </summary>
		public DateTime DateEnvoiFlux
		{
			get { return _pvi_env; }
			set { if (_pvi_env != value) { _pvi_env = value; NotifyPropertyChanged("DateEnvoiFlux"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_DDEV</c> property of the object   </summary>
		public DateTime DateDemandeVirement
		{
			get { return _pvi_ddev; }
			set { if (_pvi_ddev != value) { _pvi_ddev = value; NotifyPropertyChanged("DateDemandeVirement"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_AOP</c> property of the object   </summary>
		public DateTime DateReceptionAop
		{
			get { return _pvi_aop; }
			set { if (_pvi_aop != value) { _pvi_aop = value; NotifyPropertyChanged("DateReceptionAop"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_REFUS</c> property of the object   </summary>
		public DateTime DateRefusAop
		{
			get { return _pvi_refus; }
			set { if (_pvi_refus != value) { _pvi_refus = value; NotifyPropertyChanged("DateRefusAop"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_INT</c> property of the object   </summary>
		public DateTime DateInt
		{
			get { return _pvi_int; }
			set { if (_pvi_int != value) { _pvi_int = value; NotifyPropertyChanged("DateInt"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_INIT</c> property of the object   </summary>
		public string Initiales
		{
			get { return _pvi_init; }
			set { if (_pvi_init != value) { _pvi_init = value; NotifyPropertyChanged("Initiales"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_SAGES</c> property of the object   </summary>
		public string Sages
		{
			get { return _pvi_sages; }
			set { if (_pvi_sages != value) { _pvi_sages = value; NotifyPropertyChanged("Sages"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_REF</c> property of the object   </summary>
		public string Ref
		{
			get { return _pvi_ref; }
			set { if (_pvi_ref != value) { _pvi_ref = value; NotifyPropertyChanged("Ref"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_VIRNUM</c> property of the object   </summary>
		public decimal VirNum
		{
			get { return _pvi_virnum; }
			set { if (_pvi_virnum != value) { _pvi_virnum = value; NotifyPropertyChanged("VirNum"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_DTSIGN</c> property of the object   </summary>
		public DateTime DateSignatureFlux
		{
			get { return _pvi_dtsign; }
			set { if (_pvi_dtsign != value) { _pvi_dtsign = value; NotifyPropertyChanged("DateSignatureFlux"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_DTATTE</c> property of the object   </summary>
		public DateTime DateAttestation
		{
			get { return _pvi_dtatte; }
			set { if (_pvi_dtatte != value) { _pvi_dtatte = value; NotifyPropertyChanged("DateAttestation"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_DTDECL</c> property of the object   </summary>
		public DateTime DateDeclaration
		{
			get { return _pvi_dtdecl; }
			set { if (_pvi_dtdecl != value) { _pvi_dtdecl = value; NotifyPropertyChanged("DateDeclaration"); } }
		}

		/// <summary>   Gets or sets the <c>PVI_ACTSIG</c> property of the object   </summary>
		public bool ActeSigne
		{
			get { return _pvi_actsig; }
			set { if (_pvi_actsig != value) { _pvi_actsig = value; NotifyPropertyChanged("ActeSigne"); } }
		}

        public string Version
        {
            get { return _version; }
            set { if (_version != value) { _version = value; NotifyPropertyChanged("Version"); } }
        }

        public decimal DepNum
        {
            get { return _dep_num; }
            set { if (_dep_num != value) { _dep_num = value; NotifyPropertyChanged("DepNum"); } }
        }

        public string ReferencePlanete
        {
            // ReferencePlanete, Destinataire and IsEligibleANF return fixed values and have no
            // backing field.
            get { return string.Empty; }
        }

        public string Destinataire
        {
            get { return string.Empty; }
        }

        public bool IsEligibleANF
        {
            get { return false; }
        }

        #endregion

        #region IAaseFile

        /// <summary>
        /// DBExchange binds none of these members, so they hold only what callers assign on this
        /// instance.
        /// </summary>
        public string AADSeanceId { get; set; }

        public string AADObjet { get; set; }

        public string AADDateMaj { get; set; }

        public string AADCrpcenNI { get; set; }

        /// <summary>
        /// Get-only with no initializer in this class, so it stays null.
        /// </summary>
        public string AADCrpcenNPs { get; }

        public string AADDateInitialisation { get; set; }

        public string AADDateCloture { get; set; }

        public string AADDatePurge { get; set; }

        public string AADDateDemarrage { get; set; }

        public EnvironnementType AADEnvironnement { get; set; }

        public EtatAaseDistance AADEtat { get; set; }

        #endregion

        #region IWinnotDocumentContainer

        public WinnotDocumentType DocumentType
        {
            // The document kind is fixed; each instance is exposed as an XML document.
            get { return WinnotDocumentType.XmlDocument; }
        }

        public string DocumentCategory
        {
            get { return "Plus-value Télé@ctes"; }
        }

        public string DocumentDisplayName
        {
            // The display name follows Titre, so it is null when PVI_TITRE was empty in the loaded
            // row.
            get { return Titre; }
        }

        public string DocumentFilename
        {
            // The stored file name is built from the type "D" and the document number only.
            get { return WinnotDocumentHelper.GetDocumentName("D", NumeroDocument); }
        }

        public string ExtractDocument()
        {
            // The decimal keys are cast to long: fractions are dropped and a value outside the
            // long range throws OverflowException.
            return WinnotDocumentHelper.ExtractDocument(
                "D",
                (long)NumeroDossier,
                (long)NumeroDocument,
                (long)NumeroActe,
                "");
        }

        public bool SaveDocument(string filename = null)
        {
            // Copies the caller's file into the temporary folder under the name from
            // DocumentFilename, then saves from there. A null, empty or missing filename skips the
            // copy and goes straight to the save.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                // Don't bother copying the same file onto itself.
                string targetFile = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireTemporaire, ((IWinnotDocumentContainer)this).DocumentFilename);
                // Plain string comparison, so copying only happens when the two path strings
                // differ.
                if (targetFile != filename)
                {
                    // File.Copy without the overwrite flag throws if the target exists, so any
                    // earlier extract is deleted first.
                    if (File.Exists(targetFile))
                        File.Delete(targetFile);
                    File.Copy(filename, targetFile);
                }
            }

            // Runs whether or not a file was copied, and returns the helper's result as the
            // method's result.
            return WinnotDocumentHelper.SaveDocumentWinnot(
                "D",
                (long)NumeroDossier,
                (long)NumeroDocument,
                (long)NumeroActe,
                "");
        }

        public void DeleteExtractedDocument()
        {
            // Needs both the document's file name and the zip of its dossier, taken from
            // NumeroDossier.
            WinnotDocumentHelper.DeleteExtractedDocument(
                ((IWinnotDocumentContainer)this).DocumentFilename,
                WinnotDocumentHelper.GetDossierZip(NumeroDossier));
        }

        #endregion

        #region Public methods

        public string LibelleEtat
        {
            // The label comes from the EtatPvi value, so it changes whenever Etat does.
            get { return EtatPvi.GetDescription(); }
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IWinnotDocumentContainer reference.
        /// </summary>
        int IWinnotDocumentContainer.ImageIndex
        {
            get { return EtatPvi.GetIconIndex(); }
        }

        public bool IsSPFToujoursActif()
        {
            // Checks the stored SAGES code (PVI_SAGES) rather than the view-only CODEACTIV used by
            // IsSagesActif.
            return CodeSages.CheckSagesValide(Sages);
        }
        #endregion

        #region Interface ISuivi

        /// <summary>
        /// Runs the parameterless constructor first so the copy gets the database connection before
        /// the values are copied.
        /// </summary>
        public Pvi(Pvi src)
            : this()
        {
            this.CopyFrom(src);
        }

        /// <summary>   Copie les valeurs depuis l'objet  </summary>
        public void CopyFrom(Pvi src)
        {
            // Copies through the setters, so each differing value raises its own notification.
            // Numero is not copied, so a copy made from a new instance keeps Numero 0. Count,
            // DateAOPositif and the view-only fields (NomDossier, Notaire, NomConservation,
            // DateSignatureActe) are not copied either. A null src throws NullReferenceException
            // on this first line.
            this.NumeroActe = src.NumeroActe;
            this.DateCreation = src.DateCreation;
            this.DateDemandeVirement = src.DateDemandeVirement;
            this.DateEnvoiFlux = src.DateEnvoiFlux;
            this.DateInt = src.DateInt;
            this.DateReceptionAop = src.DateReceptionAop;
            this.DateRefusAop = src.DateRefusAop;
            this.NumeroDocument = src.NumeroDocument;
            this.NumeroDossier = src.NumeroDossier;
            this.Etat = src.Etat;
            this.HideInSuivi = src.HideInSuivi;
            this.Initiales = src.Initiales;
            this.Sages = src.Sages;
            this.Titre = src.Titre;
            this.Version = src.Version;
            this.Ref = src.Ref;
            this.VirNum = src.VirNum;
            this.DateSignatureFlux = src.DateSignatureFlux;
            this.DateAttestation = src.DateAttestation;
            this.DateDeclaration = src.DateDeclaration;
            this.ActeSigne = src.ActeSigne;
            this.DepNum = src.DepNum;
            this.Exoneration = src.Exoneration;
        }

        /// <summary>   Copie l'instance de cet objet </summary>
        public object Clone()
        {
            // Returns a new Pvi built by the copy constructor, so it follows the same rules as
            // CopyFrom, including Numero left at 0.
            return new Pvi(this);
        }

        #endregion
    }
}
