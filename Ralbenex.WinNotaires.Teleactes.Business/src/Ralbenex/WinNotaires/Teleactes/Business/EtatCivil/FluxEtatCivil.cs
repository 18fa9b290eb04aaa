#region using

using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Interface;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.Common.Tools.XmlStreamTools;
using Ralbenex.Common.Enumere;
using Ralbenex.Common.Tools;
using ZalsaRen.WinNotaires.Common.Messaging;
using ZalsaRen.WinNotaires.Common.GraphicHMI;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    #region Class "FluxEtatCivil"

    /// <summary>
    /// Représente le flux d'une demande d'acte d'état civil et son enveloppe
    /// </summary>
    [Serializable, XmlRoot(ElementName = "flux", IsNullable = false), HasSelfValidation]
    public class FluxEtatCivil
    {
        #region Propriétés

        #region Propriété "Enveloppe"

        private Message_Enveloppe_Demande _enveloppe;

        [XmlElement("message_Enveloppe_Demande")]
        public Message_Enveloppe_Demande Enveloppe
        {
            get
            {
                // Lazy creation means the getter never returns null. Code that reads Enveloppe,
                // including the XML serializer, always gets an envelope even when none was set.
                if (_enveloppe == null)
                {
                    // créer une instance "Message_Enveloppe_Demande"
                    _enveloppe = new Message_Enveloppe_Demande();
                }

                return _enveloppe;
            }
            set
            {
                // Assigning null is accepted. The next read replaces it with a fresh, empty
                // envelope.
                if (_enveloppe != value)
                {
                    _enveloppe = value;
                }
            }
        }

        #endregion
        
        #region Propriété "Demande d'état civil"

        /// <summary>
        /// Commande d'état civil
        /// </summary>
        private DemandeEtatCivil _demandeEtatCivil;

        /// <summary>
        /// The order is validated with its own rules under the "V5" ruleset. Because IsNullable is
        /// false, a null order writes no element instead of an xsi:nil one.
        /// </summary>
        [XmlElement(Type=typeof(DemandeEtatCivil), ElementName = "DemandeEtatCivil", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false), ObjectValidator("V5", Ruleset = "V5")]
        public DemandeEtatCivil DemandeEtatCivil
        {
            get { return _demandeEtatCivil; }
            set { _demandeEtatCivil = value; }
        }

        #endregion

        #endregion

        #region Constructeur et destructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="FluxEtatCivil"/> class.
        /// </summary>
        public FluxEtatCivil() { }

        /// <summary>
        /// Méthode qui renvoi une instance de FluxEtatCivil avec une demande d'état civil
        /// </summary>
        /// <param name="demandeEtatCivil">Demande d'état civil créée par l'étude</param>
        /// <returns>Une instance de FluxEtatCivil contenant la demande d'état civil</returns>
        public static FluxEtatCivil CreateFluxDemandeEtatCivil(DemandeEtatCivil demandeEtatCivil)
        {
            FluxEtatCivil fluxEtatCivil = new FluxEtatCivil();
            fluxEtatCivil.DemandeEtatCivil = demandeEtatCivil;
            fluxEtatCivil.DemandeEtatCivil.Entete.VersionFormat = demandeEtatCivil.Entete.VersionFormat;
            // The envelope getter creates an instance on first access, so this line cannot fail on
            // the flux side. The version is read from the envelope carried by the order, not from
            // the order header. A null order or a missing header or envelope on it throws here,
            // before anything is returned.
            fluxEtatCivil.Enveloppe.Entete.VersionFormat = demandeEtatCivil.Message_Enveloppe_Demande.Entete.VersionFormat;

            return fluxEtatCivil;
        }

        #endregion
    }

    #endregion
}
