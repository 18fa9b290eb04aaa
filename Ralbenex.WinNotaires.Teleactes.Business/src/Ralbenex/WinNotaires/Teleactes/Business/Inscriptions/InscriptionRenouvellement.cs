/*
 * Holds the renewal part of an inscription flux: an action-ch block and the reference to the
 * initial inscription, both filled by the constructor from the initial InscriptionHypothecaire.
 */
using System;

using System.Xml.Serialization;
using System.Xml.Schema;

using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
    /// <summary>
    /// Structure XML pour les informations de renouvellement de l'inscription hypothécaire
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "prorogation", IsNullable = false)]
    public class InscriptionRenouvellement
    {
        private ActionCHType _actionCh;
        private InscriptionInitiale _inscriptionInitiale;

        public InscriptionRenouvellement(InscriptionHypothecaire ins)
        {
            // The action keeps the initial inscription's action type and gets the fixed number 01
            // and an empty reference, which FluxInscription.CreateFlux fills in afterwards.
            _actionCh = new ActionCHType();
            _actionCh.Type_action = ins.ActionCH.Type_action;
            _actionCh.Reference_action = string.Empty;
            _actionCh.Numero_action = "01";

            _inscriptionInitiale = new InscriptionInitiale();
            // The initial reference is rebuilt from the integration year, letter code and number
            // stored on the initial inscription.
            _inscriptionInitiale.CodeSages = ins.CodeSages;
            _inscriptionInitiale.ReferenceInscriptionInitiale = new ReferenceFormaliteType1ou2();
            _inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Annee = ins.IntegrationAnneeReference;
            // Enum.Parse is case-sensitive here: it throws ArgumentException when
            // IntegrationReferenceCode is empty or names no Enum_Lettre_Enliassement member, and
            // ArgumentNullException when it is null. A numeric string is accepted as a value.
            _inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Lettre_enliassement = (Enum_Lettre_Enliassement) Enum.Parse(typeof(Enum_Lettre_Enliassement), ins.IntegrationReferenceCode);
            _inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1.Numero_enliassement = ins.IntegrationNumeroReference;
        }

        /// <summary>
        /// Reference de l'action 
        /// </summary>
        [XmlElement(ElementName = "action-ch", IsNullable = true, Form = XmlSchemaForm.Qualified)]
        public ActionCHType ActionCH
        {
            get { return _actionCh; }
            set { _actionCh = value; }
        }
        [XmlElement(ElementName = "inscription-initiale", IsNullable = true, Form = XmlSchemaForm.Qualified)]
        public InscriptionInitiale InscriptionInitiale
        {
            get { return _inscriptionInitiale; }
            set { _inscriptionInitiale = value; }
        }
    }
}
