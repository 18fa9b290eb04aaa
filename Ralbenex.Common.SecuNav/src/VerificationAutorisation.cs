/*
 * Holds the outcome of checking whether a user has a right in a module, and exposes it to COM
 * through IVerificationAutorisation. The result code is given at construction. The Droit is loaded
 * from the module and right codes only when first read. The message is built from the code, the
 * user and that Droit on first read, then cached. Two shared instances stand for accepted and
 * refused outcomes with no user, module or right.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav.ActiveX;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Objet représentant le résultat de la vérification d'autorisation.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B7945661-2BCD-47f5-A578-63FE494E0F7C")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IVerificationAutorisation))]
    public class VerificationAutorisation : IVerificationAutorisation
    {
        /// <summary>
        /// Module and right codes are kept only to load the Droit on demand; the two shared
        /// instances hold null for both.
        /// </summary>
        private string _codeModule;
        private string _codeDroit;

        /// <summary>
        /// Utilisateur dont on effectue le contrôle d'accès.
        /// </summary>
        public Utilisateur Utilisateur;

        /// <summary>
        /// Cache for the loaded right; stays null until Droit is first read.
        /// </summary>
        private Droit _droit;

        private CODE_VERIFICATION_AUTORISATION _code;
        
        /// <summary>
        /// Type de licence actuelle.
        /// </summary>
        public TypeLicenceEnum TypeLicense;
        
        /// <summary>
        /// Vérification de la licence suite à un contrôle sur un droit refusé.
        /// </summary>
        public VerificationLicence VerifLicence;

        /// <summary>
        /// Built once by Message and then reused, so later changes to Code, Utilisateur or
        /// VerifLicence do not alter an already built message.
        /// </summary>
        private string _message;
        
        /// <summary>
        /// Liste des codes perimetres auxquels l'utilisateur a accès.
        /// </summary>
        private List<string> _codesPerimetres;

        /// <summary>
        /// Backing fields for the two shared results, each created on first access of its property.
        /// </summary>
        private static VerificationAutorisation _autorisationAcceptee; 
        private static VerificationAutorisation _autorisationRefusee; 

        /// <summary>
        /// Only assigns the arguments; nothing is loaded here, and any failure is rethrown wrapped
        /// in a SecuNavException.
        /// </summary>
        internal VerificationAutorisation(CODE_VERIFICATION_AUTORISATION code, TypeLicenceEnum typeLicense, Utilisateur utilisateur, string codeModule, string codeDroit)
        {
            try
            {
                Utilisateur = utilisateur;
                _codeModule = codeModule;
                _codeDroit = codeDroit;
                Code = code;
                TypeLicense = typeLicense;
            }
            catch (Exception ex)
            {
                throw new SecuNavException("Erreur dans le constructeur de l'objet VerificationAutorisation."
                    , ex);
            }
        }

        /// <summary>
        /// Droit qui a été vérifié.
        /// </summary>
        public Droit Droit
        {
            get
            {
                try
                {
                    // Loaded once from the module and right codes. A failed load leaves the cache
                    // null, so the next read tries again. The error is rethrown with both codes
                    // and the result code in its message.
                    if (_droit == null)
                    {
                        _droit = SecuNav.Droit.LoadFromCode(_codeModule, _codeDroit);                
                    }
                    return _droit;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException("Erreur lors du chargement du droit ayant pour code \"" + _codeDroit + "\" dans le module de code \"" + _codeModule + "\" pour la VerificationAutorisation de code " + Code.ToString(), ex);
                }
            }

        }

        /// <summary>
        /// Code de résultat de vérification d'une autorisation.
        /// </summary>
        public CODE_VERIFICATION_AUTORISATION Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Message informatif de la vérification.
        /// </summary>
        public String Message
        {
            get
            {
                try
                {
                    if (_message == null)
                    {
                        // True only when the checked user equals the connected user, which
                        // switches the wording to the second person.
                        bool forCurrentUser = false;
                        if (Utilisateur != null)
                            forCurrentUser = Utilisateur.Equals(SecuNav.Utilisateur.UtilisateurConnecte);

                        switch (Code)
                        {
                            case CODE_VERIFICATION_AUTORISATION.ACCEPTEE:
                                // The shared instances carry no user, so they get a fixed text and
                                // never load a Droit; with a user, Droit.Libelle is read, which
                                // triggers the load.
                                if (Utilisateur == null)
                                    _message = "Autorisation acceptée.";
                                else
                                {
                                    if (forCurrentUser)
                                        _message = String.Format("Vous avez le droit \"{0}\".", Droit.Libelle);
                                    else
                                        _message = String.Format("L'utilisateur \"{0}\" a le droit \"{1}\".", Utilisateur.ToString(), Droit.Libelle);
                                }
                                break;

                            case CODE_VERIFICATION_AUTORISATION.REFUSEE:
                                if (Utilisateur == null)
                                    _message = "Autorisation refusée.";
                                else
                                {
                                    if (forCurrentUser)
                                        _message = String.Format("Vous n'avez pas le droit \"{0}\".", Droit.Libelle);
                                    else
                                        _message = String.Format("L'utilisateur \"{0}\" n'a pas le droit \"{1}\".", Utilisateur.ToString(), Droit.Libelle);
                                }
                                break;

                            default:
                                // Every code other than accepted or refused takes its text from
                                // VerifLicence, which therefore must be set before Message is
                                // read; if it is null, the failure surfaces as a SecuNavException.
                                _message = VerifLicence.ToString();
                                break;
                        }
                    }
                    return _message;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException("Erreur lors de la construction du message pour la VerificationAutorisation de code " + Code.ToString(), ex);
                }
            }
        }


        /// <summary>
        /// Liste des codes perimetres auxquels l'utilisateur a accès.
        /// </summary>
        public List<string> CodesPerimetres
        {
            get
            {
                return _codesPerimetres;
            }
            set
            {
                _codesPerimetres = value;
            }
        }
       
        
        /// <summary>
        /// One instance is shared by every caller asking for an accepted result, so a change to its
        /// public fields or Code is seen by all of them.
        /// </summary>
        public static VerificationAutorisation AutorisationAcceptee
        {
            get
            {
                if (_autorisationAcceptee == null)
                {
                    _autorisationAcceptee = new VerificationAutorisation(CODE_VERIFICATION_AUTORISATION.ACCEPTEE, TypeLicenceEnum.Aucune, null, null, null);                    
                }
                return _autorisationAcceptee;
            }
        }

        /// <summary>
        /// Same sharing as AutorisationAcceptee; while its Code and Utilisateur are left unchanged,
        /// its Message is the fixed refusal text.
        /// </summary>
        public static VerificationAutorisation AutorisationRefusee
        {
            get
            {
                if (_autorisationRefusee == null)
                {
                    _autorisationRefusee = new VerificationAutorisation(CODE_VERIFICATION_AUTORISATION.REFUSEE, TypeLicenceEnum.Aucune, null, null, null);
                }
                return _autorisationRefusee;
            }
        }

        /// <summary>
        /// Returns Message, so converting a result to text may load the Droit and can throw a
        /// SecuNavException.
        /// </summary>
        public override string ToString()
        {
            return Message;
        }


    }
}
