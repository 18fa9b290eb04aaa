/*
 * Declares Notaire as a Personne_physique mapped to "tPerson" with its own "NOTA" code and two
 * nullable enum properties; in each enum, the first value after Unmanaged equals the number its
 * mapping attribute passes.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tPerson","per",true)]
    public  class Notaire :Personne_physique
    {
         public Notaire():base()
         {
               // These run after the base constructor, so they replace any ObjectBoid or
               // ObjectBoEntId it set.
               ObjectBoid = BOID; 
              ObjectBoEntId = "P"; 
        }
        public enum Civilite_CIVEnum
        {
            Unmanaged = -1, 
            Maître_20293 = 20293, 
            Maîtres_20294 = 20294
        }
        
        public enum Salutation_SALEnum
        {
            Unmanaged = -1, 
            Cher_maître_20295 = 20295
        }
        
        /// <summary>
        /// 20293 is the value of Maître_20293, and 20295 below is the value of Cher_maître_20295.
        /// </summary>
        [InotProperty("tPerson", "perCIV",MapperHelperEnum.IntTraduction, 20293)]
        public  Civilite_CIVEnum? Civilite
        {get;set;
        }
       [InotProperty("tPerson", "perSAL",MapperHelperEnum.IntTraduction, 20295)]
        public  Salutation_SALEnum? Salutation
        {get;set;
        }
     
            public const string BOID = "NOTA";

    }
}
