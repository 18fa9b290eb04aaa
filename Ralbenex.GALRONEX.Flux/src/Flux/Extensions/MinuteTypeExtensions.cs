/*
 * Turns a minute of either schema version into one DonneesTechniquesMinute by merging its
 * technical block with the deed metadata under Acte.DonneesSigneesCommunes. The technical block is
 * required, while a missing deed or metadata only leaves the metadata-derived fields at fallbacks.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
  using System;
  using Ralbenex.GALRONEX.Flux.Modele;
  using Ralbenex.GALRONEX.Modele.Enumerations;
  using Ralbenex.GALRONEX.Services.DOM.Extensions;
  using EcaaseV1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
  using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

  /// <summary>
  /// The technical data of a minute, gathered from its technical block and the metadata of its deed.
  /// </summary>
  public static class MinuteTypeExtensions
  {
    /// <summary>
    /// A null DonneesTechniquesActe throws NullReferenceException; a missing MetaDonneesActe gives
    /// DateEtablissement default(DateTime), a null chrono office and object, and Nature Autre.
    /// </summary>
    public static DonneesTechniquesMinute GetDonneesTechniquesMinute(this EcaaseV4.MinuteType minute)
    {
      var donneesTechniques = minute.DonneesTechniquesActe;
      var metadonnees = minute.Acte?.DonneesSigneesCommunes?.MetaDonneesActe;
      DateTime? dateDepot = null;
      // Without the Specified flag, DateDepot holds only the DateTime default, so it is left null.
      if (donneesTechniques.DateDepotSpecified)
      {
        dateDepot = donneesTechniques.DateDepot;
      }

      return new DonneesTechniquesMinute()
      {
        CrpcenOffice = donneesTechniques.CrpcenOffice,
        NotaireRef = donneesTechniques.NotaireRef,
        ClercRef = donneesTechniques.ClercRef,
        RoleNotaire = donneesTechniques.NotaireType.ToRoleNotaire(),
        NumeroChronoMicen = donneesTechniques.ChronoMicenActe,
        DateDepot = dateDepot,
        DateEtablissement = metadonnees?.DateEtablissement ?? default(DateTime),
        NumeroChronoOffice = metadonnees?.NumeroChronoOffice,
        Nature = metadonnees?.Nature.ToNatureActe() ?? NatureActe.Autre,
        Objet = metadonnees?.Objet,
        DigestControl = minute.digestControl,
        DigestClercControl = minute.digestClercControl
      };
    }

    /// <summary>
    /// A V1 minute has a single notary, the instrumentary one.
    /// </summary>
    public static DonneesTechniquesMinute GetDonneesTechniquesMinute(this EcaaseV1.MinuteType minute)
    {
      // V1 reads CRPCEN, IdNotaire and NoChrono, and fills DateDepot from DateEnregistrement;
      // ClercRef and DigestClercControl are never set, so they keep their defaults.
      var donneesTechniques = minute.DonneesTechniquesActe;
      var metadonnees = minute.Acte?.DonneesSigneesCommunes?.ActeMetadonnees;
      DateTime? dateDepot = null;
      // Same Specified rule as V4: an unflagged registration date leaves DateDepot null.
      if (donneesTechniques.DateEnregistrementSpecified)
      {
        dateDepot = donneesTechniques.DateEnregistrement;
      }

      return new DonneesTechniquesMinute()
      {
        CrpcenOffice = donneesTechniques.CRPCEN,
        NotaireRef = donneesTechniques.IdNotaire,
        RoleNotaire = RoleNotaire.NotaireInstrumentaire,
        NumeroChronoMicen = donneesTechniques.NoChrono,
        DateDepot = dateDepot,
        DateEtablissement = metadonnees?.DateEtablissement ?? default(DateTime),
        NumeroChronoOffice = metadonnees?.NoChronoOffice,
        Nature = metadonnees?.Nature.ToNatureActe() ?? NatureActe.Autre,
        Objet = metadonnees?.Objet,
        DigestControl = minute.DigestControl
      };
    }
  }
}
