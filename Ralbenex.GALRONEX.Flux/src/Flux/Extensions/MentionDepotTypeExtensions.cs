/*
 * Builds flux-model values from a mention deposit, with one overload for the EcaaseV4 schema type
 * and one for the EcaaseV1 type, each returning the same result type so callers need not care
 * which schema they hold. Every method reads the signed mention under MentionPosterieure. The
 * technical-data builders also read the deposit's DonneesTechniquesMention block. The methods
 * share no state and need no call order.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
  using System;
  using Ralbenex.GALRONEX.Flux.Modele;
  using Ralbenex.GALRONEX.Services.DOM.Extensions;
  using EcaaseV1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
  using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

  /// <summary>
  /// The mention deposit counterpart of NoteDepotTypeExtensions: technical data, chrono, identifier and
  /// body of the mention, for both schema versions.
  /// </summary>
  public static class MentionDepotTypeExtensions
  {
    /// <summary>
    /// Merges the V4 technical block with the signed metadata; neither DonneesTechniquesMention nor
    /// the MentionPosterieure.DonneesSignees path is null-checked, so a deposit lacking either
    /// throws NullReferenceException.
    /// </summary>
    public static DonneesTechniquesMention GetDonneesTechniquesMention(this EcaaseV4.MentionDepotType mentionDepot)
    {
      DateTime? dateDepot = null;
      // XmlSerializer's Specified pattern: without the flag, DateDepot only holds the DateTime
      // default, so the result keeps null rather than that default.
      if (mentionDepot.DonneesTechniquesMention.DateDepotSpecified)
      {
        dateDepot = mentionDepot.DonneesTechniquesMention.DateDepot;
      }

      var metadonnees = mentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees;
      return new DonneesTechniquesMention()
      {
        CrpcenOffice = mentionDepot.DonneesTechniquesMention.CrpcenOffice,
        NotaireRef = mentionDepot.DonneesTechniquesMention.NotaireRef,
        IndexDonneesTechniques = mentionDepot.DonneesTechniquesMention.Index,
        DateDepot = dateDepot,
        DateEtablissement = metadonnees.DateEtablissement,
        NumeroChronoMicenActe = metadonnees.NoChronoMicenActe,
        IndexMention = metadonnees.Index,
        LibelleMention = metadonnees.Libelle,
        Nature = metadonnees.Nature.ToNatureMention()
      };
    }

    /// <summary>
    /// V1 names the office CRPCEN, the notary IdNotaire and the metadata chrono NoChrono; no
    /// deposit date is read, so DateDepot is null for every V1 mention.
    /// </summary>
    public static DonneesTechniquesMention GetDonneesTechniquesMention(this EcaaseV1.MentionDepotType mentionDepot)
    {
      var metadonnees = mentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees;
      return new DonneesTechniquesMention()
      {
        CrpcenOffice = mentionDepot.DonneesTechniquesMention.CRPCEN,
        NotaireRef = mentionDepot.DonneesTechniquesMention.IdNotaire,
        IndexDonneesTechniques = mentionDepot.DonneesTechniquesMention.Index,
        DateDepot = null,
        DateEtablissement = metadonnees.DateEtablissement,
        NumeroChronoMicenActe = metadonnees.NoChrono,
        IndexMention = metadonnees.Index,
        LibelleMention = metadonnees.Libelle,
        Nature = metadonnees.Nature.ToNatureMention()
      };
    }

    /// <summary>
    /// The same value the V4 technical data stores as NumeroChronoMicenActe; a missing link on the
    /// path throws.
    /// </summary>
    public static string GetChronoMicen(this EcaaseV4.MentionDepotType mentionDepot)
    {
      return mentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.NoChronoMicenActe;
    }

    /// <summary>
    /// V1 counterpart, read from NoChrono.
    /// </summary>
    public static string GetChronoMicen(this EcaaseV1.MentionDepotType mentionDepot)
    {
      return mentionDepot.MentionPosterieure.DonneesSignees.MentionMetadonnees.NoChrono;
    }

    /// <summary>
    /// The id of the signed mention, which names its flux file and its documents.
    /// </summary>
    public static string GetIdentifiantMention(this EcaaseV4.MentionDepotType mentionDepot)
    {
      return mentionDepot.MentionPosterieure.id;
    }

    public static string GetIdentifiantMention(this EcaaseV1.MentionDepotType mentionDepot)
    {
      return mentionDepot.MentionPosterieure.id;
    }

    /// <summary>
    /// Unlike the other methods, every link is null-conditional, so a null deposit, mention, signed
    /// data or body yields null instead of throwing.
    /// </summary>
    public static EcaaseV4.CorpsTypeImageCorps GetImageCorps(this EcaaseV4.MentionDepotType mentionDepot)
    {
      return mentionDepot?.MentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps;
    }

    public static EcaaseV1.DocumentRestitueTypeImageCorps GetImageCorps(this EcaaseV1.MentionDepotType mentionDepot)
    {
      return mentionDepot?.MentionPosterieure?.DonneesSignees?.CorpsMention?.ImageCorps;
    }
  }
}
