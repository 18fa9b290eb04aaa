namespace VelveRel.Draveza.Domain.Auto {
    using System;
    using VelveRel.Draveza.DravezaErrors;
    using VelveRel.Draveza.DataMapping.Sql;
    
    
    /// <summary>
    /// Classe [tPro] d'extension : A_deposer_au_greffe_date_de_signature
    /// </summary>
    /// <label>A_deposer_au_greffe_date_de_signature</label>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class A_deposer_au_greffe_date_de_signature : global::VelveRel.Draveza.Domain.Auto.Dates_peremptions{
		
		
		/// <summary>
        /// C'est le Code Pro qui va servir de discriminant
        /// </summary>
		public override string ObjectExtensionProId {
			// "XADG" is the discriminator for this deadline type. It must stay distinct from XADE,
			// XADH and XADL, because all four store their day count in oexPADB.
			get { return "XADG"; }
		}
		
		/// <summary>
        /// Propriété de l'extension : Nb jours à l'avance [tObjectExtension.oexPADB]
        /// </summary>
        /// <label>Nb jours à l'avance</label>
        /// <example>Nb jours à l'avance : 25</example>
        [DravezaProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public override System.Nullable<long> Nb_jours_a_lavance { get; set;}
	}
}
