/*
 * Wraps one criminal-record request as the XML root "flux". The request is written as a qualified,
 * non-nullable element and validated under ruleset V1. CreateFluxCasierJudiciaire is a factory
 * that sets the request.
 */
using System;
using Ralbenex.WinNotaires.Teleactes.Common;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    /// <summary>
    /// classe de sérialisation des livraisons de casiers
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "flux", IsNullable = false)]
    [HasSelfValidation]
    public class FluxCasierJudiciaire
    {
        private DemandeCasierJudiciaire _demandeCasier;

        /// <summary>
        /// The element name, DemandeEtatCivil, not the property name, fixes the produced XML, so
        /// changing it changes the output.
        /// </summary>
        [ObjectValidator("V1", Ruleset = "V1")]
        [XmlElement(ElementName = "DemandeEtatCivil", Type = typeof(DemandeCasierJudiciaire), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DemandeCasierJudiciaire DemandeCasier
        {
            get { return _demandeCasier; }
            set { _demandeCasier = value; }
        }
        public static FluxCasierJudiciaire CreateFluxCasierJudiciaire(DemandeCasierJudiciaire demandeCasierJudiciaire)
        {
            FluxCasierJudiciaire fluxCasierJudiciaire = new FluxCasierJudiciaire();
            fluxCasierJudiciaire.DemandeCasier = demandeCasierJudiciaire;
            return fluxCasierJudiciaire;
        }
    }
}
