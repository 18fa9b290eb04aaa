namespace VelveRel.Draveza.Domain.Auto {
    using System;
    using VelveRel.Draveza.DravezaErrors;
    using VelveRel.Draveza.DataMapping.Sql;
    
    
    /// <summary>
    /// Classe [tPro] d'extension : A_deposer_au_service_de_la_publicite_fonciere_date_de_signature
    /// </summary>
    /// <label>A_deposer_au_service_de_la_publicite_fonciere_date_de_signature</label>
    [DravezaClass("tObjectExtension", "oex", true)]
    public class A_deposer_au_service_de_la_publicite_fonciere_date_de_signature : global::VelveRel.Draveza.Domain.Auto.Dates_peremptions{
		
		
		/// <summary>
        /// C'est le Code Pro qui va servir de discriminant
        /// </summary>
		public override string ObjectExtensionProId {
			// "XADH" is the discriminator for this deadline type. Rows stored under a different
			// code are not read into this class, even though the day count shares the oexPADB
			// column.
			get { return "XADH"; }
		}
		
		/// <summary>
        /// Propriété de l'extension : Nb jours à l'avance [tObjectExtension.oexPADB]
        /// </summary>
        /// <label>Nb jours à l'avance</label>
        [DravezaProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public override System.Nullable<long> Nb_jours_a_lavance { get; set;}
	}
}
