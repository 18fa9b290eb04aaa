using System;
using System.Linq;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>What a requisition asks about the properties it names.</summary>
    public partial class ImmeubleTypeCollection
    {
        public new ImmeubleTypeCollection Clone() { return (ImmeubleTypeCollection)base.Clone(); }

        /// <summary>True when one of the properties is a co-ownership lot (a parcel under a division deed, or lots named).</summary>
        public bool ContainsEdd()
        {
            return this.Any(i => i.NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd.parcelleavecEDD || i.LotCollection.Count > 0);
        }

        /// <summary>The land-registry office shared by all the properties' cadastral references; null when they differ or none names one.</summary>
        public string GetCodeSages()
        {
            var codes = this.Select(i => i.VolumeCollection.GetCodeSages()).Where(c => !string.IsNullOrEmpty(c))
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return codes.Count == 1 ? codes[0] : null;
        }
    }

    /// <summary>A person named by a requisition: natural or legal.</summary>
    public partial class PersonneType
    {
        public bool IsPersonnePhysique()
        {
            return Personne_physique != null;
        }

        /// <summary>Name and first name of the person held (natural or legal); empty when it holds none.</summary>
        public string GetNom()
        {
            return IsPersonnePhysique() ? Personne_physique.GetNom() : Personne_morale == null ? string.Empty : Personne_morale.GetNom();
        }

        public string GetPrenom()
        {
            return IsPersonnePhysique() ? Personne_physique.GetPrenom() : Personne_morale == null ? string.Empty : Personne_morale.GetPrenom();
        }

        /// <summary>The office's identifier of the person held (natural or legal).</summary>
        [XmlIgnore]
        public string Identifiant
        {
            get { return IsPersonnePhysique() ? Personne_physique.Identifiant : Personne_morale == null ? null : Personne_morale.Identifiant; }
            set
            {
                if (IsPersonnePhysique()) Personne_physique.Identifiant = value;
                else if (Personne_morale != null) Personne_morale.Identifiant = value;
            }
        }
    }

    /// <summary>The land-registry office where the earlier publication of a property was filed.</summary>
    public partial class EffetRelatifType
    {
        [XmlElement("code-ch-depot")]
        public string Code_ch_depot { get; set; }
    }
}
