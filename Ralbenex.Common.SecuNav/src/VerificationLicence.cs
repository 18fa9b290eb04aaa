/*
 * Represents the outcome of a licence check for one module: a CodeVerificationLicence, the licence
 * details (level, expiry, seat count, contract dates) and any exception raised. The three
 * user-facing texts are built from Code on first read and cached in their fields, so changing Code
 * afterwards doesn't change a text already read. Sub-module results sit in a string-keyed
 * dictionary. AddVerifSousModule keeps the first entry per key, MergeVerifSousModule folds further
 * results into an existing entry, and VerifierSousModule falls back to the shared LicenceAbsente
 * instance when no entry exists.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.Common.Collections;
namespace Ralbenex.Common.SecuNav
{
    public class VerificationLicence
    {
        /// <summary>
        /// Set to DateTime.Now by the parameterless constructor and copied by Clone. The ignore
        /// attributes keep it out of XML and SOAP output, so a deserialized instance gets the time
        /// of its own construction instead.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        internal DateTime _dateCreation = DateTime.MinValue;
        private CodeVerificationLicence _code;
        private Exception _exception;
        private DateTime _dateExpiration;
        private string _message;
        private string _complementMessage;
        private string _messageCourt;
        private Module _module;
        private Niveau _niveau;
        private short _nbrePostes;
        /// <summary>
        /// Starts as an empty dictionary rather than null, so the lookup and merge methods can call
        /// ContainsKey without a null check unless the setter replaces it.
        /// </summary>
        private SerializableDictionary<string, VerificationLicence> _verifSousModules = new SerializableDictionary<string, VerificationLicence>();
        private DateTime? _dateResiliation = null;
        private DateTime? _dateDemarrageContrat = null;
        /// <summary>
        /// Single instance behind LicenceAbsente, created on first access. Every caller that gets
        /// it shares it, including VerifierSousModule's fallback.
        /// </summary>
        private static VerificationLicence _licenceAbsente;
        
        #region constructeurs

        /// <summary>
        /// Stamps the creation time; overloads declared with : this() run this before their own
        /// assignments.
        /// </summary>
        public VerificationLicence()
        {
            this._dateCreation = DateTime.Now;
        }

        public VerificationLicence(CodeVerificationLicence code)
            : this()
        {
            this.Code = code;
        }

        public VerificationLicence(CodeVerificationLicence code, DateTime dateExpiration, Module module)
            : this()
        {
            this.Code = code;
            this.DateExpiration = dateExpiration;
            this.Module = module;
        }

        public VerificationLicence(CodeVerificationLicence code, DateTime dateExpiration, Module module, Niveau niveau, short nbrePostes)
            : this()
        {
            this.Code = code;
            this.DateExpiration = dateExpiration;
            this.Module = module;
            this.Niveau = niveau;
            this.NbrePostes = nbrePostes;
        }

        public VerificationLicence(CodeVerificationLicence code, Module module)
            : this()
        {
            this.Code = code;
            this.Module = module;
        }

        public VerificationLicence(CodeVerificationLicence code, Module module, Niveau niveau)
            : this()
        {
            this.Code = code;
            this.Module = module;
            this.Niveau = niveau;
        }

        /// <summary>
        /// Copies the module, level, expiry, seat count and both contract dates from lic, so lic
        /// must not be null; only Code comes from the caller.
        /// </summary>
        public VerificationLicence(CodeVerificationLicence code, Licence lic)
        {
            this.Code = code;
            this.Module = lic.Module;
            this.Niveau = lic.Niveau;
            this.DateExpiration = lic.DateExpiration;
            this.NbrePostes = lic.NbrePostes;
            this.DateResiliation = lic.DateResiliation;
            this.DateDemarrageContrat = lic.DateDemarrageContrat;
        }

        #endregion
        #region proprietes publiques

        public SerializableDictionary<string, VerificationLicence> VerifSousModules
        {
            get{ return this._verifSousModules; }
            set{ this._verifSousModules = value; }
        }
        public CodeVerificationLicence Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        /// <summary>
        /// Excluded from XML serialization, so a deserialized result carries no exception even if
        /// one was recorded.
        /// </summary>
        [XmlIgnore]
        public Exception Exception
        {
            get { return this._exception; }
            set { this._exception = value; }
        }
        public DateTime DateExpiration
        {
            get { return this._dateExpiration; }
            set { this._dateExpiration = value; }
        }
        public string Message
        {
            get
            {
                try
                {
                    // The text is derived from Code only while _message is null, then the cached
                    // string is returned. A value given through the setter takes precedence, and
                    // setting null makes the next read rebuild the text from the current Code.
                    if (this._message == null)
                    {
                        switch (this.Code)
                        {
                            case CodeVerificationLicence.Valide:
                                this._message = "Une licence valide est présente.";
                                break;
                            // Absente and Demo share one text. Like most branches below, it calls
                            // Module.ToString, so a null Module throws here and surfaces as the
                            // SecuNavException from the catch.
                            case CodeVerificationLicence.Absente:
                            case CodeVerificationLicence.Demo:
                                this._message = string.Format("Une licence d'utilisation est nécessaire pour activer le module {0}.", this.Module.ToString());
                                break;
                            case CodeVerificationLicence.Alteree:
                                this._message = string.Format("Une licence d'utilisation est nécessaire pour activer le module {0}. Les informations concernant votre licence semblent avoir été altérées dans votre base de données."
                                    , this.Module.ToString());
                                break;
                            // The expiry date goes through ToShortDateString, which follows the
                            // current thread culture.
                            case CodeVerificationLicence.Expiree:
                                this._message = string.Format("Une licence d'utilisation est nécessaire pour activer le module {0}. Vous disposiez d'une licence valide qui est arrivée à expiration le {1}.", this.Module.ToString()
                                    , this.DateExpiration.ToShortDateString());
                                break;
                            case CodeVerificationLicence.AucunCodeClientRenseigne:
                                this._message = string.Format("Une licence d'utilisation est nécessaire pour activer le module {0}.", this.Module.ToString());
                                break;
                            case CodeVerificationLicence.Invalide:
                            case CodeVerificationLicence.DejaUtilisee:
                                this._message = string.Format("Une licence d'utilisation est nécessaire pour activer le module {0}. La licence dont vous disposez n'est pas valide.", this.Module.ToString());
                                break;
                            // Catches VerifEchouee, NiveauInsuffisant and any other unlisted code.
                            // It is the only branch that tolerates a null Module, printing the
                            // word inconnu in its place.
                            default:
                                this._message = string.Format("La vérification de la licence a échoué pour le module {0}.", (this.Module == null ? "inconnu" : this.Module.ToString()));
                                break;
                        }
                    }
                    return this._message;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException("Erreur lors de la construction du message pour la VerificationLicence ayant pour code " + this.Code.ToString(), ex);
                }
            }
            set { this._message = value; }
        }

        public string ComplementMessage
        {
            get
            {
                try
                {
                    // Cached the same way as Message. Every non-empty text starts with a newline,
                    // and Valide and unlisted codes yield an empty string, which is also cached.
                    if (this._complementMessage == null)
                    {
                        switch (this.Code)
                        {
                            case CodeVerificationLicence.Absente:
                            case CodeVerificationLicence.AucunCodeClientRenseigne:
                            case CodeVerificationLicence.Demo:
                                this._complementMessage = "\nPour obtenir cette licence :";
                                break;
                            case CodeVerificationLicence.Alteree:
                                this._complementMessage = "\nPour obtenir une licence valide :";
                                break;
                            case CodeVerificationLicence.Expiree:
                                this._complementMessage = "\nPour obtenir une nouvelle licence :";
                                break;
                            case CodeVerificationLicence.Invalide:
                            case CodeVerificationLicence.DejaUtilisee:
                                this._complementMessage = "\nPour obtenir une licence valide :";
                                break;
                            default:
                                this._complementMessage = string.Empty;
                                break;
                        }
                    }
                    return this._complementMessage;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException("Erreur lors de la construction du ComplementMessage pour la VerificationLicence ayant pour code " + this.Code.ToString(), ex);
                }
            }
            set { this._complementMessage = value; }
        }

        public string MessageCourt
        {
            get
            {
                try
                {
                    // Unlike Message, none of these texts use Module, so a null Module doesn't
                    // make this getter fail. VerifEchouee, NiveauInsuffisant, Demo and any other
                    // unlisted code share the generic fallback.
                    if (this._messageCourt == null)
                    {
                        switch (this.Code)
                        {
                            case CodeVerificationLicence.Valide:
                                this._messageCourt = "Une licence valide est présente.";
                                break;
                            case CodeVerificationLicence.Alteree:
                                this._messageCourt = "Cette licence n'a pas été reconnue comme une licence valide (certaines informations semblent avoir été altérées en base de données ou dans la licence). ";
                                break;
                            case CodeVerificationLicence.Expiree:
                                // If DateExpiration was never set, this prints the short date of
                                // DateTime.MinValue.
                                this._messageCourt = string.Format("Cette licence n'était valide que jusqu'au {0}.", this.DateExpiration.ToShortDateString());
                                break;
                            case CodeVerificationLicence.DejaUtilisee:
                                this._messageCourt = "Cette licence est déjà enregistrée. Elle n'a pas été reconnue comme une licence valide.";
                                break;
                            case CodeVerificationLicence.AucunCodeClientRenseigne:
                                this._messageCourt = "Votre code client RALBENEX Informatique n'est pas encore renseigné. Ce code est nécessaire pour pouvoir continuer.\nIl comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.";
                                break;
                            case CodeVerificationLicence.VerifEchouee:
                            case CodeVerificationLicence.NiveauInsuffisant:
                            case CodeVerificationLicence.Demo:
                            default:
                                this._messageCourt = "Cette licence n'a pas été reconnue comme une licence valide. ";
                                break;
                        }
                    }
                    return this._messageCourt;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException("Erreur lors de la construction du message court pour la VerificationLicence ayant pour code " + this.Code.ToString(), ex);
                }
            }
            set { this._messageCourt = value; }
        }
       
        public Module Module
        {
            get { return this._module; }
            set { this._module = value; }
        }

        public Niveau Niveau
        {
            get { return this._niveau; }
            set { this._niveau = value; }
        }

        public short NbrePostes
        {
            get { return this._nbrePostes; }
            set { this._nbrePostes = value; }
        }

        public DateTime? DateResiliation
        {
            get { return this._dateResiliation; }
            set { this._dateResiliation = value; }
        }

        public DateTime? DateDemarrageContrat
        {
            get { return this._dateDemarrageContrat; }
            set { this._dateDemarrageContrat = value; }
        }
        
        #endregion
        #region proprietes statiques

        /// <summary>
        /// Returns one shared instance, built on first access with only the Absente code set.
        /// Because all callers receive the same object, setting any property on it changes it for
        /// every later caller.
        /// </summary>
        public static VerificationLicence LicenceAbsente
        {
            get
            {
                if (_licenceAbsente == null)
                {
                    _licenceAbsente = new VerificationLicence(CodeVerificationLicence.Absente);
                }
                return _licenceAbsente;
            }
        }

        #endregion  
        #region méthodes publiques

        /// <summary>
        /// Copies field by field into a fresh instance and overwrites its new creation time with
        /// the original's. References are copied as they stand, so the clone shares the sub-module
        /// dictionary and the Module, Niveau and Exception objects with the original. Adding a
        /// sub-module result through one shows up in the other.
        /// </summary>
        public VerificationLicence Clone()
        {
            VerificationLicence verif = new VerificationLicence();
            verif._code = this._code;
            verif._complementMessage = this._complementMessage;
            verif._dateCreation = this._dateCreation;
            verif._dateExpiration = this._dateExpiration;
            verif._exception = this._exception;
            verif._message = this._message;
            verif._messageCourt = this._messageCourt;
            verif._module = this._module;
            verif._nbrePostes = this._nbrePostes;
            verif._niveau = this._niveau;
            verif._verifSousModules = this._verifSousModules;
            return verif;
        }

        public VerificationLicence VerifierSousModule(string codeSousModule)
        {
            // Returns the stored result only when the key exists and its value is non-null. A
            // missing key and a null entry both yield the shared LicenceAbsente, so callers never
            // get null back.
            if (this.VerifSousModules.ContainsKey(codeSousModule) && this.VerifSousModules[codeSousModule] != null)
            {
                return this.VerifSousModules[codeSousModule];
            }
            else
            {
                return VerificationLicence.LicenceAbsente;
            }
        }

        public void AddVerifSousModule(string idModule, VerificationLicence verif)
        {
            // The first result per key wins: a later call with an existing idModule is silently
            // ignored and keeps the earlier result, so use MergeVerifSousModule to combine them.
            if (this.VerifSousModules.ContainsKey(idModule) == false) this.VerifSousModules.Add(idModule, verif);
        }

        /// <summary>
        /// Combines verif into the result already stored under idModule and changes that stored
        /// object in place. When the key is absent nothing happens, so AddVerifSousModule must run
        /// first for that key.
        /// </summary>
        public void MergeVerifSousModule(string idModule, VerificationLicence verif)
        {
            if (this.VerifSousModules.ContainsKey(idModule))
            {
                VerificationLicence vl = this.VerifSousModules[idModule];

                // The level with the higher Niveau.Ordre wins, but only when both levels are set;
                // if either is null, the stored level is left unchanged.
                if (verif.Niveau != null && vl.Niveau != null)
                {
                    if (verif.Niveau.Ordre > vl.Niveau.Ordre)
                    {
                        vl.Niveau = verif.Niveau;
                    }
                }

                // DateTime.MinValue dominates: an incoming MinValue replaces any stored date, and
                // a stored MinValue is never replaced. Between two real dates the later one is
                // kept, e.g. stored D1 and incoming later D2 leaves D2.
                if (verif.DateExpiration == DateTime.MinValue)
                {
                    vl.DateExpiration = DateTime.MinValue;
                }
                else if (vl.DateExpiration != DateTime.MinValue && vl.DateExpiration < verif.DateExpiration)
                {
                    vl.DateExpiration = verif.DateExpiration;
                }

                // Seat counts add up, capped at short.MaxValue. The sum is computed as int so it
                // cannot wrap, e.g. 30000 + 5000 = 35000 is not below 32767, so the result becomes
                // 32767.
                if ((vl.NbrePostes + verif.NbrePostes) < short.MaxValue)
                {
                    vl.NbrePostes += verif.NbrePostes;
                }
                else
                {
                    vl.NbrePostes = short.MaxValue;
                }
            }
        }

        #endregion
        #region méthodes surchargées
        
        /// <summary>
        /// Returns Message, so it inherits that getter's caching and its SecuNavException on
        /// failure.
        /// </summary>
        public override string ToString()
        {
            return this.Message;
        }
        
        #endregion
    }
}
