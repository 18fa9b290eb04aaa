using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.DdeCopie;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition
{
    /// <summary>
    /// Classe permettant de gérer une demande de document
    /// </summary>
    [Serializable, XmlRoot(ElementName = "flux", IsNullable = false)]
    [HasSelfValidation()]
    public class FluxRequisition
    {
        [XmlElement(typeof(LabelType), ElementName = "label", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public LabelType Label
        {
            get { return _label; }
            set { _label = value; }
        }
        private LabelType _label;

        [XmlElement(typeof(Usager), ElementName = "Usager", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Usager Usager
        {
            get { return _usager; }
            set { _usager = value; }
        }
        private Usager _usager;

        [XmlElement(typeof(VirementCDC), ElementName = "Virement", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public VirementCDC Virement
        {
            get { return _virement; }
            set { _virement = value; }
        }
        private VirementCDC _virement;

        [XmlElement(typeof(RequisitionHF), ElementName = "requisition", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RequisitionHF Requisition
        {
            get { return _requisition; }
            set { _requisition = value; }
        }
        private RequisitionHF _requisition;

        [XmlElement(typeof(ProrogationType), ElementName = "prorogation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ProrogationType Prorogation
        {
            get { return _prorogation; }
            set { _prorogation = value; }
        }
        private ProrogationType _prorogation;

        [XmlElement(typeof(DemandeCopie), ElementName = "demande-document", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DemandeCopie DemandeDocument
        {
            get { return _demandeDocument; }
            set { _demandeDocument = value; }
        }
        private DemandeCopie _demandeDocument;

        /// <summary>
        /// Fonction permettant de créer un flux à partir d'élèments passés en paramètres
        /// </summary>
        /// <param name="label">label du fichier</param>
        /// <param name="requisition">les informations métiers d'une requisition</param>
        /// <returns></returns>
        public static FluxRequisition CreateFlux(LabelType label, RequisitionHF requisition)
        {
            // Builds one flux from a requisition. Usager and Virement are taken from the
            // requisition itself, so the flux always mirrors the values it carries at this moment.
            FluxRequisition flux = new FluxRequisition();
            
            flux.Label = label;
            flux.Usager = requisition.Usager;
            flux.Virement = requisition.VirementCDC;
            flux.Requisition = requisition;
            //le cas ou la réquisition est une prorogation
            if (requisition.NumeroDeRéquisitionMère > 0)
            {
                // on recupère les informations de la réquisition initiale, afin de constituer la prorogation
                Requis requisPropo = Requis.GetRequisFromDocNum(requisition.NumeroDeRéquisitionMère);
                // A mother requisition number that no longer resolves stops the whole flux rather
                // than sending a prorogation without its initial request.
                if (requisPropo == null) throw new ApplicationException("Impossible de trouver les informations de la réquisition initiale. \r\nL'opération est annulée.");
                // The controller is rebuilt from the stored number of the initial requisition, so
                // the prorogation carries the initial request and its existing complements, not
                // the new one.
                RequisitionControleur propoCtrl = new RequisitionControleur((int)requisPropo.Numero);
                // pour nous la prorogation n'est autre qu'une réquidrective hypothécaire avec un ou PLUSIEURS complément !!!!!!
                RequisitionHF reqHFPropo = propoCtrl.Requisition;
                // Dans le flux de la prorogation nous avons deux mentions particulières
                // cas 1) nous sommes en train de proroger la réquisition initiale
                // => le menu prorogation a été utilisé pour la création de la nouvelle réquidrective avec les compléments existants
                flux.Prorogation = new ProrogationType(reqHFPropo, false);
                // The action reference keeps at most 30 characters of the trimmed title; a
                // 42-character title is cut to its first 30. A null title throws here.
                flux.Prorogation.Action_ch.Reference_action = (requisition.Titre.Trim().Length > 30 ? requisition.Titre.Trim().Substring(0, 30) : requisition.Titre.Trim());
            }
            else if (requisition.IsReqHFComplementaireSeule)
            {
                // cas 2) le flux est un complément.
                // => le menu demande de complément a été utilisé pour générer le complément ( Réquisition Complémentaire Seule )
                flux.Prorogation = new ProrogationType(requisition, true);
                // The same 30-character cut of the trimmed title applies to a standalone
                // complement.
                flux.Prorogation.Action_ch.Reference_action = (requisition.Titre.Trim().Length > 30 ? requisition.Titre.Trim().Substring(0, 30) : requisition.Titre.Trim());
            }
            // Both prorogation cases share the TG action type; a requisition that is neither keeps
            // Prorogation null, so no prorogation element is written.
            if (flux.Prorogation != null) flux.Prorogation.Action_ch.Type_action = Enum_Action_CH.F;
            return flux;
        }

        /// <summary>
        /// Fonction permettant de créer un flux à partir d'élèments passés en paramètres
        /// </summary>
        /// <param name="label">label du fichier</param>
        /// <param name="demandeCopie">les informations métiers d'une demande de document</param>
        /// <returns></returns>
        public static FluxRequisition CreateFlux(LabelType label, DemandeCopie demandeCopie)
        {
            // A document copy request never sets Prorogation or Requisition, so only the document
            // request element is written beside label, Usager and Virement.
            FluxRequisition flux = new FluxRequisition();

            flux.Label = label;
            flux.Usager = demandeCopie.Usager;
            flux.Virement = demandeCopie.VirementCDC;
            flux.DemandeDocument = demandeCopie;
            return flux;
        }
    }
}
