/*
 * Collection of CONJOINT events. Its FromSituation method finds every stored copy of an event
 * whatever the order of the two client numbers, then returns them all with NumHomme and NumFemme
 * in the caller's order.
 */
using Ralbenex.Common.Data;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Devis;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class EvenementEtatCivils : DatabaseCollection<EvenementEtatCivil>
    {
        /// <summary>
        /// Public wrapper over the base Add, used by FromSituation to merge the two result sets.
        /// </summary>
        public void Add(EvenementEtatCivil item)
        {
            base.Add(item);
        }

        public static IList<EvenementEtatCivil> FromSituation(EvenementEtatCivil evenement)
        {
            // The first query matches situation, date and both numbers as given. The second query,
            // criteria1, matches the same values with the two numbers swapped.
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CO_SITUA", evenement.Situation);
            criteria.AddFilter("CO_DATE", evenement.DateEvenement);
            criteria.AddFilter("CO_NUMH", evenement.NumHomme);
            criteria.AddFilter("CO_NUMF", evenement.NumFemme);

            EvenementEtatCivils hommeConjoint = new EvenementEtatCivils();
            bool hommeExist = hommeConjoint.Open(criteria);

            DatabaseCriteria criteria1 = new DatabaseCriteria();
            criteria1.AddFilter("CO_SITUA", evenement.Situation);
            criteria1.AddFilter("CO_DATE", evenement.DateEvenement);
            criteria1.AddFilter("CO_NUMF", evenement.NumHomme);
            criteria1.AddFilter("CO_NUMH", evenement.NumFemme);

            EvenementEtatCivils femmeConjoint = new EvenementEtatCivils();
            bool femmeExist = femmeConjoint.Open(criteria1);

            // Returns null only when both opens fail. Two successful but empty opens return an
            // empty list.
            if (!hommeExist && !femmeExist)
                return null;

            // Swaps the numbers back in memory through the setters, so the items are marked
            // changed. For example, with a caller's NumHomme 10 and NumFemme 20, a row stored as
            // CO_NUMH 20 and CO_NUMF 10 comes out as 10 and 20.
            if (femmeExist && femmeConjoint.Any())
                foreach (EvenementEtatCivil e in femmeConjoint)
                {
                    decimal numhomme = e.NumHomme;
                    e.NumHomme = e.NumFemme;
                    e.NumFemme = numhomme;
                }

            // Appends the swapped rows to the first list. If only the second query opened, its
            // list is returned on its own.
            if (hommeExist)
            {
                if (femmeExist)
                {
                    foreach (EvenementEtatCivil e in femmeConjoint)
                        hommeConjoint.Add(e);
                }
            }
            else
            {
                if (femmeExist)
                {
                    hommeConjoint = femmeConjoint;
                }
            }

            return hommeConjoint;
        }
    }
}
