using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// A set of parcels shared by several volumes of a property, as the 2007 stylesheet shows it: the parcels once,
    /// grouped by commune, then the numbers of every volume on them.
    /// </summary>
    public class GroupeCadastre
    {
        public List<CommuneCadastres> Communes { get; } = new List<CommuneCadastres>();
        public List<string> Volumes { get; } = new List<string>();

        /// <summary>Groups the parcels of a collection by commune (in their order) and takes the collection's volume numbers.</summary>
        public static GroupeCadastre TransformRefCadToGrpCad(ReferenceCadastraleTeleactesTypeCollection references)
        {
            var groupe = new GroupeCadastre();
            foreach (ReferenceCadastraleTeleactesType reference in references)
            {
                CommuneCadastres commune = groupe.Communes.Find(c => c.Code_departement == reference.Code_departement && c.Code_commune == reference.Code_commune);
                if (commune == null)
                {
                    commune = new CommuneCadastres { Code_departement = reference.Code_departement, Code_commune = reference.Code_commune, LibCommune = reference.Commune };
                    groupe.Communes.Add(commune);
                }
                commune.Cadastres.Add(new Cadastre { Quartier = reference.Quartier, Prefixe = reference.Prefixe, Section = reference.Section, Numero = reference.Numero });
            }
            groupe.Volumes.AddRange(references.VolumeID);
            return groupe;
        }
    }

    /// <summary>A commune of a parcel group and its parcels.</summary>
    public class CommuneCadastres
    {
        public string Code_departement { get; set; }
        public string Code_commune { get; set; }
        public string LibCommune { get; set; }
        public List<Cadastre> Cadastres { get; } = new List<Cadastre>();
    }

    public class GroupeCadastreCollection : List<GroupeCadastre> { }

    /// <summary>Distinct parcel collections of a property's volumes (each keeps its volume numbers).</summary>
    public class ReferenceCadastraleXsltCollection : List<ReferenceCadastraleTeleactesTypeCollection> { }
}
