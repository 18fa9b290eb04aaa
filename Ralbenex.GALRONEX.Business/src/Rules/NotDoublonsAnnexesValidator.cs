/*
 * Detects annexes whose files have identical content by comparing an MD5 hash of each working
 * file. The first file with a given hash is kept as the original, and each later one is flagged
 * Doublon and named in the error remark. A null or empty list passes.
 */
using System.Collections.Generic;
using System.Text;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using Ralbenex.GALRONEX.Common.Cryptography;
using System.Linq;

namespace Ralbenex.GALRONEX.Business.Rules
{

    public class NotDoublonsAnnexesValidator : Validator
    {
        List<Document> _annexesAll;

        public NotDoublonsAnnexesValidator(List<Document> annexesAll)
        {
            _annexesAll = annexesAll;
        }

        private NotDoublonsAnnexesValidator()
        {
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            // A non-null builder means at least one duplicate was found or hashing threw; either
            // case sets DoublonsPieceAnnexes.
            var doublonsAnnexes = CheckDoublonsAnnexes();
            if (doublonsAnnexes != null)
            {
                ValidationResult.CodeErreur = Erreurs.DoublonsPieceAnnexes;
                ValidationResult.Remark = doublonsAnnexes.ToString();
            }

            return this.ValidationResult.IsValid;
        }

        private StringBuilder CheckDoublonsAnnexes()
        {
            if (this == null || _annexesAll == null || !_annexesAll.Any()) return null;

            StringBuilder sequenceDoublons = null;
            List<string> hashAnnexes = new List<string>();

            try
            {
                foreach (var annexe in _annexesAll)
                {
                    // Hashes follow list order, so the order decides which copy counts as the
                    // duplicate: for annexes A, B, C where C has A's content, only C is flagged
                    // and the remark holds C's Infobulle.
                    string hashAnnexe = MD5.HashFile(annexe.CheminDeTravail);

                    if (!hashAnnexes.Contains(hashAnnexe))
                    {
                        hashAnnexes.Add(hashAnnexe);
                        annexe.Doublon = false;
                    }
                    else
                    {
                        // The separator goes in before every name after the first, giving "x, y".
                        if (sequenceDoublons == null)
                            sequenceDoublons = new StringBuilder();
                        else
                            sequenceDoublons.Append(", ");
                        sequenceDoublons.Append(annexe.Infobulle ?? "");
                        annexe.Doublon = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, and its message is appended to any names already
                // collected. Annexes not yet reached keep their previous Doublon value.
                if (sequenceDoublons == null)
                    sequenceDoublons = new StringBuilder();
                sequenceDoublons.Append("Exception : " + ex.Message);
            }

            return sequenceDoublons;

        }
    }
}
