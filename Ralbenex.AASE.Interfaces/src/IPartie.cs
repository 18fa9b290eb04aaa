using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net.Mail;

namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Interface représentant une partie d'une étude
    /// </summary>
    public interface IPartie : INotifyPropertyChanged
    {
        string IdApplicatif { get; set; }

        /// <summary>
        /// Si représentant => id de la personne à représenter
        /// </summary>
        string IdAsRepresentant { get; set; }

        bool IsPersonnePhysique { get; set; }

        /// <summary>
        /// Surname for a natural person, company name for a legal person, as IsPersonnePhysique
        /// says.
        /// </summary>
        string NomOuRaisonSociale { get; set; }

        bool IsActive { get; set; }

        string IntituleSignataire { get; set; }

        string Adresse { get; set; }

        string Qualite { get; set; }

        string CrpcenEtude { get; set; }

        /// <summary>
        /// The clerk who acts for this party, typed as a party itself.
        /// </summary>
        IPartie ClercNotaire { get; set; }

        /// <summary>
        /// Parties this signatory represents; each one's IdAsRepresentant points back to this
        /// party.
        /// </summary>
        List<IPartie> PartiesRepresentees { get; set; }

        /// <summary>
        /// Set once the party has signed; the frame and flow can skip parties already signed.
        /// </summary>
        bool HasSigned { get; set; }

        /// <summary>
        /// Non-nullable, so a legal person still carries a date, the default one if never set.
        /// </summary>
        DateTime DateNaissance { get; set; }

        Enumerations.Civilite Civilite { get; set; }

        List<string> Prenoms { get; set; }

        string LieuSignature { get; set; }

        /// <summary>
        /// Meaningful for legal persons only, like CategorieJuridique.
        /// </summary>
        string ImmatriculationRCS { get; set; }

        string CategorieJuridique { get; set; }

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
        /// La partie impose à Ease de ne pas signer l'annexe (plutôt un notaire)
        /// </summary>
        bool DoNotSignAnnexe { get; set; }

        /// <summary>
        /// Adresse email de la partie. 2 adresse pour les personnes morales.
        /// </summary>
        MailAddressCollection Emails { get; set; }
    }
}
