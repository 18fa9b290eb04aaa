namespace VelveRel.Draveza.Domain.Auto {
    using VelveRel.Draveza.DravezaErrors;
    using VelveRel.Draveza.DataMapping.Sql;
    
    
    /// <summary>
    /// Classe [tPro] d'extension : Statistiques
    /// </summary>
    /// <label>Statistiques</label>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class Statistiques : global::VelveRel.Draveza.DravezaConfiguration.BaseExtendedBo{
		
		
		/// <summary>
        /// C'est le Code Pro qui va servir de discriminant
        /// </summary>
		public override string ObjectExtensionProId {
			// Returning "STAT" makes this the discriminator for rows in tObjectExtension, so every
			// Statistiques instance maps to extension rows under that code. Changing the string
			// detaches the class from rows already stored under it.
			get { return "STAT"; }
		}
		
		/// <summary>
        /// Propriété de l'extension : Code d'analyse [tObjectExtension.oexCANA]
        /// </summary>
        /// <label>Code d'analyse</label>
        /// <example>Code d'analyse : 65 (AVC donation)</example>
        [DravezaProperty("tObjectExtension", "oexCANA", MapperHelperEnum.IntTraduction, 'A', 0)]
        public virtual Statistiques.Code_analyse_CANAEnum? Code_analyse { get; set;}
		
		/// <summary>
		/// Only Unmanaged is declared here, so any analysis code read from oexCANA has no named
		/// member. Such a value is held as a bare integer in the nullable enum, and null means the
		/// column carries no value.
		/// </summary>
		public enum  Code_analyse_CANAEnum 
		 {
			/// <summary>
			/// Every enum in this class reserves -1 as Unmanaged. The stored codes seen in this
			/// file are positive, so -1 does not collide with any of them.
			/// </summary>
			Unmanaged = -1,
		}
		
		/// <summary>
        /// Propriété de l'extension : Renseignement 1 (CRG.1) (AVC) [tObjectExtension.oexCRG1]
        /// </summary>
        /// <label>Renseignement 1 (CRG.1) (AVC)</label>
        /// <example>Renseignement 1 (CRG.1) (AVC) : 72 ( Non ) Cela ne veut pas dire que ça ne rentre pas dans l'objet des ventes : c'est parce que l'acquéreur n'est pas un professionnel</example>
        [DravezaProperty("tObjectExtension", "oexCRG1", MapperHelperEnum.IntTraduction, 'D', 0)]
        public virtual Statistiques.Renseignement_1_CRG1Enum? Renseignement_1 { get; set;}
		
		/// <summary>
		/// As with the analysis code, only Unmanaged is named here. Values from oexCRG1 arrive as
		/// unnamed integers in the nullable enum.
		/// </summary>
		public enum  Renseignement_1_CRG1Enum 
		 {
			Unmanaged = -1,
		}
		
		/// <summary>
        /// Propriété de l'extension : Renseignement 2 (CRG.2) (AVC) [tObjectExtension.oexCRG2]
        /// </summary>
        /// <label>Renseignement 2 (CRG.2) (AVC)</label>
        /// <example>Renseignement 2 (CRG.2) (AVC) : 75 ( N/A )</example>
        [DravezaProperty("tObjectExtension", "oexCRG2", MapperHelperEnum.IntTraduction, 'E', 0)]
        public virtual Statistiques.Renseignement_2_CRG2Enum? Renseignement_2 { get; set;}
		
		/// <summary>
		/// Only Unmanaged is named here, so oexCRG2 values are carried through as raw integers.
		/// </summary>
		public enum  Renseignement_2_CRG2Enum 
		 {
			Unmanaged = -1,
		}
		
		/// <summary>
        /// Propriété de l'extension : Renseignement 3 (CRG.3) (AVC) [tObjectExtension.oexCRG3]
        /// </summary>
        /// <label>Renseignement 3 (CRG.3) (AVC)</label>
        /// <example>Renseignement 3 (CRG.3) (AVC) : 78 ( Construction ) réponse au regard de l'usage et non pas de la typologie du bien (donc si c'est un terrain à bâtir acheté par un agriculteur, réponse agricole</example>
        [DravezaProperty("tObjectExtension", "oexCRG3", MapperHelperEnum.IntTraduction, 'F', 0)]
        public virtual Statistiques.Renseignement_3_CRG3Enum? Renseignement_3 { get; set;}
		
		/// <summary>
		/// Only Unmanaged is named here, so oexCRG3 values pass through unnamed.
		/// </summary>
		public enum  Renseignement_3_CRG3Enum 
		 {
			Unmanaged = -1,
		}
		
		/// <summary>
        /// Propriété de l'extension : Renseignement 4 (CRG.4) (AVC) [tObjectExtension.oexCRG4]
        /// </summary>
        /// <label>Renseignement 4 (CRG.4) (AVC)</label>
        /// <example>Renseignement 4 (CRG.4) (AVC) : 81 ( Donation ) (informations conservées même si achat)</example>
        [DravezaProperty("tObjectExtension", "oexCRG4", MapperHelperEnum.IntTraduction, 'G', 0)]
        public virtual Statistiques.Renseignement_4_CRG4Enum? Renseignement_4 { get; set;}
		
		/// <summary>
		/// Only Unmanaged is named here, so oexCRG4 values pass through unnamed.
		/// </summary>
		public enum  Renseignement_4_CRG4Enum 
		 {
			Unmanaged = -1,
		}
		
		/// <summary>
        /// Propriété de l'extension : Renseignement 5 (CRG.5) (AVC) [tObjectExtension.oexCRG5]
        /// </summary>
        /// <label>Renseignement 5 (CRG.5) (AVC)</label>
        /// <example>Renseignement 5 (CRG.5) (AVC) : 22359 ( BRINETRO : ne pas suivre )</example>
        [DravezaProperty("tObjectExtension", "oexCRG5", MapperHelperEnum.IntTraduction, 'H', 0)]
        public virtual Statistiques.Renseignement_5_CRG5Enum? Renseignement_5 { get; set;}
		
		/// <summary>
		/// Only one CRG.5 value is named. Any other stored value still fits the nullable enum, but
		/// has no member or Tra label.
		/// </summary>
		public enum  Renseignement_5_CRG5Enum 
		 {
			Unmanaged = -1,
			/// <summary>
			/// The Tra attribute holds the display label, which is kept apart from the identifier.
			/// The identifier replaces the colon and spaces with underscores.
			/// </summary>
			[Tra("BRINETRO : ne pas suivre")]
			BRINETRO__ne_pas_suivre = 10022359,
		}
		
		/// <summary>
        /// Propriété de l'extension : Coef. de difficulté [tObjectExtension.oexKOFD]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexKOFD", MapperHelperEnum.None, 'C', 0)]
        public virtual string Coef_difficulte { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : Semaine sensible 1 [tObjectExtension.oexSMS1]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexSMS1", MapperHelperEnum.None, 'I', 0)]
        public virtual string Semaine_sensible_1 { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : Semaine sensible 2 [tObjectExtension.oexSMS2]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexSMS2", MapperHelperEnum.None, 'J', 0)]
        public virtual string Semaine_sensible_2 { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : Semaine sensible 3 [tObjectExtension.oexSMS3]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexSMS3", MapperHelperEnum.None, 'K', 0)]
        public virtual string Semaine_sensible_3 { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : Semaine sensible 4 [tObjectExtension.oexSMS4]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexSMS4", MapperHelperEnum.None, 'L', 0)]
        public virtual string Semaine_sensible_4 { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : Semaine sensible 5 [tObjectExtension.oexSMS5]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexSMS5", MapperHelperEnum.None, 'M', 0)]
        public virtual string Semaine_sensible_5 { get; set;}
		
		/// <summary>
        /// Propriété de l'extension : CSN (CCSN) [tObjectExtension.oexCCSN]
        /// </summary>
        [DravezaProperty("tObjectExtension", "oexCCSN", MapperHelperEnum.IntTraduction, 'B', 0)]
        public virtual Statistiques.CSN_CCSNEnum? CSN { get; set;}
		
		/// <summary>
		/// Members run contiguously from 30026 to 30052 in declaration order. New members need
		/// values that do not clash with this range or with -1.
		/// </summary>
		public enum  CSN_CCSNEnum 
		 {
			/// <summary>
			/// Unmanaged sits outside the 30026–30052 range of stored codes. That keeps it distinct
			/// from every named CSN value.
			/// </summary>
			Unmanaged = -1,
			[Tra("DROITS DE LA FAMILLE")]
			DROITS_DE_LA_FAMILLE = 30026,
			[Tra("VENTES CONSTRUCTION")]
			VENTES_CONSTRUCTION = 30027,
			[Tra("VENTES HABITATIONS")]
			VENTES_HABITATIONS = 30028,
			[Tra("DIVERS")]
			DIVERS = 30029,
			[Tra("BAIL HABITATION")]
			BAIL_HABITATION = 30030,
			[Tra("CREDIT RURAL")]
			CREDIT_RURAL = 30031,
			[Tra("VENTES INDUSTRIELLES COMMERCIALES ET PRO")]
			VENTES_INDUSTRIELLES_COMMERCIALES_ET_PRO = 30032,
			[Tra("CREDIT INDUSTRIEL COMMERCIAL ET PROF.")]
			CREDIT_INDUSTRIEL_COMMERCIAL_ET_PROF = 30033,
			[Tra("VENTES NON VENTILEES")]
			VENTES_NON_VENTILEES = 30034,
			[Tra("CREDIT CONSTRUCTIONS")]
			CREDIT_CONSTRUCTIONS = 30035,
			[Tra("VENTES RURALES")]
			VENTES_RURALES = 30036,
			[Tra("CREDITS NON VENTILES")]
			CREDITS_NON_VENTILES = 30037,
			[Tra("BAIL INDUSTRIEL COMMERCIAL ET PROF.")]
			BAIL_INDUSTRIEL_COMMERCIAL_ET_PROF = 30038,
			[Tra("SOCIETES NON VENTILEES")]
			SOCIETES_NON_VENTILEES = 30039,
			[Tra("FONCIER BAIL")]
			FONCIER_BAIL = 30040,
			[Tra("BAUX NON VENTILES")]
			BAUX_NON_VENTILES = 30041,
			[Tra("BAIL CONSTRUCTION")]
			BAIL_CONSTRUCTION = 30042,
			/// <summary>
			/// The label keeps the XML entity "&amp;amp;" as written. The identifier spells it out
			/// as ET, so the displayed text and the member name differ here.
			/// </summary>
			[Tra("SOCIETES INDUSTRIELLES COMMERCIALES &amp; PR")]
			SOCIETES_INDUSTRIELLES_COMMERCIALES_ET_PR = 30043,
			[Tra("SOCIETES RURALES")]
			SOCIETES_RURALES = 30044,
			[Tra("VENTES DEFISCALISATION")]
			VENTES_DEFISCALISATION = 30045,
			[Tra("CREDIT HABITATIONS")]
			CREDIT_HABITATIONS = 30046,
			[Tra("SOCIETES HABITATION")]
			SOCIETES_HABITATION = 30047,
			[Tra("SOCIETES DE CONSTRUCTIONS")]
			SOCIETES_DE_CONSTRUCTIONS = 30048,
			/// <summary>
			/// This identifier keeps the accented Ê, which C# accepts in identifiers. Any code that
			/// refers to the member must use the same spelling.
			/// </summary>
			[Tra("PRÊTS")]
			PRÊTS = 30049,
			[Tra("MAINLEVEE")]
			MAINLEVEE = 30050,
			[Tra("PLACEMENT BAIL")]
			PLACEMENT_BAIL = 30051,
			[Tra("NEGOCIATIONS PRETS")]
			NEGOCIATIONS_PRETS = 30052,
		}
	}
}
