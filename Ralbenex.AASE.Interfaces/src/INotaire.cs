using System;
using System.Collections.ObjectModel;
using System.Net.Mail;

namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Interface représentant un notaire au sein d'une étude
    /// </summary>
    public interface INotaire
    {
        /// <summary>
        /// Identifier given by the calling application, used to match this notary back to its
        /// record.
        /// </summary>
        string IdApplicatif { get; set; }
        /// <summary>
        /// Only one notary in a deed would normally be instrumenting; the interface does not
        /// enforce it.
        /// </summary>
        bool IsInstrumentaire { get; set; }
        string NomNotaire { get; set; }
        string PrenomNotaire { get; set; }
        /// <summary>
        /// CRPCEN number of the notary's office, kept as a string.
        /// </summary>
        string Crpcen { get; set; }
        /// <summary>
        /// Indique si le sceau doit apparaître sur le cadre de signature
        /// </summary>
        bool ShowSceau { get; set; }
        /// <summary>
        /// Indique si l'image de la signature doit apparaître sur le cadre de signature
        /// </summary>
        bool UseImageSignature { get; set; }
        /// <summary>
        /// Lieu de signature
        /// </summary>
        string LieuSignature { get; set; }
        /// <summary>
        /// Collection des mentions manuscrites
        /// </summary>
        ObservableCollection<string> MentionsManuscrites { get; set; }
        /// <summary>
        /// Format de la date générée dans le cadre de signature
        /// </summary>
        Enumerations.FormatDate FormatDateSignature { get; set; }
        /// <summary>
        /// Date à afficher dans le cadre de signature
        /// </summary>
        DateTime? DateSignature { get; set; }
        /// <summary>
        /// Le notaire reimporte une minute déjà signée
        /// </summary>
        bool DoNotSignAnnexe { get; set; }
        /// <summary>
        /// Adresse email du notaire.
        /// </summary>
        MailAddressCollection Emails { get; set; }
    }
}
