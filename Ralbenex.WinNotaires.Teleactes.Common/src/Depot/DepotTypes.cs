using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    /// <summary>The parties of a deed (sellers, buyers, representatives).</summary>
    [Serializable]
    public class PartiesActeCollection : ModelCollection<PartiesActe>, IParties<PartiesActe>
    {
        public new PartiesActeCollection Clone()
        {
            return (PartiesActeCollection)base.Clone();
        }

        /// <summary>The party of this identifier, searched among the representatives as well.</summary>
        public PartiesActe FromIdentifiant(string identifiant)
        {
            foreach (var partie in this)
            {
                if (partie.Identifiant == identifiant)
                    return partie;
                var representant = partie.Representants.FromIdentifiant(identifiant);
                if (representant != null)
                    return representant;
            }
            return null;
        }

        public bool AreAllPersonnesPhysique
        {
            get { return this.All(p => p.IsPersonnePhysique()); }
        }

        /// <summary>All natural persons, each with a known matrimonial regime.</summary>
        public bool AreAllPersonnesPhysiqueAndRegimeFill
        {
            get
            {
                return AreAllPersonnesPhysique && this.All(p => p.ClientPersonnePhysique != null
                    && p.ClientPersonnePhysique.Regime_matrimonial_2008 != Enum_Regime_Matrimonial_2008._);
            }
        }

        /// <summary>The names of the parties joined by " ET " when all are natural persons, else empty.</summary>
        public string NamesIfAreAllPersonnesPhysique
        {
            get { return AreAllPersonnesPhysique ? string.Join(" ET ", this.Select(p => p.GetNom())) : string.Empty; }
        }
    }

    /// <summary>The properties of a deed.</summary>
    [Serializable]
    public class ImmeubleActeCollection : ModelCollection<ImmeubleActe>
    {
        /// <summary>The land-registry office shared by all the properties, null when they differ or have none.</summary>
        public string GetCodeSagesActif()
        {
            var codes = this.Select(i => i.Immeuble.VolumeCollection.GetCodeSages()).Distinct().ToList();
            return codes.Count == 1 ? codes[0] : null;
        }

        /// <summary>
        /// Every earlier publication the properties cite is a type-3 reference whose office record (EFR) is still being
        /// published; false when they cite none.
        /// </summary>
        public bool HasOnlyType3EnCoursPublication()
        {
            var effets = this.Where(i => i.Immeuble != null).SelectMany(i => i.Immeuble.Effet_relatifCollection).ToList();
            return effets.Count > 0 && effets.All(e =>
            {
                decimal id;
                if (string.IsNullOrEmpty(e.Reference.Reference_formalite_type3) || !decimal.TryParse(e.ID, out id)) return false;
                var record = ZalsaRen.WinNotaires.Business.EffetRelatif.GetEffetRelatif(id);
                return record != null && record.Type == ZalsaRen.WinNotaires.Business.EffetRelatifStructureType.EnCoursDePublication;
            });
        }
    }

    [Serializable]
    public class DeclarationFiscaleTypeCollection : ModelCollection<DeclarationFiscale> { }

    /// <summary>The paragraph certifying the identity of the parties.</summary>
    [Serializable]
    public class CertificatIdentiteParties : Paragraphe { }

    /// <summary>The paragraph of an easement created by the deed.</summary>
    [Serializable]
    public class ConstitutionServitude : Paragraphe { }
}
