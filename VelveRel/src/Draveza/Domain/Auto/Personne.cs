/*
 * Maps the PERS person type onto tPerson, binding each per-prefixed column to a virtual property
 * through a mapping kind. The kinds are None for text, Boolean, Integer, Count, User, ExtendedBo
 * for the address, and IntTraduction for the seven nested enums. Personne_morale and Societe
 * derive from it and override Adresse and Mots_cles. The constructor writes type and entity codes
 * that derived constructors later overwrite.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using VelveRel.Draveza.DravezaConfiguration;
    using VelveRel.Draveza.DataMapping.Sql;
    
    [DravezaClass("tPerson","per", true)]
    public class Personne :BaseBoP
    {
         public Personne():base()
         {
               // BOID here is Personne's own constant "PERS", declared at the end of the class; a
               // Personne_morale passes through this value before its own constructor replaces it
               // with "PMOR".
               ObjectBoid = BOID; 
              ObjectBoEntId = "P"; 
        }
        /// <summary>
        /// Each of these enums names only Unmanaged = -1; a C# enum can still hold any int, so
        /// (Annexe_ANNEEnum)5 is a legal value whose ToString gives "5".
        /// </summary>
        public enum Annexe_ANNEEnum
        {
            Unmanaged = -1
        }
        
        public enum Nature_client_NATCEnum
        {
            Unmanaged = -1
        }
        
        public enum Renseignement_1_RSG1Enum
        {
            Unmanaged = -1
        }
        
        public enum Renseignement_2_RSG2Enum
        {
            Unmanaged = -1
        }
        
        public enum Renseignement_3_RSG3Enum
        {
            Unmanaged = -1
        }
        
        public enum Renseignement_4_RSG4Enum
        {
            Unmanaged = -1
        }
        
        public enum Renseignement_5_RSG5Enum
        {
            Unmanaged = -1
        }
        
        [DravezaProperty("tPerson", "perNAMP",MapperHelperEnum.None, 0)]
        public virtual  string Nom
        {get;set;
        }
       /// <summary>
       /// Initialized to an empty ExtendedBo so Adresse is non-null after construction;
       /// Personne_morale overrides it with its own storage and initializer.
       /// </summary>
       [DravezaProperty("tPerson", "perXADR", MapperHelperEnum.ExtendedBo, 20006)]
        public virtual  ExtendedBo<Adresse> Adresse
        {get;set;}= new ExtendedBo<Adresse>();
        
        [DravezaProperty("tPerson", "perNPIN",MapperHelperEnum.None, 0)]
        public virtual  string N_interne
        {get;set;
        }
       [DravezaProperty("tPerson", "perCHAB",MapperHelperEnum.Boolean, 0)]
        public virtual  bool? Client_habituel
        {get;set;
        }
       [DravezaProperty("tPerson", "perNATC",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Nature_client_NATCEnum? Nature_client
        {get;set;
        }
       [DravezaProperty("tPerson", "perWKEY",MapperHelperEnum.None, 0)]
        public virtual  string Mots_cles
        {get;set;
        }
       [DravezaProperty("tPerson", "perVOEU",MapperHelperEnum.Boolean, 0)]
        public virtual  bool? Envoi_des_voeux
        {get;set;
        }
       [DravezaProperty("tPerson", "perNOTC",MapperHelperEnum.None, 0)]
        public virtual  string Notaire_client
        {get;set;
        }
       [DravezaProperty("tPerson", "perNOTP",MapperHelperEnum.None, 0)]
        public virtual  string Commentaires
        {get;set;
        }
       [DravezaProperty("tPerson", "perNUMP", MapperHelperEnum.Count, 0)]
        public virtual  string Numero
        {get;set;
        }
       /// <summary>
       /// User mapping yields a nullable int/string pair, like the Notaire columns of the document
       /// types.
       /// </summary>
       [DravezaProperty("tPerson", "perNOTR", MapperHelperEnum.User, 45001)]
        public virtual  KeyValuePair<int, string>? Notaire_de_letude
        {get;set;
        }
       [DravezaProperty("tPerson", "perANNE",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Annexe_ANNEEnum? Annexe
        {get;set;
        }
       [DravezaProperty("tPerson", "perRSG1",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Renseignement_1_RSG1Enum? Renseignement_1
        {get;set;
        }
       [DravezaProperty("tPerson", "perRSG2",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Renseignement_2_RSG2Enum? Renseignement_2
        {get;set;
        }
       [DravezaProperty("tPerson", "perRSG3",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Renseignement_3_RSG3Enum? Renseignement_3
        {get;set;
        }
       [DravezaProperty("tPerson", "perRSG4",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Renseignement_4_RSG4Enum? Renseignement_4
        {get;set;
        }
       [DravezaProperty("tPerson", "perRSG5",MapperHelperEnum.IntTraduction, 0)]
        public virtual  Renseignement_5_RSG5Enum? Renseignement_5
        {get;set;
        }
       /// <summary>
       /// An Integer column held as long?, matching the day counts of the extension types.
       /// </summary>
       [DravezaProperty("tPerson", "perVIMM",MapperHelperEnum.Integer, 0)]
        public virtual  long? Visibilite_immeuble
        {get;set;
        }
       [DravezaProperty("tPerson", "perEMAI",MapperHelperEnum.None, 0)]
        public virtual  string Email
        {get;set;
        }
       [DravezaProperty("tPerson", "perSWEB",MapperHelperEnum.None, 0)]
        public virtual  string Site_web
        {get;set;
        }
     
            /// <summary>
            /// Placement after the constructor has no effect; constants are fixed at compile time,
            /// so the constructor already reads "PERS".
            /// </summary>
            public const string BOID = "PERS";

    }
}
