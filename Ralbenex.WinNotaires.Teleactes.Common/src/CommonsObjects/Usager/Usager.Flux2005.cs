using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager
{
    /// <summary>The sender's identity as the 2005 flux writes it: office number, name and whether fees are collected.</summary>
    public partial class Usager
    {
        [XmlIgnore] public string Crpcen { get; set; } = string.Empty;
        [XmlIgnore] public string Nom { get; set; } = string.Empty;
        [XmlIgnore] public bool Perception_frais { get; set; }
    }
}

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC
{
    public partial class VirementCDC
    {
        /// <summary>The amount as the flux writes it: two decimals and a dot ("0.00" when empty).</summary>
        [XmlIgnore]
        public string Montant_ForSerializationOnly
        {
            get
            {
                decimal montant;
                return decimal.TryParse((Montant ?? "0").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out montant)
                    ? montant.ToString("0.00", CultureInfo.InvariantCulture) : Montant;
            }
        }
    }
}

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>The contact part of the sender's address: residence, e-mail (and whether notices go there), fax and telephone.</summary>
    public partial class AdresseUsagerPviType
    {
        [XmlAttribute("lieu-residence")] public string Lieu_residence { get; set; } = string.Empty;
        [XmlAttribute("info-mel")] public bool Info_mel { get; set; }
        [XmlAttribute("mel")] public string Mel { get; set; } = string.Empty;
        [XmlAttribute("fax")] public string Fax { get; set; } = string.Empty;
        [XmlAttribute("telephone")] public string Telephone { get; set; } = string.Empty;

        public bool ShouldSerializeMail()
        {
            return !string.IsNullOrEmpty(Mel);
        }

        /// <summary>Country of the address (capital-gains forms of a seller or representative living abroad).</summary>
        [XmlAttribute("libelle-pays")] public string Libelle_pays { get; set; } = string.Empty;
        public bool ShouldSerializeLibelle_pays() { return !string.IsNullOrEmpty(Libelle_pays); }

        /// <summary>
        /// On a copied filing: notices by e-mail follow the address's e-mail again (on when there is one, off otherwise),
        /// whatever the original had chosen.
        /// </summary>
        public void ForceChangeEmailForAdresseUsagerType()
        {
            Info_mel = !string.IsNullOrEmpty(Mel);
        }
    }
}
