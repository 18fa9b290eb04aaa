namespace VelveRel.Draveza.Domain.Auto {
    using System;
    using VelveRel.Draveza.DravezaErrors;
    using VelveRel.Draveza.DataMapping.Sql;
    
    
    /// <summary>
    /// Classe [tPro] d'extension : A_deposer_a_lenregistrement_date_de_signature
    /// </summary>
    /// <label>A_deposer_a_lenregistrement_date_de_signature</label>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class A_deposer_a_lenregistrement_date_de_signature : global::VelveRel.Draveza.Domain.Auto.Dates_peremptions{
		
		
		/// <summary>
        /// C'est le Code Pro qui va servir de discriminant
        /// </summary>
		public override string ObjectExtensionProId {
			// "XADE" is the discriminator for this filing deadline. Each sibling deadline class
			// declares its own distinct code while sharing the oexPADB column and the
			// Dates_peremptions base.
			get { return "XADE"; }
		}
		
		/// <summary>
        /// Propriété de l'extension : Nb jours à l'avance [tObjectExtension.oexPADB]
        /// </summary>
        /// <label>Nb jours à l'avance</label>
        /// <example>Nb jours à l'avance : 60</example>
        [DravezaProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public override System.Nullable<long> Nb_jours_a_lavance { get; set;}
	}
}
