/*
 * Holds the parties and witnesses of a recueil and derives the signatory list from them.
 * CreateSignatairesListe must run first: it fills Signataires with the natural persons who sign
 * directly and with each representative whose identifier is among the given ids, and links each
 * representative to the parties it acts for. The ordered signatory list, the signature-box texts
 * and the representatives' mention properties all read that result.
 */
using Ralbenex.GALRONEX.Common;
using SacreUserParser = Ralbenex.GALRONEX.Common.SacreUserParser;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class PartiesTemoins : List<PartieTemoin> {
        /// <summary>
        /// Each typed overload adds every item of a non-empty list and ignores a null or empty
        /// list.
        /// </summary>
        public void Add(List<PartieTemoinRepresentant> list) {
            if (list != null && list.Any()) {
                foreach (var item in list)
                    Add(item);
            }
        }

        public void Add(List<PartieTemoinPersonnePhysique> list) {
            if (list != null && list.Any()) {
                foreach (var item in list)
                    Add(item);
            }
        }

        public void Add(List<PartieTemoinPersonneMorale> list) {
            if (list != null && list.Any()) {
                foreach (var item in list)
                    Add(item);
            }
        }

        /// <summary>
        /// Returns legal entities first, then natural persons, keeping list order within each
        /// group; representatives and any other party types are dropped.
        /// </summary>
        public PartiesTemoins PersonnesPhysiquesEtMorales {
            get {
                var pms = from temoin in this
                          where temoin is PartieTemoinPersonneMorale
                          select temoin as PartieTemoinPersonneMorale;

                var pps = from temoin in this
                          where temoin is PartieTemoinPersonnePhysique
                          select temoin as PartieTemoinPersonnePhysique;

                var res = new PartiesTemoins();
                if (pms != null)
                    res.AddRange(pms);
                if (pps != null)
                    res.AddRange(pps);
                return res;
            }
        }

        /// <summary>
        /// Joins each party's full description on its own line, skipping any equal to stringExclue.
        /// With a positive limitation, once that many entries are written a "..." line is appended
        /// and the loop stops, so limitation 3 with entries A, B, C, D gives A, B, C and "...";
        /// zero or a negative value means no limit. Returns an empty string when nothing was
        /// written.
        /// </summary>
        internal string ToStringDescription(string stringExclue, int limitation = -1) {
            StringBuilder sb = null;
            int count = 0;
            foreach (var partie in this) {
                string text = partie.CiviliteNomPrenomsRaisonSocialeDateNaissance;
                if (text != stringExclue) {
                    if (sb == null) {
                        sb = new StringBuilder(text);
                    } else {
                        sb.AppendLine();
                        sb.Append(text);
                    }
                    count++;
                    if (limitation > 0 && !(count < limitation)) {
                        sb.AppendLine();
                        sb.Append("...");
                        break;
                    }
                }
            }
            if (sb == null)
                sb = new StringBuilder();
            return sb.ToString();
        }

        /// <summary>
        /// True when no party is masculine, which includes an empty list.
        /// </summary>
        internal bool AreFeminines() {
            return !this.Any(p => p.IsFeminin() == false);
        }

        /// <summary>
        /// Replaces Signataires with a new list, then walks the parties in order; parties of other
        /// types, such as representatives already in this list, are not considered.
        /// </summary>
        public void CreateSignatairesListe(List<string> idSignataires) {
            this.Signataires = new PartiesTemoins();
            foreach (var partie in this) {
                if (partie is PartieTemoinPersonnePhysique) {
                    var itemPersonnePhysique = partie as PartieTemoinPersonnePhysique;
                    // A representant identifier without a Representant object goes to the else
                    // branch, which then adds no signatory.
                    if (itemPersonnePhysique.Representant == null && string.IsNullOrWhiteSpace(itemPersonnePhysique.IdentifiantRepresentant)) {
                        //Physique sans représentant
                        if (idSignataires.Contains(itemPersonnePhysique.Identifiant))
                            Signataires.AjouterSiNouveau(itemPersonnePhysique);
                    } else {
                        //Physique avec représentant
                        if (itemPersonnePhysique.Representant != null && idSignataires.Contains(itemPersonnePhysique.Representant.Identifiant)) {
                            // A representative is listed once even when it acts for several
                            // parties, while each represented party is still appended to its list;
                            // for two persons sharing one representative, Signataires gets that
                            // representative once and its list gets both persons.
                            Signataires.AjouterSiNouveau(itemPersonnePhysique.Representant);
                            if(itemPersonnePhysique.Representant.PartiesTemoinsRepresentees==null)
                                itemPersonnePhysique.Representant.PartiesTemoinsRepresentees = new PartiesTemoins();
                            itemPersonnePhysique.Representant.PartiesTemoinsRepresentees.Add(itemPersonnePhysique);
                        }
                    }
                } else if (partie is PartieTemoinPersonneMorale) {
                    //Morale avec représentant
                    var itemPersonneMorale = partie as PartieTemoinPersonneMorale;
                    // A legal entity without a representative never becomes a signatory.
                    if (itemPersonneMorale.Representant != null) {
                        if (idSignataires.Contains(itemPersonneMorale.Representant.Identifiant)) {
                            Signataires.AjouterSiNouveau(itemPersonneMorale.Representant);
                            if (itemPersonneMorale.Representant.PartiesTemoinsRepresentees == null)
                                itemPersonneMorale.Representant.PartiesTemoinsRepresentees = new PartiesTemoins();
                            itemPersonneMorale.Representant.PartiesTemoinsRepresentees.Add(itemPersonneMorale);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both overloads skip an item whose Identifiant is already present in this list, which
        /// here is Signataires.
        /// </summary>
        private void AjouterSiNouveau(PartieTemoinRepresentant representant) {
            if (!this.Where(r => r.Identifiant == representant.Identifiant).Any())
                base.Add(representant);
        }

        private void AjouterSiNouveau(PartieTemoinPersonnePhysique personnePhysique) {
            if (!this.Where(pp => pp.Identifiant == personnePhysique.Identifiant).Any())
                base.Add(personnePhysique);
        }

        /// <summary>
        /// Retourne vrai si toutes les signatures des signataires sont faites
        /// </summary>
        internal bool AllSignaturesApposees {
            get {
                // Vacuously true for an empty list.
                return this.All(s => s.IsSignatureApposee);
            }
        }

        /// <summary>
        /// null tant que CreateSignatairesListe n'est pas appellée
        /// </summary>
        public List<PartieTemoin> SignatairesOrderByEtatSignatureEtNom {
            // Sorted with the default string comparer on each signatory's GetOrderKey; a fresh
            // list is returned on each read.
            get {
                if (Signataires == null)
                    return null;
                return Signataires.OrderBy(s => s.GetOrderKey).ToList();
            }
        }

        /// <summary>
        /// Builds the notary's box only for a certificate that has a signature time, taking the
        /// name from the certificate's DN through SacreUserParser; "et le notaire " is added when
        /// at least one other signatory exists. It reads Signataires without a null check and
        /// relies on the caller's check.
        /// </summary>
        private CadreSignatureContent GetNotaireCadreSignatureContentFromCertificat(Certificat certificat) {
            if (certificat == null || !certificat.SignatureDateTime.HasValue)
                return null;
            var sacreUser = SacreUserParser.SacreUserNumber.ParseDN(certificat.SignatureDN);

            var cadreSignatureContent = new CadreSignatureContent(FormatDateSignature.ComplementLieuEtDate) {
                DateSignature = certificat.SignatureDateTime,
                LieuSignature = "A l'Office",
                FullName = "Me " + sacreUser.Nom,
            };
            if (this.Signataires.Count > 0)
                cadreSignatureContent.EtTexte = "et le notaire ";
            return cadreSignatureContent;
        }

        public PartiesTemoins Signataires { get; set; }

        /// <summary>
        /// Writes one line for each signatory that yields signature-box content, then the notary's
        /// line last; returns an empty string if CreateSignatairesListe has not run.
        /// </summary>
        public string GetTextesCadresSignatureFromSignatureRecueil(Certificat certificat) {
            if (Signataires == null)
                return string.Empty;
            var tcss = new StringBuilder();
            foreach (var signataire in Signataires) {
                var tcs = signataire.GetCadreSignatureContentFromSignatureRecueil();
                if (tcs != null)
                    tcss.AppendLine(tcs.ToTexteBrut());
            }
            var tcsNotaire = GetNotaireCadreSignatureContentFromCertificat(certificat);
            if (tcsNotaire != null)
                tcss.AppendLine(tcsNotaire.ToTexteBrut());
            return tcss.ToString();
        }

        /// <summary>
        /// Only natural persons are compared. When both birth dates are set, the strings that
        /// include the date must match; when either is unset, only civility, name and given names
        /// are compared, so a date missing on one side does not prevent a match.
        /// </summary>
        public bool Contient(EtatCivilPartieTemoinRepresentant etatCivil) {
            if (etatCivil == null)
                return false;
            foreach (var item in this) {
                if (item is PartieTemoinPersonnePhysique) {
                    var etatCivilItem = (item as PartieTemoinPersonnePhysique)?.EtatCivil;
                    if (etatCivilItem == null)
                        continue;
                    if (etatCivil.DateNaissance != default(DateTime) && etatCivilItem.DateNaissance != default(DateTime)) {
                        if (etatCivilItem.CiviliteNomPrenomsDateNaissance == etatCivil.CiviliteNomPrenomsDateNaissance)
                            return true;
                    } else {
                        if (etatCivilItem.CiviliteNomPrenoms == etatCivil.CiviliteNomPrenoms)
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
