/*
 * Converts arrays of PersonneMoraleType between the EcaaseV4 model and the Flux DTO in both
 * directions. Each element becomes a new object of the target type. Adresse, CategorieJuridique
 * and SituationRcs go through their own extensions, while the other fields, PersonneRepresentant
 * included, are assigned as they are. Order and length are kept.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class PersonneMoraleTypeExtensions
    {
        public static PersonneMoraleType[] ToRalbenexType(this ECAASE4.PersonneMoraleType[] pms)
        {
            // A null array gives null. An empty array gives an empty array, not null, because the
            // result list stays empty and ToArray still runs.
            if (pms == null) return null;

            var lstPms = pms.ToList();

            var ralbenexLstPms = new List<PersonneMoraleType>();

            if (lstPms.Any())
            {
                // Elements must not be null, since each one is dereferenced directly while its
                // copy is built.
                foreach (var pm in lstPms)
                {
                    ralbenexLstPms.Add(
                        new PersonneMoraleType
                        {
                            Adresse = pm.Adresse.ToRalbenexType(),
                            CategorieJuridique = pm.CategorieJuridique.ToRalbenexType(),
                            DateDepotStatuts = pm.DateDepotStatuts,
                            id = pm.id,
                            Immatriculation = pm.Immatriculation,
                            LieuDepotStatuts = pm.LieuDepotStatuts,
                            PersonneRepresentant = pm.PersonneRepresentant,
                            Qualite = pm.Qualite,
                            RaisonSociale = pm.RaisonSociale,
                            Sigle = pm.Sigle,
                            SituationRcs = pm.SituationRcs.ToRalbenexType(),
                            VilleSiegeSocial = pm.VilleSiegeSocial
                        });
                }
            }

            // Example: a three-element model array yields a three-element DTO array, with element
            // i converted from input element i.
            return ralbenexLstPms.ToArray();
        }

        /// <summary>
        /// Reverse of ToRalbenexType, with the same field list and the same rules for null, empty
        /// input and order.
        /// </summary>
        public static ECAASE4.PersonneMoraleType[] ToEcaaseV4(this PersonneMoraleType[] pms)
        {
            if (pms == null) return null;

            var lstPms = pms.ToList();

            var ecaaseLstPms = new List<ECAASE4.PersonneMoraleType>();

            if (lstPms.Any())
            {
                foreach (var pm in lstPms)
                {
                    ecaaseLstPms.Add(
                        new ECAASE4.PersonneMoraleType
                        {
                            Adresse = pm.Adresse.ToEcaaseV4(),
                            CategorieJuridique = pm.CategorieJuridique.ToEcaaseV4(),
                            DateDepotStatuts = pm.DateDepotStatuts,
                            id = pm.id,
                            Immatriculation = pm.Immatriculation,
                            LieuDepotStatuts = pm.LieuDepotStatuts,
                            PersonneRepresentant = pm.PersonneRepresentant,
                            Qualite = pm.Qualite,
                            RaisonSociale = pm.RaisonSociale,
                            Sigle = pm.Sigle,
                            SituationRcs = pm.SituationRcs.ToEcaaseV4(),
                            VilleSiegeSocial = pm.VilleSiegeSocial
                        });
                }
            }

            return ecaaseLstPms.ToArray();
        }
    }
}
