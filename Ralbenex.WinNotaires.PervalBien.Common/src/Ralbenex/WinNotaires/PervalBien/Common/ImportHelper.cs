/*
 * Gathers helpers that feed Perval data from WinNot records. IsActeTeleactes reads a flag from an
 * act's XML description, which GetDocxFromActeDesc parses. GetNomPartiesFromIdClient loads a
 * client and delegates to GetNomPartiesFromClient. GetRepartition finds the buyer's rights split
 * for a Bien or Lot within an act, returning the RepartitionDroit type that
 * ImporterTypeProprieteFromRepartition maps onto a property's type and fraction.
 */
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    public class ImportHelper
    {
        public static bool IsActeTeleactes(string acteDesc)
        {
            XDocument xdoc = GetDocxFromActeDesc(acteDesc);
            if (xdoc == null) return false;
            // A missing attribute or an empty description gives false. The comparison with "oui"
            // is exact and case-sensitive. Malformed XML throws instead of returning false.
            XAttribute att = xdoc.Root.Attribute("teleactes");
            if (att == null) return false;
            return att.Value == "oui";
        }

        public static XDocument GetDocxFromActeDesc(string ActeDesc)
        {
            // Null or empty text returns null rather than an empty document. Any parse error
            // surfaces as an ApplicationException with a fixed message.
            if (string.IsNullOrEmpty(ActeDesc)) return null;
            XDocument xdoc = null;
            try
            {
                xdoc = XDocument.Parse(ActeDesc);
            }
            catch (Exception)
            {
                throw new ApplicationException("Impossible d'analyser la description de l'acte.");
            }

            return xdoc;
        }

        public static IEnumerable<string> GetNomPartiesFromIdClient(decimal idClient)
        {
            Client cli = Client.GetClient(idClient);
            return GetNomPartiesFromClient(cli);
        }

        public static IEnumerable<string> GetNomPartiesFromClient(Client cli)
        {
            // This is an iterator. A null or off-file client yields nothing; otherwise it yields
            // exactly two items, first name then last name, either of which may be null.
            if (cli == null || cli.Type == TypeClientWinnot.HorsFichier) yield break;
            yield return cli.Prenom;
            yield return cli.Nom;
        }

        public static void ImporterTypeProprieteFromRepartition(IPropriete p, RepartitionDroit repartition)
        {
            if (repartition == null) return;
            // The checks run in order and the first match wins. Full ownership counts only at
            // exactly 1/1 and sets no fraction. For example, full ownership 1/2 with usufruct 1/2
            // gives Usufruit with "1" and "2". If nothing matches, p is left unchanged.
            if (repartition.PleinePropriete != null && repartition.PleinePropriete.Numerateur == 1 && repartition.PleinePropriete.Denominateur == 1)
            {
                p.TypePropriete4_1 = EnumTypePropriete4_1._100PctPleinePropriete;
            }
            else if (repartition.Usufruit != null && repartition.Usufruit.Numerateur != 0 && repartition.Usufruit.Denominateur != 0)
            {
                p.TypePropriete4_1 = EnumTypePropriete4_1.Usufruit;
                p.NumerateurTypePropriete = repartition.Usufruit.Numerateur.ToString();
                p.DenominateurTypePropriete = repartition.Usufruit.Denominateur.ToString();
            }
            else if (repartition.NuePropriete != null && repartition.NuePropriete.Numerateur != 0 && repartition.NuePropriete.Denominateur != 0)
            {
                p.TypePropriete4_1 = EnumTypePropriete4_1.NuePropriete;
                p.NumerateurTypePropriete = repartition.NuePropriete.Numerateur.ToString();
                p.DenominateurTypePropriete = repartition.NuePropriete.Denominateur.ToString();
            }
        }

        /// <summary>
        /// Obtention de la répartiation d'un objet perval
        /// </summary>
        /// <param name="p"></param>
        /// <param name="acte"></param>
        /// <returns></returns>
        public static RepartitionDroit GetRepartition(IPervalObject p, Acte acte)
        {
            // Any TypePervalObject other than Bien or Lot leaves desact null, so the method
            // returns null.
            Desact desact = null;
            if (p.TypePervalObject == TypePervalObject.Bien)
            {
                desact = Desact.GetDesact(p.PrimaryKey, acte.Num);
            }
            else if (p.TypePervalObject == TypePervalObject.Lot) // charge les biens fils de copro
            {
                //on obtient le lot suivant la clé primaire de notre objet
                Lot lot = Lot.GetLot(p.PrimaryKey);
                if (lot == null) return null;
                if (lot.BienId == decimal.Zero) return null; //ltos ne contenant pas de biens
                // then avec le lot, on obtient des desacts sur tous les biens fils de la copro
                BienCollection biens = BienCollection.GetFichesFillesDeCoproFromActNum(lot.BienId, acte.Num);
                if (biens != null && biens.Any())
                {
                    IEnumerable<Bien> biensMatchingEddRcp = biens.Where(o => o.Lots != null && o.Lots.Select(l => l.Id).Contains(lot.Id));
                    // If no child Bien lists this lot, every child Bien of the copro is searched
                    // instead.
                    if (!biensMatchingEddRcp.Any()) biensMatchingEddRcp = biens.OfType<Bien>();

                    DesactCollection desacts = DesactCollection.GetDesactFromBiensActe(biensMatchingEddRcp.Select(o => o.Id).ToList(), acte.Num);
                    // Only the first desact found is used, in the order the collection returns
                    // them.
                    if (desacts.Any()) desact = desacts.First();
                }
            }
            if (desact == null || desact.RepartitionsAcquereur == null) return null;
            return desact.RepartitionsAcquereur.FirstOrDefault();
        }
    }
}
