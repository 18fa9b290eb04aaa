/*
 * Builds the root flux element sent for a hypothecary inscription. It gathers the administration
 * label, the user, the CDC transfer, the inscription itself, its prorogations and, for a renewal,
 * the reference to the initial inscription. Each child is serialized as a qualified element and
 * carries object validators for Ruleset2007, Ruleset2008 and Ruleset2009. CreateFlux is the entry
 * point: it takes the parts from one InscriptionHypothecaire and, when that inscription points to
 * a parent through NumeroMere, reloads the parent to fill the renouvellement block.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common;
using ZalsaRen.WinNotaires.Business;
using Label = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
    /// <summary>
    /// Structure qui contient l'ensemble des informations XML pour une inscription hypothécaire
    /// </summary>
    [Serializable]
    [HasSelfValidation()]
    [XmlRoot(ElementName = "flux", IsNullable = false)]
    public class FluxInscription : ComparableType<FluxInscription>
    {
        /// <summary>
        /// Backing fields; any field left null is omitted from the output, because every element is
        /// declared with IsNullable false.
        /// </summary>
        private Label.LabelType _label;
        private Usager _usager;
        private VirementCDC _virement;
        private InscriptionHypothecaire _inscription;
        private InscriptionRenouvellement _renouvellement;
        private RequisitionHFCollection _prorogations;

        /// <summary>
        /// Serialized as the xsi:schemaLocation attribute on the flux root; as a field initializer,
        /// it is present on every instance unless overwritten.
        /// </summary>
        [XmlAttribute(AttributeName="schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string schemaLocation = "http://flux.teleactes.copernic.finances.gouv.fr/v2007 flux_v2007.xsd";
        /// <summary>
        /// Label de l'administration
        /// </summary>
        [XmlElement(Type = typeof(Label.LabelType), ElementName = "label", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Label.LabelType Label
        {
            get { return _label; }
            set { _label = value; }
        }

        /// <summary>
        /// Renouellement de l'inscription hypothécaire
        /// </summary>
        [XmlElement(Type = typeof(InscriptionRenouvellement), ElementName = "renouvellement", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public InscriptionRenouvellement Renouvellement
        {
            // Stays null, and so absent from the XML, unless CreateFlux finds a positive
            // NumeroMere.
            get { return _renouvellement; }
            set { _renouvellement = value; }
        }
        /// <summary>
        /// Usager concerné par le document
        /// </summary>
        [XmlElement(Type = typeof(Usager), ElementName = "Usager", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Usager Usager
        {
            get { return _usager; }
            set { _usager = value; }
        }

        /// <summary>
        /// Informations de virement CDC du flux
        /// </summary>
        [XmlElement(Type = typeof(VirementCDC), ElementName = "Virement", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public VirementCDC Virement
        {
            get { return _virement; }
            set { _virement = value; }
        }
        /// <summary>
        /// Prorogations de l'inscription
        /// </summary>
        [XmlElement(Type = typeof(RequisitionHF), ElementName = "prorogation", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RequisitionHFCollection Prorogations
        {
            // Because the XmlElement attribute sits on a collection, each RequisitionHF item is
            // written as its own prorogation element directly under flux, with no wrapping
            // element.
            get { return _prorogations; }
            set { _prorogations = value; }
        }
        /// <summary>
        /// Inscription hypothecaire
        /// </summary>
        [XmlElement(Type = typeof(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.Inscription), ElementName = "Inscription", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public InscriptionHypothecaire Inscription
        {
            get { return _inscription; }
            set { _inscription = value; }
        }


        public static FluxInscription CreateFlux(Label.LabelType label, InscriptionHypothecaire inscription)
        {
            // Usager, Virement and Prorogations are taken straight from the inscription's
            // properties; a null inscription throws at the first access.
            FluxInscription retour = new FluxInscription();
            retour.Label = label;
            retour.Usager = inscription.Usager;
            retour.Virement = inscription.VirementCDC;
            retour.Inscription = inscription;
            retour.Prorogations = inscription.Prorogations;
            // A positive NumeroMere marks a renewal: the parent is looked up by document number,
            // and a missing parent aborts the whole build with an ApplicationException rather than
            // producing a flux without renewal data.
            if (inscription.NumeroMere > 0)
            {
                Inscript i = Inscript.GetInscriptFromDocNum(inscription.NumeroMere);
                if (i == null)
                    throw new System.ApplicationException("Impossible de trouver les informations de l'inscription initiale" + Environment.NewLine + "L'opération est annulée.");

                // The renewal block is built from the parent reloaded by its own Numero; its
                // constructor sets Reference_action to empty, so the assignment below must come
                // after it.
                retour.Renouvellement = new InscriptionRenouvellement(InscriptionHypothecaire.Load(i.Numero));
                var textelibre = inscription.Titre.Trim();
                // Reference_action takes the trimmed title cut to its first 30 characters: a
                // 42-character title keeps characters 0 to 29, while a 12-character title is kept
                // whole. A null Titre throws here.
                retour.Renouvellement.ActionCH.Reference_action = (textelibre.Length > 30 ? textelibre.Substring(0, 30) : textelibre);
            }
            return retour;
        }

    }
}
