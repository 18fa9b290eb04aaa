using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label
{
    /// <summary>
    /// Kind of CH action a flux carries in its label; Aucun leaves code-type-action out of the label.
    /// </summary>
    [Serializable]
    public enum Code_type_action
    {
        Aucun, P, H, F, V, W, C, A, R, N, M, G, T, S, D
    }

    /// <summary>
    /// The label (header) of every Télé@ctes flux: who sends it (the office, by its CRPCEN), to which land
    /// registry service (code SAGES), for which file of the office and which kind of file, and when.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Label_Type", Namespace = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    public class LabelType
    {
        [XmlElement("code-systeme-emetteur")]
        public Code_Systeme_Emetteur_Type Code_systeme_emetteur { get; set; } = Code_Systeme_Emetteur_Type.P;

        [XmlElement("code-type-usager")]
        public Code_Type_Usager_Type Code_type_usager { get; set; } = Code_Type_Usager_Type.N;

        [XmlElement("reference-externe-usager")]
        public string Reference_externe_usager { get; set; } = string.Empty;

        [XmlElement("code-sages")]
        public string Code_sages { get; set; } = string.Empty;

        [XmlElement("reference-externe-dossier")]
        public string Reference_externe_dossier { get; set; } = string.Empty;

        [XmlElement("code-type-dossier")]
        public Code_Type_Dossier_Type Code_type_dossier { get; set; }

        [XmlElement("reference-dossier-systeme")]
        public string Reference_dossier_systeme { get; set; } = string.Empty;

        [XmlElement("intitule-dossier")]
        public string Intitule_dossier { get; set; } = string.Empty;

        [XmlElement("code-type-flux")]
        public Code_Type_Flux_Type Code_type_flux { get; set; } = Code_Type_Flux_Type.DO;

        [XmlElement("reference-dossier")]
        public string Reference_dossier { get; set; } = string.Empty;

        [XmlElement("code-type-action")]
        public Code_type_action Code_type_action { get; set; } = Code_type_action.Aucun;

        [XmlElement("numero-action")]
        public string Numero_action { get; set; } = string.Empty;

        [XmlElement("reference-action")]
        public string Reference_action { get; set; } = string.Empty;

        [XmlElement("horodatage")]
        public DateTime Horodatage { get; set; }

        /// <summary>The file's reference at the registry is only known (and sent) once the registry has given it.</summary>
        public bool ShouldSerializeReference_dossier()
        {
            return !string.IsNullOrEmpty(Reference_dossier);
        }

        /// <summary>
        /// The label of a new flux for a formality: sent by the office (its CRPCEN) to the formality's registry
        /// service, referenced by the formality's document number, stamped now.
        /// </summary>
        public static LabelType CreateLabel(ITeleactable formalite)
        {
            LabelType label = new LabelType();
            label.Reference_externe_usager = ParametresEtude.Current.Crpcen ?? string.Empty;
            label.Code_sages = formalite.CodeSages ?? string.Empty;
            label.Reference_externe_dossier = formalite.NumeroDocument.ToString("0");
            label.Code_type_dossier = formalite.CodeTypeDossier;
            label.Intitule_dossier = formalite.Titre ?? string.Empty;
            label.Reference_dossier = formalite.IntegrationNumeroReference ?? string.Empty;
            if (formalite.ActionCH != null)
            {
                label.Numero_action = formalite.ActionCH.Numero_action ?? string.Empty;
                label.Reference_action = formalite.ActionCH.Reference_action ?? string.Empty;
            }
            label.Horodatage = DateTime.Now;
            return label;
        }
    }
}
