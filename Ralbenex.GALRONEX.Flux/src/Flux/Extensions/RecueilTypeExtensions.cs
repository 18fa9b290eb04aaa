/*
 * Writes the documents of a signature collection to disk and records each one in a DocumentFlux
 * list. Also stores a witness signature into a V4 collection, and converts collections between the
 * V4 schema model and the application model, one at a time or as arrays. ExtraireDocumentsRecueil
 * extracts the body image and then each witness signature image. Each file is named by a key from
 * Constantes under the given folder and is added with metadata built by
 * MetadonneesDocumentExtensions. SetSignaturePartieTemoin finds or appends the witness entry by
 * id, fills it, and writes the array back onto the collection.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;

  using Ralbenex.GALRONEX.Common;
  using Ralbenex.GALRONEX.Flux.DTO;
  using Ralbenex.GALRONEX.Flux.Modele;
  using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
  using Ralbenex.GALRONEX.Modele.Enumerations;

  using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

  public static class RecueilTypeExtensions
  {
    /// <summary>
    /// The same key serves both as the file name under dossierExtractionDocuments and as the
    /// DocumentFlux key, so a document's key and path always match.
    /// </summary>
    public static void ExtraireDocumentsRecueil(this RecueilType recueil, DocumentsFlux documentsFlux, string dossierExtractionDocuments)
    {
      // Extraction du corps du recueil
      string keyDocumentRecueil = Constantes.KeyImageCorpsRecueil(recueil.id);
      string cheminExtractionCorpsRecueil = Path.Combine(dossierExtractionDocuments, keyDocumentRecueil);
      // The body is mandatory: a null or zero-length image throws before any file is written or
      // any entry is added for this collection.
      if (recueil.CorpsRecueil.ImageCorps == null || recueil.CorpsRecueil.ImageCorps.Length == 0)
      {
        throw new ApplicationException("Le corps du recueil est vide (id " + recueil.id + ")");
      }

      DocumentFlux.Extraire(recueil.CorpsRecueil.ImageCorps, cheminExtractionCorpsRecueil);
      documentsFlux.Add(new DocumentFlux(keyDocumentRecueil, DocumentType.CorpsRecueil, cheminExtractionCorpsRecueil, recueil.GetMetadonneesDocument(), null));

      // Extraction des signatures TEMOIN
      var signatureTemoinTypeArray = recueil.SignaturePartiesTemoins;
      if (signatureTemoinTypeArray != null && signatureTemoinTypeArray.Any())
      {
        foreach (var signature in signatureTemoinTypeArray)
        {
          // Witnesses without an image are skipped, so a collection with three witnesses of which
          // one is unsigned yields three documents: the body plus two signatures.
          if (signature.ImageSignature != null)
          {
            string keyDocumentSignature = Constantes.KeyImageSignaturePartie(recueil.id, signature.id);
            string cheminExtractionSignature = Path.Combine(dossierExtractionDocuments, keyDocumentSignature);
            DocumentFlux.Extraire(signature.ImageSignature.Value, cheminExtractionSignature);

            documentsFlux.Add(new DocumentFlux(keyDocumentSignature, DocumentType.SignaturePartieDansRecueil, cheminExtractionSignature, signature.GetMetadonneesDocument(), null));
          }
        }
      }
    }

    internal static void SetSignaturePartieTemoin(this EcaaseV4.RecueilType recueil, string identifiantSignataire, byte[] signature, CadreSignatureContent cadreSignatureContent)
    {
      // On recherche le type signature
      var signaturesTemoins = recueil.SignaturePartiesTemoins;
      EcaaseV4.SignaturePartieTemoinType signataire = null;
      // Witnesses are matched by exact id. If ids repeat, only the first match is updated.
      if (recueil.SignaturePartiesTemoins != null)
      {
        signataire = signaturesTemoins.FirstOrDefault(s => s.id == identifiantSignataire);
      }

      // An unknown id adds a new witness. Array.Resize allocates a new array, so from here the
      // local variable no longer refers to the collection's own array.
      if (signataire == null)
      {
        signataire = new EcaaseV4.SignaturePartieTemoinType() { id = identifiantSignataire };
        if (signaturesTemoins == null)
        {
          signaturesTemoins = new[] { signataire };
        }
        else
        {
          // Growing by one and writing the last slot appends the new witness. For example, two
          // existing witnesses become a three-element array with the new one at index 2.
          Array.Resize(ref signaturesTemoins, signaturesTemoins.Count() + 1);
          signaturesTemoins[signaturesTemoins.Count() - 1] = signataire;
        }
      }

      signataire.DateRecueil = cadreSignatureContent.DateSignature.Value;
      // Setting the Specified flag makes DateRecueil count as present when serialized; without it
      // the date would be left out.
      signataire.DateRecueilSpecified = true;
      signataire.ImageSignature = new EcaaseV4.SignaturePartieTemoinTypeImageSignature { Value = signature };
      string lieu = cadreSignatureContent.LieuSignature;
      // The place is cut to its first 32 characters, so a 40-character place keeps characters 0 to
      // 31. LieuSignature must not be null, or Length throws.
      if (lieu.Length > 32)
      {
        lieu = lieu.Substring(0, 32);
      }

      signataire.LieuRecueil = lieu;

      // The array must be written back, because after an append the local variable holds a new
      // array that the collection does not yet reference. When an existing witness was updated, it
      // is the same array and this assignment has no effect.
      recueil.SignaturePartiesTemoins = signaturesTemoins;
    }

    #region Conversions depuis DOM.Model v4

    /// <summary>
    /// Returns null for a null input. Otherwise child objects are converted one by one through
    /// their own ToRalbenexType overloads, and scalar fields are copied.
    /// </summary>
    public static RecueilType ToRalbenexType(this EcaaseV4.RecueilType recueil)
    {
      if (recueil == null)
      {
        return null;
      }

      return new RecueilType()
      {
        CorpsRecueil = recueil.CorpsRecueil.ToRalbenexType(),
        CrpcenOffice = recueil.CrpcenOffice,
        EtablissementOffice = recueil.EtablissementOffice.ToRalbenexType(),
        id = recueil.id,
        NotaireOfficeRef = recueil.NotaireOfficeRef,
        NotaireType = recueil.NotaireType.ToRalbenexType(),
        PartiesTemoins = recueil.PartiesTemoins.ToRalbenexType(),
        SignaturePartiesTemoins = recueil.SignaturePartiesTemoins.ToRalbenexType(),
        Signature = recueil.Signature.ToRalbenexType()
      };
    }

    #endregion

    #region Conversions vers DOM.Model v4

    /// <summary>
    /// Mirror of ToRalbenexType in the other direction. Returns null for a null input.
    /// </summary>
    public static EcaaseV4.RecueilType ToEcaaseV4(this RecueilType recueil)
    {
      if (recueil == null)
      {
        return null;
      }

      return new EcaaseV4.RecueilType()
      {
        CorpsRecueil = recueil.CorpsRecueil.ToEcaaseV4(),
        CrpcenOffice = recueil.CrpcenOffice,
        EtablissementOffice = recueil.EtablissementOffice.ToEcaaseV4(),
        id = recueil.id,
        NotaireOfficeRef = recueil.NotaireOfficeRef,
        NotaireType = recueil.NotaireType.ToEcaaseV4(),
        PartiesTemoins = recueil.PartiesTemoins.ToEcaaseV4(),
        SignaturePartiesTemoins = recueil.SignaturePartiesTemoins.ToEcaaseV4(),
        Signature = recueil.Signature.ToEcaaseV4()
      };
    }

    #endregion

    #region Jeux de propriétés (tableau)

    #region Extensions from DOM.Model v4 to CommonModel types

    /// <summary>
    /// A null array gives null and an empty array gives an empty array. Null elements are dropped
    /// because their conversion returns null, so [a, null, b] yields two items.
    /// </summary>
    public static RecueilType[] ToRalbenexType(this EcaaseV4.RecueilType[] recueils)
    {
      if (recueils == null)
      {
        return null;
      }

      var listeRecueilsEcaaseV4 = recueils.ToList();
      var listeRecueilsRalbenex = new List<RecueilType>();

      if (listeRecueilsEcaaseV4.Any())
      {
        foreach (var recueil in listeRecueilsEcaaseV4)
        {
          var recueilRalbenex = recueil.ToRalbenexType();
          if (recueilRalbenex != null)
          {
            listeRecueilsRalbenex.Add(recueilRalbenex);
          }
        }
      }

      return listeRecueilsRalbenex.ToArray();
    }

    #endregion

    #region Extensions from CommonModel types to DOM.Model v4 

    /// <summary>
    /// In this direction null elements are kept: ToEcaaseV4 returns null for them and the result is
    /// still added, so [a, null, b] yields three items with null in the middle.
    /// </summary>
    public static EcaaseV4.RecueilType[] ToEcaaseV4(this RecueilType[] recueils)
    {
      if (recueils == null)
      {
        return null;
      }

      var listeRecueilsRalbenex = recueils.ToList();
      var listeRecueilsEcaaseV4 = new List<EcaaseV4.RecueilType>();

      if (listeRecueilsRalbenex.Any())
      {
        foreach (var recueil in listeRecueilsRalbenex)
        {
          listeRecueilsEcaaseV4.Add(recueil.ToEcaaseV4());
        }
      }

      return listeRecueilsEcaaseV4.ToArray();
    }

    #endregion

    #endregion
  }
}
