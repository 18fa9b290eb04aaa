/*
 * Holds the string codes that classify stored objects: one-letter entity codes, and for each
 * business-object family the short BO ids of its subtypes. Each nested BO class implements
 * IBOPropertiesInot by returning its own _ENTITE through EntityCode. InotBo<T> creates one
 * instance of such a class and reads that code, so a subclass only has to pass its BO id. All the
 * values are C# constants, so callers in other assemblies embed them at build time.
 */
namespace VelveRel.Inot.Configuration
{
    public class BOProperties
    {
        /// <summary>
        /// One-letter entity codes. Five of them equal the _ENTITE of a BO class below: FOLDER and
        /// Dossier are "F", PERSON and Personne "P", BUILDING and Immeuble "I", DOCUMENT and
        /// Document "D", EVENT and Evenement "E". LOG, PARAM, LINKEXTENTED and EXTENDEDOBJECT have
        /// no BO class here.
        /// </summary>
        public class Entity
        {
            public const string FOLDER = "F";
            public const string PERSON = "P";
            public const string BUILDING = "I";
            public const string DOCUMENT = "D";
            public const string EVENT = "E";
            public const string LOG = "L";
            public const string PARAM = "Z";
            public const string LINKEXTENTED = "W";
            public const string EXTENDEDOBJECT = "X";
        }

        public class BO
        {
            public class Dossier : IBOPropertiesInot
            {
                /// <summary>
                /// Repeats Entity.FOLDER as a separate literal, so changing one does not change the
                /// other.
                /// </summary>
                public const string _ENTITE = "F";
                public const string DossierGenerique_FOLD = "FOLD";
                public const string DossierRacine_FROT = "FROT";
                public const string DossierDePret_FIPT = "FIPT";
                public const string DroitImmobilier_FDIM = "FDIM";
                public const string Mutation_FIMU = "FIMU";
                public string EntityCode
                {
                    get { return _ENTITE; }
                }
            }

            public class Evenement : IBOPropertiesInot
            {
                public const string _ENTITE = "E";
                /// <summary>
                /// A three-letter BO id, distinct from Entity.LOG, which is the one-letter entity
                /// code "L".
                /// </summary>
                public const string LOG = "LOG";
                public const string EVEN = "EVEN";
                public string EntityCode
                {
                    get { return _ENTITE; }
                }
            }

            public class Document : IBOPropertiesInot
            {
                public const string _ENTITE = "D";
                public const string DEED = "DEED";
                public const string FSIG = "FSIG";
                public const string TETA = "TETA";
                public const string EDOC = "EDOC";
                public const string FORMALITE = "FRML";
                public const string COURRIER = "MAIL"; 
                public const string DOCUMENT = "DOCU";
                public const string Email = "EMAI";

                public string EntityCode { get { return _ENTITE; } }
            }

            public class Personne : IBOPropertiesInot
            {
                public const string _ENTITE = "P";
                public const string SOCIETE = "SOC";
                public const string PERSONNE = "PERS";
                public const string USER = "USER";
                public string EntityCode
                {
                    get { return _ENTITE; }
                }
            }

            public class Immeuble : IBOPropertiesInot
            {
                public const string _ENTITE = "I";
                public const string IMMEUBLE = "IMMO";
                public string EntityCode
                {
                    get { return _ENTITE; }
                }
            }
        }
    }
}
