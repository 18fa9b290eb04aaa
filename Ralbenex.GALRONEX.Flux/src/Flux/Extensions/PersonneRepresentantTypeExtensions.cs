/*
 * Converts arrays of PersonneRepresentantType between the EcaaseV4 model and the Flux DTO in both
 * directions. Each element is rebuilt in order: its Adresse and EtatCivil are converted through
 * their extensions, and its id and Qualite are assigned as they are.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class PersonneRepresentantTypeExtensions
    {
        public static PersonneRepresentantType[] ToRalbenexType(this ECAASE4.PersonneRepresentantType[] reps)
        {
            // Null gives null, and an empty array gives an empty array. A null element would be
            // dereferenced and throw NullReferenceException.
            if (reps == null) return null;

            var lstReps = reps.ToList();

            var ralbenexLstReps = new List<PersonneRepresentantType>();

            if (lstReps.Any())
            {
                foreach (var rep in lstReps)
                {
                    // EtatCivil is converted through its own extension rather than assigned, so
                    // the nested object is of the target type. Example: two representatives in
                    // give two out, the first built from the first.
                    ralbenexLstReps.Add(
                        new PersonneRepresentantType
                        {
                            Adresse = rep.Adresse.ToRalbenexType(),
                            EtatCivil = rep.EtatCivil.ToRalbenexType(),
                            id = rep.id,
                            Qualite = rep.Qualite
                        });
                }
            }

            return ralbenexLstReps.ToArray();
        }

        /// <summary>
        /// Reverse of ToRalbenexType with identical rules for null, empty input and order.
        /// </summary>
        public static ECAASE4.PersonneRepresentantType[] ToEcaaseV4(this PersonneRepresentantType[] reps)
        {
            if (reps == null) return null;

            var lstReps = reps.ToList();

            var ecaaseLstReps = new List<ECAASE4.PersonneRepresentantType>();

            if (lstReps.Any())
            {
                foreach (var rep in lstReps)
                {
                    ecaaseLstReps.Add(
                        new ECAASE4.PersonneRepresentantType
                        {
                            Adresse = rep.Adresse.ToEcaaseV4(),
                            EtatCivil = rep.EtatCivil.ToEcaaseV4(),
                            id = rep.id,
                            Qualite = rep.Qualite
                        });
                }
            }

            return ecaaseLstReps.ToArray();
        }
    }
}
