/*
 * Produces the designation text for a Bien's address. The static Rediger is the only way in: it
 * wraps the Bien in a private instance whose Rediger picks a layout. With one address, or several
 * that the collection does not report as different by commune and postal code, it uses the
 * single-address layout. Otherwise it uses the multi-address layout, and with no Adresses it reads
 * the Bien's own older fields. The static method then appends the co-ownership registration
 * clause, when one applies, after the address text.
 */
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using System.Linq;

namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    public class RedactionAdresse
    {
        /// <summary>
        /// Set once by the private constructor and read by every instance layout method.
        /// </summary>
        private Bien bien;

        /// <summary>
        /// A null Bien gives an empty string. The registration clause is appended last because its
        /// text starts with ", " and continues the address sentence.
        /// </summary>
        public static string Rediger(Bien bien)
        {
            if (bien == null)
                return string.Empty;
            var redactionAdresseBien = new RedactionAdresse(bien);
            var adresseBien = redactionAdresseBien.Rediger();
            adresseBien += RedigerNumeroImmatriculationDHUPForCopro(bien);
            return adresseBien;
        }

        private RedactionAdresse(Bien bien)
        {
            this.bien = bien;
        }

        private string Rediger()
        {
            var texte = new WinnotTextBuilder();

            if (bien.Adresses.Any())
            {
                if (bien.Adresses.Count == 1)
                {
                    texte.Append(this.ModeleDesignationAdresse());
                }
                else
                {
                    // When addresses share commune and postal code, the single-address layout is
                    // used, and it only prints the address flagged Principale.
                    if (bien.Adresses.AreCodeCommuneAndCodePostalDifferent())
                        texte.Append(this.ModeleDesignationMultiAdresse());
                    else
                        texte.Append(this.ModeleDesignationAdresse());
                }
            }
            else
            {
                //La  méthode de rédaction d'adresse à partir des champs du bien fonctionne encore pour les plus vieux biens qui ne sont pas passés par l'assistant.
                texte.Append(this.ModeleFromOldBien());
            }

            return texte.ToString();
        }

        private WinnotTextBuilder ModeleFromOldBien()
        {
            var texte = new WinnotTextBuilder();
            // Old-style output order is Ville, CodePostal, Adresse, separated by single spaces.
            texte.AppendFormField<Bien>(this.bien, b => b.Ville);
            texte.Append(" ");
            texte.AppendFormField<Bien>(this.bien, b => b.CodePostal);
            texte.Append(" ");
            texte.AppendFormField<Bien>(this.bien, b => b.Adresse);
            // Adresse2 is joined with ", " only when Adresse is present, otherwise with a single
            // space, so no comma dangles.
            if (!string.IsNullOrEmpty(this.bien.Adresse2))
            {
                if (string.IsNullOrEmpty(this.bien.Adresse))
                    texte.Append(" ");
                else
                    texte.Append(", ");

                texte.AppendFormField<Bien>(this.bien, b => b.Adresse2);
            }

            return texte;
        }

        private WinnotTextBuilder ModeleDesignationAdresse()
        {
            var texte = new WinnotTextBuilder();

            if (!bien.Adresses.Any())
                return texte;

            // SingleOrDefault throws if more than one address is flagged Principale; with none
            // flagged, the result is empty text even though addresses exist.
            var adresse = bien.Adresses.SingleOrDefault(o => o.Principale);
            if (adresse == null)
                return texte;

            // The elided article is chosen only for an uppercase A, E, I, O, U or Y initial:
            // "Annecy" gives "Commune d'Annecy", while "Paris" or a lowercase or accented initial
            // gives "Commune de ".
            var article = "de ";
            if (!string.IsNullOrEmpty(adresse.LibelleCommune) && (adresse.LibelleCommune[0] == 'A' || adresse.LibelleCommune[0] == 'E' || adresse.LibelleCommune[0] == 'I'
                || adresse.LibelleCommune[0] == 'O' || adresse.LibelleCommune[0] == 'U' || adresse.LibelleCommune[0] == 'Y'))
                article = "d'";


            texte.Append("@DG");
            texte.Append("@DS");
            texte.Append("Commune " + article);
            texte.Append(ModeleGroupeCommune(adresse));
            texte.Append("@FG");
            texte.Append("@FS");
            texte.Append(System.Environment.NewLine);
            texte.Append(ModeleDesignationNature());
            // The nature text is followed by "situé" and the address line only when
            // LigneAdresse1Acte is filled.
            texte.AddSpaceIfNeeded();

            if (!string.IsNullOrEmpty(adresse.LigneAdresse1Acte))
            {
                texte.Append("situé");

                // The "(e)" suffix is left off for co-ownership Biens and their child lots.
                if (!bien.IsCopropriete && !bien.IsFilleCopropriete)
                    texte.Append("(e)");

                texte.AddSpaceIfNeeded();
                texte.Append(ModeleGroupeAdresseCourte(adresse));
            }

            return texte;
        }

        private string ModeleDesignationNature()
        {
            var builder = new System.Text.StringBuilder();
            // Nature wording depends on whether the Bien is a co-ownership or a child lot, or a
            // simple Bien.
            if (this.bien.IsCopropriete || this.bien.IsFilleCopropriete)
                RedactionNature.AppendModeleDesignationNatureBienCopropriete(builder, bien);
            else
                RedactionNature.AppendModeleDesignationNatureBienSimple(builder, bien);
            return builder.ToString();
        }

        private WinnotTextBuilder ModeleDesignationMultiAdresse()
        {
            var texte = new WinnotTextBuilder();
            texte.Append(this.ModeleDesignationNature());
            if (this.bien.IsCopropriete || this.bien.IsFilleCopropriete)
                texte.Append(" situé ");
            else
                texte.Append(" situé(e) ");

            // Addresses are grouped by postal code concatenated with commune name, with principal
            // addresses ordered first, so the principal address's commune leads.
            var dicoAdresse = from adresse in bien.Adresses.OrderByDescending(a => a.Principale) group adresse by adresse.CodePostal + adresse.LibelleCommune;
            foreach (var groupeAdresse in dicoAdresse)
            {
                // Group separators: none before the first group, ", " before middle groups, " et "
                // before the last; three groups read "à X…, à Y… et à Z…".
                if (groupeAdresse.Key != dicoAdresse.First().Key)
                {
                    if (groupeAdresse.Key != dicoAdresse.Last().Key)
                        texte.Append(", ");
                    else
                        texte.Append(" et ");
                }

                foreach (var adresse in groupeAdresse.OrderByDescending(a => a.Principale))
                {
                    // The first address of a group introduces its commune, as "à Commune (CP), ".
                    // Later ones get ", ", and the last gets " et ". A group of addresses L1, L2,
                    // L3 yields "à Commune (CP), L1, L2 et L3".
                    if (adresse == groupeAdresse.OrderByDescending(a => a.Principale).First())
                    {
                        texte.Append("à ");
                        texte.Append(ModeleGroupeCommune(adresse));
                        texte.Append(", ");
                    }
                    else if (adresse != groupeAdresse.OrderByDescending(a => a.Principale).Last())
                        texte.Append(", ");
                    else
                        texte.Append(" et ");

                    texte.Append(ModeleGroupeAdresseCourte(adresse));

                }
            }


            return texte;
        }


        /// <summary>
        /// Only the address's LigneAdresse1Acte field is written, with no commune or postal code.
        /// </summary>
        private static WinnotTextBuilder ModeleGroupeAdresseCourte(Adresse adr)
        {
            var texte = new WinnotTextBuilder();
            texte.AppendFormField<Adresse>(adr, a => a.LigneAdresse1Acte);
            return texte;
        }

        /// <summary>
        /// Formats as "LibelleCommune (CodePostal)".
        /// </summary>
        private WinnotTextBuilder ModeleGroupeCommune(Adresse adr)
        {
            var texte = new WinnotTextBuilder();
            texte.AppendFormField<Adresse>(adr, a => a.LibelleCommune);
            texte.Append(" (");
            texte.AppendFormField<Adresse>(adr, a => a.CodePostal);
            texte.Append(")");

            return texte;
        }

        private static string RedigerNumeroImmatriculationDHUPForCopro(Bien bien)
        {
            string message = string.Empty;
            WinnotTextBuilder builderDHUP = new WinnotTextBuilder();

            // A co-ownership needs its own registration number. A child lot needs its parent's
            // CoproprieteMere number, with each link in that chain checked for null first.
            if (bien != null && ((bien.IsCopropriete && !string.IsNullOrEmpty(bien.NumeroImmatriculationDHUP)) ||
                (bien.IsFilleCopropriete && bien.Copropriete != null && bien.Copropriete.CoproprieteMere != null
                && !string.IsNullOrEmpty(bien.Copropriete.CoproprieteMere.NumeroImmatriculationDHUP))))
            {
                // A child lot cites the mother co-ownership's number, and a co-ownership cites its
                // own.
                if (bien.IsFilleCopropriete)
                    message = string.Format(", soumis au régime de la copropriété destinée en totalité ou en partie à l'habitation, et immatriculé comme tel au registre national d'immatriculation des syndicats de copropriétaires sous le numéro {0}.", builderDHUP.AppendFormField<Bien>(bien.Copropriete.CoproprieteMere, a => a.NumeroImmatriculationDHUP));
                else
                    message = string.Format(", soumis au régime de la copropriété destinée en totalité ou en partie à l'habitation, et immatriculé comme tel au registre national d'immatriculation des syndicats de copropriétaires sous le numéro {0}.", builderDHUP.AppendFormField<Bien>(bien, a => a.NumeroImmatriculationDHUP));
            }

            return message;
        }
    }
}
