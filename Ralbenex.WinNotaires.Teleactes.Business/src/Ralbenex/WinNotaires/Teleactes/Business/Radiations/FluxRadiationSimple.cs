/*
 * Builds the root "flux" XML document for a simple mortgage radiation. XmlSerializer reads and
 * writes it as label, Usager, Virement and Radiation elements plus an xsi:schemaLocation
 * attribute. CreateFlux fills it from a label and a RadiationHypothequaireSimple, lifting that
 * radiation's Usager and VirementCDC up to the flux level. Each child element carries object
 * validators for the Ruleset2008 and Ruleset2009 rulesets, so validating the flux under either
 * ruleset also validates the nested objects.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.PrivilegesImmo;

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
    /// <summary>
    /// Classe permettant de gérer une radiation sous le moule "Flux"
    /// </summary>
    [Serializable, XmlRoot(ElementName = "flux", IsNullable = false)]
    [HasSelfValidation()]
    public class FluxRadiationSimple : ComparableType<FluxRadiationSimple>
    {
        /// <summary>
        /// IsNullable = false means a null Label is left out of the XML rather than written as an
        /// xsi:nil element. The ObjectValidator attributes descend into the label only when one of
        /// the two named rulesets is run.
        /// </summary>
        [XmlElement(typeof(LabelType), ElementName = "label", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public LabelType Label
        {
            get { return _label; }
            set { _label = value; }
        }
        private LabelType _label;

        [XmlElement(typeof(Usager), ElementName = "Usager", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Usager Usager
        {
            get { return _usager; }
            set { _usager = value; }
        }
        private Usager _usager;

        /// <summary>
        /// CreateFlux takes this from the radiation's VirementCDC, so the same object is reachable
        /// both here and through Radiation.
        /// </summary>
        [XmlElement(typeof(VirementCDC), ElementName = "Virement", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public VirementCDC Virement
        {
            get { return _virement; }
            set { _virement = value; }
        }
        private VirementCDC _virement;

        /// <summary>
        /// The element is declared with the RadiationHypothequaireSimple type the property holds,
        /// so the serializer knows that type to write and read it.
        /// </summary>
        [XmlElement(typeof(RadiationHypothequaireSimple), ElementName = "Radiation", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RadiationHypothequaireSimple Radiation
        {
            get { return _radiation; }
            set { _radiation = value; }
        }
        private RadiationHypothequaireSimple _radiation;

        /// <summary>
        /// Fonction permettant de créer un flux pour une radiation à partir d'élèments passés en paramètres
        /// </summary>
        /// <param name="label">label du fichier</param>
        /// <param name="radiation">les informations métiers d'une radiation</param>
        /// <returns></returns>
        public static FluxRadiationSimple CreateFlux(LabelType label, RadiationHypothequaireSimple radiation)
        {
            FluxRadiationSimple flux = new FluxRadiationSimple();

            // The radiation argument must not be null, since its members are read below; a null
            // label is accepted and simply leaves out the label element.
            flux.Label = label;
            flux.Usager = radiation.Usager;
            flux.Virement = radiation.VirementCDC;
            flux.Radiation = radiation;

            return flux;
        }

        /// <summary>
        /// This is a public field, not a property, and is written as the schemaLocation attribute
        /// in the XML Schema instance namespace. The initializer gives every new flux the same
        /// namespace and schema file pair.
        /// </summary>
        [XmlAttribute(AttributeName = "schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string schemaLocation = "http://flux.teleactes.copernic.finances.gouv.fr/v2007 flux_v2007.xsd";
    }
}
