/*
 * Declares a BaseBoP mapped to "tPerson" whose constructor sets the "USER" code and entity letter
 * "P" in ObjectBoid and ObjectBoEntId. It repeats several tags used by Personne (perNAMP, perXADR
 * with 20006, and perEMAI) without deriving from it. A change to one of those shared mappings
 * therefore has to be made in both classes to keep them alike.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using VelveRel.Inot.InotConfiguration;
    using VelveRel.Inot.DataMapping.Sql;
    
    [InotClass("tPerson","per", true)]
    public class Utilisateur_du_systeme :BaseBoP
    {
         public Utilisateur_du_systeme():base()
         {
               ObjectBoid = BOID; 
              ObjectBoEntId = "P"; 
        }
        
        [InotProperty("tPerson", "perNAMP",MapperHelperEnum.None, 0)]
        public virtual  string Nom
        {get;set;
        }
       [InotProperty("tPerson", "perINIT",MapperHelperEnum.None, 0)]
        public virtual  string Initiales
        {get;set;
        }
       [InotProperty("tPerson", "perPOST",MapperHelperEnum.None, 0)]
        public virtual  string Poste
        {get;set;
        }
       /// <summary>
       /// Both ExtendedBo properties are created at construction, so neither is null on a new
       /// instance, unlike the nullable scalar properties.
       /// </summary>
       [InotProperty("tPerson", "perXUSR", MapperHelperEnum.ExtendedBo, 20029)]
        public virtual  ExtendedBo<Parametres> Parametres
        {get;set;}= new ExtendedBo<Parametres>();
        
       [InotProperty("tPerson", "perXADR", MapperHelperEnum.ExtendedBo, 20006)]
        public virtual  ExtendedBo<Adresse> Adresse
        {get;set;}= new ExtendedBo<Adresse>();
        
       /// <summary>
       /// Money is paired with decimal? here, while Taux_horaire below is a plain string under
       /// None, so the two are typed differently.
       /// </summary>
       [InotProperty("tPerson", "perTARI",MapperHelperEnum.Money, 0)]
        public virtual  decimal? Tarification
        {get;set;
        }
       /// <summary>
       /// Tel and Tel1 are the only None properties in this class with a nonzero last argument,
       /// 20622 and 20588.
       /// </summary>
       [InotProperty("tPerson", "perTEL",MapperHelperEnum.None, 20622)]
        public virtual  string Tel
        {get;set;
        }
       [InotProperty("tPerson", "perEMAI",MapperHelperEnum.None, 0)]
        public virtual  string Email
        {get;set;
        }
       [InotProperty("tPerson", "perAGND",MapperHelperEnum.Boolean, 0)]
        public virtual  bool? Agenda_par_defaut
        {get;set;
        }
       [InotProperty("tPerson", "perTEL1",MapperHelperEnum.None, 20588)]
        public virtual  string Tel1
        {get;set;
        }
       [InotProperty("tPerson", "perUTAU",MapperHelperEnum.None, 0)]
        public virtual  string Taux_horaire
        {get;set;
        }
       [InotProperty("tPerson", "perEXCH",MapperHelperEnum.Boolean, 0)]
        public virtual  bool? Synchro_exchange_active
        {get;set;
        }
     
            public const string BOID = "USER";

    }
}
