namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client
{
    using Ralbenex.Common.Data;
    using ZalsaRen.WinNotaires.Business;
    using System.Linq;

    public class Famliens : Ralbenex.Common.Data.DatabaseCollection<ZalsaRen.WinNotaires.Business.Famlien>
    {
        public void Add(ZalsaRen.WinNotaires.Business.Famlien item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Returns links between the two clients stored in either direction, each oriented so
        /// Clinum1 is cliNum. Returns null only when both queries fail to open; if one fails, the
        /// other's result is returned alone.
        /// </summary>
        public static Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens LienExistantEntreDeuxClients(decimal cliNum, decimal clinum2)
        {
            Ralbenex.Common.Data.DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CLI_NUM1", cliNum);
            criteria.AddFilter("CLI_NUM2", clinum2);
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens ls = new Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens();
            bool open = ls.Open(criteria);

            // Same pair with columns swapped, so a link saved as (clinum2, cliNum) is found too.
            Ralbenex.Common.Data.DatabaseCriteria inverseCriteria = new DatabaseCriteria();
            inverseCriteria.AddFilter("CLI_NUM2", cliNum);
            inverseCriteria.AddFilter("CLI_NUM1", clinum2);
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens ls2 = new Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens();
            bool open2 = ls2.Open(inverseCriteria);

            if (!open && !open2)
                return null;

            // Swaps the two client numbers on reversed rows, and turns Parent into Enfant and back,
            // so every returned link reads from cliNum's side.
            if (open2 && ls2.Any())
            {
                foreach (var lien in ls2)
                {
                    var clinum1Save = lien.Clinum2;
                    lien.Clinum2 = lien.Clinum1;
                    lien.Clinum1 = clinum1Save;
                    if (lien.Typelien == (decimal)enumTypeFamLien.Parent)
                        lien.Typelien = (decimal)enumTypeFamLien.Enfant;
                    else if (lien.Typelien == (decimal)enumTypeFamLien.Enfant)
                        lien.Typelien = (decimal)enumTypeFamLien.Parent;
                }
            }

            // Merges into whichever collection opened; when only the reverse query opened, its
            // swapped rows become the result.
            if (open)
            {
                if (open2)
                    foreach (var lien in ls2)
                        ls.Add(lien);
            }
            else
                if (open2)
                    ls = ls2;

            return ls;
        }

        #region GetParentLiens / GetEnfantLiens
        /// <summary>
        /// Renvoi les parents liés au client
        /// </summary>
        /// <param name="cliNum">Le numero du client</param>
        /// <returns>les parents</returns>
        public static Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens GetParentsFromClient(decimal cliNum)
        {
            return GetFamLiens(cliNum, enumTypeFamLien.Parent);
        }
        /// <summary>
        /// Renvoi les enfants liés au client
        /// </summary>
        /// <param name="cliNum">Le numero du client</param>
        /// <returns>les enfants</returns>
        public static Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens GetEnfantsFromClient(decimal cliNum)
        {
            return GetFamLiens(cliNum, enumTypeFamLien.Enfant);
        }
        /// <summary>
        /// Renvoi les enfants père et mère lié du client
        /// </summary>
        /// <param name="cliNum">Le client lié</param>
        /// <returns>Les frères et soeurs</returns>
        public static Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens GetFreresEtSoeursFromClient(decimal cliNum)
        {
            // Half-siblings appear once per shared parent query, so duplicates are filtered below.
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens liens = new Famliens();
            // Recuperation des parents.
            var parents = GetParentsFromClient(cliNum);
            // GetParentsFromClient can return null when both queries fail, which would throw here.
            foreach (var parent in parents)
            {
                // Recuperation des enfants liés aux parents.
                var freresEtSoeurs = GetEnfantsFromClient(parent.Clinum2);
                foreach (var item in freresEtSoeurs)
                {
                    // Si la colletion ne contient pas déjà le frere ou la soeur
                    // et que le lien ne soit pas équivalent (utile dans le cas de mariage entre deux parents qui ont des enfants ensemble)
                    // Alors on ajout à la collection résultat.
                    if (!liens.Contains(item, new ZalsaRen.WinNotaires.Business.FamlienComparer())
                        && item.Clinum2 != cliNum)
                        liens.Add(item);
                }
            }

            return liens;
        }

        /// <summary>
        /// Loads links of typeLien seen from cliNum. A link stored from the other client's side
        /// carries the opposite type: client A's Parent link is stored as B -&gt; A with type
        /// Enfant. Both directions are queried and merged, and the result is null only when neither
        /// query opens.
        /// </summary>
        private static Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens GetFamLiens(decimal cliNum, enumTypeFamLien typeLien)
        {
            Ralbenex.Common.Data.DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CLI_NUM1", cliNum);
            criteria.AddFilter("TYPELIEN", typeLien);
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens ls = new Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens();
            bool open = ls.Open(criteria);

            Ralbenex.Common.Data.DatabaseCriteria inverseCriteria = new DatabaseCriteria();
            inverseCriteria.AddFilter("CLI_NUM2", cliNum);
            // Only Parent and Enfant are inverted; any other type is queried as Parent on the
            // reverse side.
            inverseCriteria.AddFilter("TYPELIEN", typeLien == enumTypeFamLien.Parent ? enumTypeFamLien.Enfant : enumTypeFamLien.Parent);
            Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens ls2 = new Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens();
            bool open2 = ls2.Open(inverseCriteria);

            if (!open && !open2)
                return null;

            // After the swap Clinum1 is always cliNum and the type is typeLien, matching rows from
            // the direct query.
            if (open2 && ls2.Any())
            {
                foreach (var lien in ls2)
                {
                    var clinum1Save = lien.Clinum2;
                    lien.Clinum2 = lien.Clinum1;
                    lien.Clinum1 = clinum1Save;
                    lien.Typelien = (decimal)typeLien;
                }
            }

            if (open)
            {
                if (open2)
                    foreach (var lien in ls2)
                        ls.Add(lien);
            }
            else
                if (open2)
                    ls = ls2;

            return ls;
        }
        #endregion
    }
}
