using System;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// A reference (year, code, sequence) the land registry gave a filing it refused: a release keeps one per refusal
    /// (TraitementRetourRadiation). Two references are equal when the three parts are.
    /// </summary>
    [Serializable]
    public class ReferenceIntegration
    {
        public int IntegrationAnneeReference { get; set; }
        public string IntegrationReferenceCode { get; set; } = string.Empty;
        public int IntegrationNumeroReference { get; set; }

        public override bool Equals(object obj)
        {
            ReferenceIntegration other = obj as ReferenceIntegration;
            return other != null && other.IntegrationAnneeReference == IntegrationAnneeReference
                && other.IntegrationReferenceCode == IntegrationReferenceCode && other.IntegrationNumeroReference == IntegrationNumeroReference;
        }

        public override int GetHashCode()
        {
            return IntegrationAnneeReference ^ (IntegrationReferenceCode ?? string.Empty).GetHashCode() ^ IntegrationNumeroReference;
        }
    }

    [Serializable]
    public class ReferenceIntegrationCollection : ModelCollection<ReferenceIntegration> { }
}
