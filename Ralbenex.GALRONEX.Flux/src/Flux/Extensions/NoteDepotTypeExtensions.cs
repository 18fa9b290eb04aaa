/*
 * Turns a note deposit, in either the V4 or the V1 schema model, into one flat
 * DonneesTechniquesNote record. The record takes the office, notary reference and index from the
 * deposit's technical block, and the date, chrono number, index and label from the signed note's
 * metadata. The small getters each read one field, and GetDonneesTechniquesNote calls the chrono,
 * index and label getters to fill its fields. The two overloads of each method read differently
 * named fields but map them to the same output.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
  using System;
  using System.Linq;

  using Ralbenex.GALRONEX.Flux.Modele;

  using EcaaseV1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
  using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

  public static class NoteDepotTypeExtensions
  {
    #region Jeux de propriétés pour constituer les référentiels de données techniques

    /// <summary>
    /// No null checks here: a null deposit, technical block, Note, DonneesSignees or
    /// NoteMetadonnees throws NullReferenceException, as do the getters it calls.
    /// </summary>
    public static DonneesTechniquesNote GetDonneesTechniquesNote(this EcaaseV4.NoteDepotType noteDepot)
    {
      // The deposit date is copied only when DateDepotSpecified is true, following the XML
      // serializer's Specified pattern; otherwise the output keeps null instead of whatever
      // DateDepot holds.
      DateTime? dateDepot = null;
      if (noteDepot.DonneesTechniquesNote.DateDepotSpecified)
      {
        dateDepot = noteDepot.DonneesTechniquesNote.DateDepot;
      }

      return new DonneesTechniquesNote()
      {
        CrpcenOffice = noteDepot.DonneesTechniquesNote.CrpcenOffice,
        NotaireRef = noteDepot.DonneesTechniquesNote.NotaireRef,
        IndexDonneesTechniques = noteDepot.DonneesTechniquesNote.Index,
        DateDepot = dateDepot,
        DateEtablissement = noteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement,
        NumeroChronoMicenActe = GetChronoMicen(noteDepot),
        IndexNote = GetIndex(noteDepot),
        LibelleNote = GetLibelleNote(noteDepot)
      };
    }

    public static DonneesTechniquesNote GetDonneesTechniquesNote(this EcaaseV1.NoteDepotType noteDepot)
    {
      // For a V1 note DateDepot is always null. CRPCEN and IdNotaire fill the same fields that the
      // V4 overload fills from CrpcenOffice and NotaireRef.
      return new DonneesTechniquesNote()
      {
        CrpcenOffice = noteDepot.DonneesTechniquesNote.CRPCEN,
        NotaireRef = noteDepot.DonneesTechniquesNote.IdNotaire,
        IndexDonneesTechniques = noteDepot.DonneesTechniquesNote.Index,
        DateDepot = null,
        DateEtablissement = noteDepot.Note.DonneesSignees.NoteMetadonnees.DateEtablissement,
        NumeroChronoMicenActe = GetChronoMicen(noteDepot),
        IndexNote = GetIndex(noteDepot),
        LibelleNote = GetLibelleNote(noteDepot)
      };
    }

    public static string GetChronoMicen(this EcaaseV4.NoteDepotType noteDepot)
    {
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.NoChronoMicenActe;
    }

    public static string GetChronoMicen(this EcaaseV1.NoteDepotType noteDepot)
    {
      // V1 names the field NoChrono, while V4 names it NoChronoMicenActe; both feed
      // NumeroChronoMicenActe.
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.NoChrono;
    }

    public static string GetIndex(this EcaaseV4.NoteDepotType noteDepot)
    {
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.Index;
    }

    public static string GetIndex(this EcaaseV1.NoteDepotType noteDepot)
    {
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.Index;
    }

    public static EcaaseV4.CorpsTypeImageCorps GetImageCorps(this EcaaseV4.NoteDepotType noteDepot)
    {
      // Unlike the other getters, this one uses null-conditional access, so any missing link from
      // the deposit down to CorpsNote gives null instead of an exception.
      return noteDepot?.Note?.DonneesSignees?.CorpsNote?.ImageCorps;
    }

    public static EcaaseV1.DocumentRestitueTypeImageCorps GetImageCorps(this EcaaseV1.NoteDepotType noteDepot)
    {
      return noteDepot?.Note?.DonneesSignees?.CorpsNote?.ImageCorps;
    }

    public static string GetLibelleNote(this EcaaseV4.NoteDepotType noteDepot)
    {
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.Libelle;
    }

    public static string GetLibelleNote(this EcaaseV1.NoteDepotType noteDepot)
    {
      return noteDepot.Note.DonneesSignees.NoteMetadonnees.Libelle;
    }
    #endregion
  }

}
