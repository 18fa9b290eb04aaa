using System;
using VelveRel.Draveza.DataMapping;
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.Domain.Auto;
using VelveRel.Draveza.Domain;
using VelveRel.Draveza;
using VelveRel.Draveza.Domain.Interfaces;
using VelveRel.Draveza.Companies;

namespace VelveRel.Draveza.Domain
{
    namespace Auto
    {

        /// <summary>
        /// Objet métier DravezaCS : Demande_de_rgts_compl_Ta
        /// Table : tDocument Alias :doc Mappage obligatoire : True
        /// </summary>
        [DravezaClass("tDocument", "doc", true)]
        public class Demande_de_rgts_compl_Ta : Demande_de_rgts_Ta
        { 
            /// <summary>
            /// Constructeur recommandé 
            /// </summary>
			public Demande_de_rgts_compl_Ta()
            {
				// This reuses the Demande_de_rgts_Ta mapping but stamps its own BOID, so rows of
				// this type stay distinct in tDocument.
				this.ObjectBoid = Demande_de_rgts_compl_Ta.BOID;
				// The entity family "D" is the same as for the parent request type.
				ObjectBoEntId = "D";
			}

            /// <summary>
            /// Propriété : Le Boid
            /// </summary>
            public new const String BOID = "PROR";
        }
    }
}
