namespace Ralbenex.GALRONEX.Flux.Extensions
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Ralbenex.GALRONEX.Common.Extensions;
  using Ralbenex.GALRONEX.Flux.DTO;
  using Ralbenex.GALRONEX.Flux.Modele;
  using Ralbenex.GALRONEX.Modele.Enumerations;
  using Ralbenex.GALRONEX.Services.DOM.Extensions;

  using EcaaseV1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
  using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

  /// <summary>
  /// Extensions relatives aux objets de type <see cref="MetadonneesDocument"/> pour la gestion des documents.
  /// </summary>
  public static class MetadonneesDocumentExtensions
  {
    /// <summary>
    /// Conversion des metadonnees d'un recueil en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="recueil">Le recueil en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes du recueil.</returns>
    public static MetadonneesDocument GetMetadonneesDocument(this RecueilType recueil)
    {
      // The description uses the office's legal name when there is one, and falls back to the
      // CRPCEN code otherwise. The title always uses the CRPCEN code.
      string descriptif = string.Empty;
      if (recueil.EtablissementOffice?.RaisonSociale == null)
      {
        // NotaireType is called without a null check, so it must not be null.
        descriptif = "Recueil de signatures - CRPCEN " + recueil.CrpcenOffice + " - " + recueil.NotaireType.ToString();
      }
      else
      {
        descriptif = "Recueil de signatures - " + recueil.EtablissementOffice?.RaisonSociale + " - " + recueil.NotaireType.ToString();
      }

      return new MetadonneesDocument()
      {
        Titre = "Recueil de signatures du CRPCEN " + recueil.CrpcenOffice,
        Identifiant = recueil.id,
        Descriptif = descriptif
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'un note en <see cref="MetadonneesNoteDocument"/>.
    /// </summary>
    /// <param name="noteDepotActe">La note en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesNoteDocument"/> avec les informations pertinentes de la note.</returns>
    public static MetadonneesNoteDocument GetMetadonneesNoteDocument(this EcaaseV4.NoteDepotType noteDepotActe)
    {
      return new MetadonneesNoteDocument
      {
        Titre = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Libelle,
        TexteCorps = noteDepotActe.Note.DonneesSignees.CorpsNote.TexteCorps,
        Index = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Index,
        Descriptif = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Libelle
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'un note en <see cref="MetadonneesNoteDocument"/>.
    /// </summary>
    /// <param name="noteDepotActe">La note en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesNoteDocument"/> avec les informations pertinentes de la note.</returns>
    public static MetadonneesNoteDocument GetMetadonneesNoteDocument(this EcaaseV1.NoteDepotType noteDepotActe)
    {
      return new MetadonneesNoteDocument
      {
        Titre = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Libelle,
        TexteCorps = noteDepotActe.Note.DonneesSignees.CorpsNote.Texte,
        Index = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Index,
        Descriptif = noteDepotActe.Note.DonneesSignees.NoteMetadonnees.Libelle
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'une signature en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="signature">La signature en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de la signature.</returns>
    public static MetadonneesDocument GetMetadonneesDocument(this SignaturePartieTemoinType signature)
    {
      return new MetadonneesDocument()
      {
        Titre = "Signature ID " + signature.id,
        Identifiant = signature.id,
        Descriptif = "Signature ID " + signature.id
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'une mention en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="mentionDepotActe">La mention en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de la mention.</returns>
    public static MetadonneesMentionDocument GetMetadonneesMentionDocument(this EcaaseV4.MentionDepotType mentionDepotActe)
    {
      // Returns null when the deposit itself is null. A null MentionPosterieure also gives null,
      // because the mention overload checks for null.
      return mentionDepotActe?.MentionPosterieure.GetMetadonneesMentionDocument();
    }

    /// <summary>
    /// Conversion des metadonnees d'une mention en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="mentionDepotActe">La mention en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de la mention.</returns>
    public static MetadonneesMentionDocument GetMetadonneesMentionDocument(this EcaaseV1.MentionDepotType mentionDepotActe)
    {
      return mentionDepotActe?.MentionPosterieure.GetMetadonneesMentionDocument();
    }

    /// <summary>
    /// Conversion des metadonnees d'une annexe en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="donneesTechniques">L'annexe en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de l'annexe.</returns>    
    public static MetadonneesDocument GetMetadonneesDocument(this DonneesTechniquesAnnexe donneesTechniques)
    {
      return new MetadonneesDocument
      {
        Titre = donneesTechniques.Titre,
        Identifiant = donneesTechniques.Id,
        Descriptif = donneesTechniques.Descriptif
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'une annexe en <see cref="MetadonneesDocument"/>.
    /// </summary>
    /// <param name="annexeMetadonnees">L'annexe en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de l'annexe.</returns>
    public static MetadonneesDocument GetMetadonneesDocument(this EcaaseV1.AnnexeMetadonneesType annexeMetadonnees)
    {
      return new MetadonneesDocument
      {
        Titre = annexeMetadonnees.Titre,
        Identifiant = annexeMetadonnees.id,
        Descriptif = annexeMetadonnees.Descriptif
      };
    }

    /// <summary>
    /// Conversion des metadonnees d'une mention en <see cref="MetadonneesMentionDocument"/>.
    /// </summary>
    /// <param name="mention">La mention posterieure en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de la mention.</returns>
    public static MetadonneesMentionDocument GetMetadonneesMentionDocument(this EcaaseV4.MentionPosterieureSigneeType mention)
    {
      if (mention == null)
      {
        return null;
      }

      var metadonnees = new MetadonneesMentionDocument()
      {
        Titre = mention.DonneesSignees.MentionMetadonnees.Libelle,
        Identifiant = mention.id,
        NatureMention = mention.DonneesSignees.MentionMetadonnees.Nature.ToNatureMention(),
        TexteCorps = mention.DonneesSignees.CorpsMention.TexteCorps,
        Index = mention.DonneesSignees.MentionMetadonnees.Index
      };

      // Example: a nature described as "Rectification" and a date of 5 March 2021 give
      // "Rectification établie le 05/03/2021". The separators in the date follow the current
      // culture.
      metadonnees.Descriptif = metadonnees.NatureMention.GetDescription() + " établie le " + mention.DonneesSignees.MentionMetadonnees.DateEtablissement.ToString("dd/MM/yyyy");

      return metadonnees;
    }

    /// <summary>
    /// Conversion des metadonnees d'une mention en <see cref="MetadonneesMentionDocument"/>.
    /// </summary>
    /// <param name="mention">La mention posterieure en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de la mention.</returns>
    public static MetadonneesMentionDocument GetMetadonneesMentionDocument(this EcaaseV1.MentionPosterieureSigneeType mention)
    {
      if (mention == null)
      {
        return null;
      }

      var metadonnees = new MetadonneesMentionDocument
      {
        Titre = mention.DonneesSignees.MentionMetadonnees.Libelle,
        Identifiant = mention.id,
        NatureMention = mention.DonneesSignees.MentionMetadonnees.Nature.ToNatureMention(),
        TexteCorps = mention.DonneesSignees.CorpsMention.Texte,
        Index = mention.DonneesSignees.MentionMetadonnees.Index
      };

      // The same format applies as for V4: the nature description, then the date as dd/MM/yyyy.
      metadonnees.Descriptif = metadonnees.NatureMention.GetDescription() + " établie le " + mention.DonneesSignees.MentionMetadonnees.DateEtablissement.ToString("dd/MM/yyyy");

      return metadonnees;
    }

    /// <summary>
    /// Conversion des metadonnees d'une minute ECAASE en <see cref="MetadonneesActeDocument"/>.
    /// </summary>
    /// <param name="minuteActe">La minute en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de l'acte.</returns>
    public static MetadonneesActeDocument GetMetadonneesActeDocument(this EcaaseV4.ActeType minuteActe)
    {
      return new MetadonneesActeDocument()
      {
        Titre = minuteActe.DonneesSigneesCommunes.MetaDonneesActe.Objet,
        TexteCorps = minuteActe.DonneesSigneesCommunes.CorpsActe.TexteCorps
      };
    }

    /// <summary>
    /// Returns null when the act, its signed data or its annex list is missing. An empty list gives
    /// an empty array. Format is the enum's name as text.
    /// </summary>
    public static DonneesTechniquesAnnexe[] GetDonneesTechniquesAnnexes(this EcaaseV4.ActeType minuteActe)
    {
      var annexesMetadonnees = minuteActe?.DonneesSigneesCommunes?.AnnexesMetaDonnees;
      if (annexesMetadonnees == null)
      {
        return null;
      }

      var annexesTechniques = new List<DonneesTechniquesAnnexe>();
      foreach (var annexe in annexesMetadonnees)
      {
        annexesTechniques.Add(new DonneesTechniquesAnnexe
        {
          Descriptif = annexe.Descriptif,
          Format = annexe.Format.ToString(),
          Id = annexe.id,
          Titre = annexe.Titre
        });
      }

      return annexesTechniques.ToArray();
    }

    public static DonneesTechniquesAnnexe[] GetDonneesTechniquesAnnexes(this EcaaseV1.ActeType minuteActe)
    {
      // ActeMetadonnees has no null-conditional check here, so a missing ActeMetadonnees throws
      // instead of returning null.
      var annexesMetadonnees = minuteActe?.DonneesSigneesCommunes?.ActeMetadonnees.AnnexeMetadonnees;
      if (annexesMetadonnees == null)
      {
        return null;
      }

      var annexesTechniques = new List<DonneesTechniquesAnnexe>();
      foreach (var annexe in annexesMetadonnees)
      {
        annexesTechniques.Add(new DonneesTechniquesAnnexe
        {
          Descriptif = annexe.Descriptif,
          Format = annexe.Format.ToString(),
          Id = annexe.id,
          Titre = annexe.Titre
        });
      }

      return annexesTechniques.ToArray();
    }

    /// <summary>
    /// Conversion des metadonnees d'une minute ECAASE en <see cref="MetadonneesActeDocument"/>.
    /// </summary>
    /// <param name="minuteActe">La minute en question.</param>
    /// <returns>Une instance de <see cref="MetadonneesDocument"/> avec les informations pertinentes de l'acte.</returns>
    public static MetadonneesActeDocument GetMetadonneesActeDocument(this EcaaseV1.ActeType minuteActe)
    {
      // In V1 the body text is nested one level deeper, under Texte.DonneesTexte.
      return new MetadonneesActeDocument()
      {
        Titre = minuteActe.DonneesSigneesCommunes.ActeMetadonnees.Objet,
        TexteCorps = minuteActe.DonneesSigneesCommunes.CorpsActe.Texte.DonneesTexte
      };
    }
  }
}
