/*
 * Holds what a signature box shows, along with the drawing settings it needs, and derives the
 * display strings and a plain-text rendering from them. The last date and place set on any box are
 * kept in static fields shared by every instance in the process. Each new box starts from those
 * values, and setting DateSignature or LieuSignature updates both the box and the shared value.
 * ResetLastDateLieuSignature must be called to stop one session's values carrying into the next.
 * The date text depends on FormatDateSignature, which the two EnToutesLettres flags can also
 * switch.
 */
using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature
{
    /// <summary>
    /// The content drawn in a signature box: who signs, where, when (formatted after FormatDateSignature)
    /// and the handwritten mention. The last place and date given are offered to the next box of the
    /// session until ResetLastDateLieuSignature.
    /// </summary>
    public class CadreSignatureContent : ICadreSignatureContent
    {
        /// <summary>
        /// Shared by all instances and read only by the constructor, so later changes do not reach
        /// boxes already built.
        /// </summary>
        private static DateTime? lastDateSignature;
        private static string lastLieuSignature;

        private DateTime? dateSignature;
        private string lieuSignature;

        /// <summary>
        /// The shared date and place are copied at construction time: a box built after another
        /// box's date was set starts with that same date until its own is assigned.
        /// </summary>
        public CadreSignatureContent(FormatDateSignature formatDateSignature)
        {
            FormatDateSignature = formatDateSignature;
            dateSignature = lastDateSignature;
            lieuSignature = lastLieuSignature;
        }

        /// <summary>
        /// Clears the shared values only; existing boxes keep their own date and place.
        /// </summary>
        public static void ResetLastDateLieuSignature()
        {
            lastDateSignature = null;
            lastLieuSignature = null;
        }

        public string PoliceName { get; set; }
        public int PoliceSize { get; set; }
        public double CalibrageX { get; set; }
        public double CalibrageY { get; set; }
        public string EtTexte { get; set; }
        public string FullName { get; set; }
        public string IntituleSignataire { get; set; }

        /// <summary>
        /// A null, empty or whitespace IntituleSignataire falls back to FullName.
        /// </summary>
        public string IntituleDansCadreSignature => string.IsNullOrWhiteSpace(IntituleSignataire) ? FullName : IntituleSignataire;

        /// <summary>
        /// A null EtTexte adds nothing; EtTexte "et " with title "Maître A" gives "et Maître A".
        /// </summary>
        public string EtTextIntituleDansCadreSignature => (EtTexte ?? string.Empty) + IntituleDansCadreSignature;

        public DateTime? DateSignature
        {
            get => dateSignature;
            // Writes both the box and the shared value, so the next box created inherits it;
            // assigning null also clears the shared value.
            set => dateSignature = lastDateSignature = value;
        }

        /// <summary>
        /// Null when no date is set; otherwise OSFString formats the date in the current
        /// FormatDateSignature.
        /// </summary>
        public string DateSignatureFormattee => DateSignature.HasValue ? DateSignature.OSFString(FormatDateSignature) : null;

        public string LieuSignature
        {
            get => lieuSignature;
            // Same double write as DateSignature: the next box starts with this place.
            set => lieuSignature = lastLieuSignature = value;
        }

        public string MentionManuscrite { get; set; }
        public bool IsMentionManuscriteVisible { get; set; }
        public bool IsRepresentant { get; set; }
        public bool HasMention => !string.IsNullOrWhiteSpace(MentionManuscrite);
        /// <summary>
        /// Follows the presence of text only; IsMentionManuscriteVisible is not consulted here.
        /// </summary>
        public bool MentionVisible => HasMention;
        public string IntituleMentionDansCadreSignature => HasMention ? "Mention manuscrite :" : string.Empty;
        public string IntituleMentionDansConfirmationWindow => "Mention manuscrite de " + IntituleDansCadreSignature;

        public FormatDateSignature FormatDateSignature { get; set; }

        /// <summary>
        /// True for either spelled-out format.
        /// </summary>
        public bool IsFormatDateEnToutesLettres => IsFormatDateEnToutesLettresAvecMil || IsFormatDateEnToutesLettresAvecMille;

        public bool IsFormatDateEnToutesLettresAvecMil
        {
            get => FormatDateSignature == FormatDateSignature.EnToutesLettresAvecMil;
            // Assigning false leaves the format unchanged and only true switches it; since both
            // flags read one enum, they can never both be true.
            set { if (value) FormatDateSignature = FormatDateSignature.EnToutesLettresAvecMil; }
        }

        public bool IsFormatDateEnToutesLettresAvecMille
        {
            get => FormatDateSignature == FormatDateSignature.EnToutesLettresAvecMille;
            set { if (value) FormatDateSignature = FormatDateSignature.EnToutesLettresAvecMille; }
        }

        public bool IsClercHabiliteSigneAvecCleReal { get; set; }
        public bool VisAVis { get; set; }
        public double ScaleFontX { get; set; }
        public double ScaleFontY { get; set; }
        public double CadreSignatureMinHeightPx { get; set; }
        public double BorderMentionWidth { get; set; }
        public double BorderDateLieuSignatureWidth { get; set; }

        /// <summary>
        /// The box as plain text, in the order it is drawn: the mention, the signer, the place, the date.
        /// </summary>
        public string ToTexteBrut()
        {
            // Order matters: the mention title and text first, then the signer, the place and the
            // date.
            var lignes = new List<string>();
            if (HasMention)
            {
                lignes.Add(IntituleMentionDansCadreSignature);
                lignes.Add(MentionManuscrite);
            }
            lignes.Add(EtTextIntituleDansCadreSignature);
            lignes.Add(LieuSignature);
            lignes.Add(DateSignatureFormattee);
            // Null and blank entries are dropped, so a box with no mention and no place gives two
            // lines, the signer then the date.
            return string.Join(Environment.NewLine, lignes.FindAll(l => !string.IsNullOrWhiteSpace(l)));
        }
    }
}
