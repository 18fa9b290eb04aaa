/*
 * Wraps any document container (acte, DocaAct, local archive document, GedOnline document, mail
 * piece or Micen document) as a Piece that forwards the container members to the wrapped object
 * and adds an origin (PieceSource) and a role (PieceType). The static helpers load archive
 * documents for a dossier, acte, bien or client from GedOnline or from the local QuavodexGedX
 * archive, but never from both. GetUniqueId writes "BaseType.Number" and GetPieceFromUniqueId
 * reads that text back through Get, which reloads the source record. DateModification and IdSRC
 * read and write data kept in companion records chosen by WinnotDocBaseType.
 */
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Ged;
using ZalsaRen.WinNotaires.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Documents.Primitives;
using Ralbenex.WinNotaires.AAE.PiecesController;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Mail.Data;
using ZalsaRen.Common.Adresse;
using Ralbenex.Common.LogWinnot;
using Ralbenex.WinNotaires.Data.Constantes;
using Ralbenex.GED.Metier;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.Data.Util;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    [DebuggerDisplay("Nom: {DocumentDisplayName}, PieceType: {PieceType}, DocumentType: {DocumentType}")]
    public class Piece : IWinnotDocumentContainer
    {
        /// <summary>
        /// Where the piece was found and how it is used; the constructor sets both from its
        /// arguments.
        /// </summary>
        public EnumPieceSource PieceSource;
        public EnumPieceType PieceType;
        /// <summary>
        /// The wrapped document that every IWinnotDocumentContainer member of Piece forwards to;
        /// the type tests in WinnotDocBaseType and WinnotDocNum are made on this object.
        /// </summary>
        public IWinnotDocumentContainer OriginalWinnotDocumentContainer;

        public Piece(IWinnotDocumentContainer winnotDocumentContainer, EnumPieceType pieceType, EnumPieceSource pieceSource, string informations = null)
        {
            this.OriginalWinnotDocumentContainer = winnotDocumentContainer;
            this.PieceType = pieceType;
            this.PieceSource = pieceSource;
            this.Informations = informations;
        }

        /// <summary>
        /// The four helpers below differ only in the GedOnline index type and the QuavodexGedX
        /// folder factory they pass to GetGedDocuments.
        /// </summary>
        public static IEnumerable<IWinnotDocumentContainer> GetGedDocumentsFromDossier(decimal numDos)
        {
            return GetGedDocuments(numDos, GedOnlineTypeIndex.Dossier, GedOnlineDocumentWrapper.GetDocuments, GedFolder.FromDossier);
        }

        public static IEnumerable<IWinnotDocumentContainer> GetGedDocumentsFromActe(decimal numActe)
        {
            return GetGedDocuments(numActe, GedOnlineTypeIndex.Acte, GedOnlineDocumentWrapper.GetDocuments, GedFolder.FromActe);
        }

        public static IEnumerable<IWinnotDocumentContainer> GetGedDocumentsFromBien(decimal numBien)
        {
            return GetGedDocuments(numBien, GedOnlineTypeIndex.Bien, GedOnlineDocumentWrapper.GetDocuments, GedFolder.FromBien);
        }

        public static IEnumerable<IWinnotDocumentContainer> GetGedDocumentsFromClient(decimal numClient)
        {
            return GetGedDocuments(numClient,
                   GedOnlineTypeIndex.Client,
                   GedOnlineDocumentWrapper.GetDocuments,
                   GedFolder.FromClient);
        }

        /// <summary>
        /// The two sources are passed in as delegates so each caller picks the index type and
        /// folder factory. The result is null when GedOnline cannot connect, when either source
        /// throws (the error is only logged), or when the QuavodexGedX folder or its Documents is
        /// null, so callers must test for null as well as for an empty sequence.
        /// </summary>
        public static IEnumerable<IWinnotDocumentContainer> GetGedDocuments(decimal num,
                                                                                   GedOnlineTypeIndex indexType,
                                                                                   Func<GedOnlineTypeIndex, string, IEnumerable<GedOnlineDocumentWrapper>> getFromGedOnline,
                                                                                   Func<decimal, GedFolder> getFromQuavodexGedx)
        {
            IEnumerable<IWinnotDocumentContainer> result = null;
            // GedOnline and QuavodexGedX are exclusive: when GedOnline is configured, the local
            // archive is never queried, even after a GedOnline failure.
            if (ParametresIni.HasGedOnline)
            {
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("DossierExtension.GetGedDocuments : Tentative de connexion à GedOnline");
                try
                {
                    if (GedOnlineDocumentWrapper.InitGedConnection())
                    {
                        // GedOnline takes the record number as text, while QuavodexGedX takes the
                        // decimal itself.
                        result = getFromGedOnline.Invoke(indexType, num.ToString()).Cast<IWinnotDocumentContainer>();
                        // Count() walks the sequence once here only to log how many documents came
                        // back.
                        Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("DossierExtension.GetGedDocuments : Connexion à GedOnline réussie - " + result.Count() + " document(s) téléchargé(s)");
                    }
                    else              
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("DossierExtension.GetGedDocuments : Echec de connexion à GedOnline");
                }
                catch (Exception e)
                {
                    Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("DossierExtension.GetGedDocuments : Erreur lors de la connexion à GedOnline - ex.Message : " + e.Message);
                    if (e.InnerException != null)
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("DossierExtension.GetGedDocuments : Erreur lors de la connexion à GedOnline - InnerException.Message : " + e.InnerException.Message);
                }
            }
            else
            {
                try
                {
                    result = getFromQuavodexGedx.Invoke(num)?.Documents?.Cast<IWinnotDocumentContainer>();
                }
                catch (Exception e)
                {
                    Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("DossierExtension.GetGedDocuments : Erreur lors de la connexion à quavodexGedx - ex.Message : " + e.Message);
                    if (e.InnerException != null)
                        Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("DossierExtension.GetGedDocuments : Erreur lors de la connexion à quavodexGedx - InnerException.Message : " + e.InnerException.Message);
                }
            }

            return result;
        }


        /// <summary>
        /// Builds text such as "Acte.123" that GetPieceFromUniqueId reads back, so the enum name
        /// must stay parseable by Enum.TryParse.
        /// </summary>
        public string GetUniqueId()
        {
            return $"{WinnotDocBaseType}.{WinnotDocNum}";
        }

        /// <summary>
        /// Reads the enum name before the first dot and the number after the last dot; for example
        /// "DocaAct.45" loads DocaAct 45. It returns null when the text is empty, the name is not
        /// an EnumWinnotDocBaseType member, or the number is zero.
        /// </summary>
        public static Piece GetPieceFromUniqueId(string idDocLra)
        {
            if (string.IsNullOrEmpty(idDocLra))
                return null;

            var winnotDocBaseType = idDocLra.Split('.').First();

            EnumWinnotDocBaseType winnotDocBaseTypeEnum;

            if (!Enum.TryParse(winnotDocBaseType, out winnotDocBaseTypeEnum))
                return null;

            var numPiece = idDocLra.Split('.').Last();

            var numPieceValue = Convert.ToDecimal(numPiece);
            if (numPieceValue == decimal.Zero)
                return null;

            return Get(numPieceValue, winnotDocBaseTypeEnum);
        }

        /// <summary>
        /// Reloads the record from its store and wraps it, with source Ged for archive documents
        /// and ActiviteDossier for the other types. It returns null when the record is not found or
        /// the type has no case.
        /// </summary>
        public static Piece Get(decimal numPiece, EnumWinnotDocBaseType winnotDocBaseType)
        {
            IWinnotDocumentContainer documentContainer = null;
            switch (winnotDocBaseType)
            {
                case EnumWinnotDocBaseType.Acte:
                    documentContainer = Acte.GetActe(numPiece);
                    if (documentContainer != null)
                        return documentContainer.ToPiece(EnumPieceSource.ActiviteDossier);
                    break;
                case EnumWinnotDocBaseType.DocaAct:
                    var docActInstance = DocaAct.GetDocaAct(numPiece);
                    if (docActInstance == null)
                        return null;
                    return docActInstance.ToPiece(EnumPieceSource.ActiviteDossier);
                case EnumWinnotDocBaseType.QuavodexGedX:
                    // An QuavodexGedX number is first looked up as an archive id linked to a
                    // DocaAct; only when no such link exists is it read as a standalone
                    // GedDocument.
                    var docged = Docged.GetDocgedFromGedId(numPiece);
                    if (docged != null)
                    {
                        var docActInstance2 = DocaAct.GetDocaAct(docged.Num);
                        if (docActInstance2 == null)
                            return null;

                        // A DocaAct can give several pieces, so the one whose number equals the
                        // requested archive id is kept.
                        return docActInstance2.ToPieces()?.FirstOrDefault(p => p.WinnotDocNum == numPiece);
                    }
                    documentContainer = GedDocument.GetGedDocument(numPiece);
                    if (documentContainer != null)
                        return documentContainer.ToPiece(EnumPieceSource.Ged);
                    break;
                case EnumWinnotDocBaseType.GedOnline:
                    // GedOnline ids are longs, so any fractional part of the decimal is dropped.
                    documentContainer = GedOnlineDocumentWrapper.GetDocument((long)numPiece);
                    if (documentContainer != null)
                        return documentContainer.ToPiece(EnumPieceSource.Ged);
                    break;
                case EnumWinnotDocBaseType.MailPiece:
                    documentContainer = MessagePiece.GetMessagePiece(numPiece);
                    if (documentContainer != null)
                        return documentContainer.ToPiece(EnumPieceSource.ActiviteDossier);
                    break;
                case EnumWinnotDocBaseType.DocumentMicen:
                    documentContainer = AaseDocsFactory.GetPiece(numPiece);
                    if (documentContainer != null)
                        return documentContainer.ToPiece(EnumPieceSource.ActiviteDossier);
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Extrait le document dans un fichier temporaire.
        /// L'appeleur a la responsabilité de supprimer le fichier temporaire quand il n'en a plus besoin.
        /// </summary>
        public string ExtractAndRenameDocument(bool useDisplayName = false)
        {
            var result = string.Empty;
            // An extraction error is swallowed and ends the same way as an empty path: the method
            // returns null.
            try
            {
                result = ExtractDocument();
            }
            catch (Exception)
            {
            }
            if (result.IsNullOrEmptyOrZero())
                return null;

            var ext = DocExtension;

            // Dots are removed on both sides and case is ignored, so "PDF" and ".pdf" count as the
            // same extension.
            if (ext.Replace(".", "").ToLower() != Path.GetExtension(result).Replace(".", "").ToLower())
            {
                var newPath = Path.Combine(Path.GetDirectoryName(result), Path.GetFileName(result).Replace(".", "") + "." + ext);

                if (useDisplayName)
                    newPath = newPath.Replace(Path.GetFileNameWithoutExtension(newPath), DocumentDisplayName.ToValidFileName());

				// Overwrite is on, so an existing file of the same name is replaced.
				File.Copy(result, newPath, true);

                result = newPath;
            }
            return result;
        }

        #region Propriétées de dataplus utilisés dans l'IHM de la GED

        /// <summary>
        /// The type tests run in order, and any container that matches none of them is treated as a
        /// DocaAct. This value chooses the branch in Get, DateModification and IdSRC.
        /// </summary>
        public EnumWinnotDocBaseType WinnotDocBaseType => this.OriginalWinnotDocumentContainer is Acte ?
                                                              EnumWinnotDocBaseType.Acte
                                                              : this.OriginalWinnotDocumentContainer is GedDocument ?
                                                                     EnumWinnotDocBaseType.QuavodexGedX
                                                                     : this.OriginalWinnotDocumentContainer is GedOnlineDocumentWrapper ?
                                                                            EnumWinnotDocBaseType.GedOnline
                                                                            : this.OriginalWinnotDocumentContainer is MessagePiece ?
                                                                            EnumWinnotDocBaseType.MailPiece
                                                                            : this.OriginalWinnotDocumentContainer is MicenPiece ? 
                                                                            EnumWinnotDocBaseType.DocumentMicen
                                                                      : EnumWinnotDocBaseType.DocaAct;
        

        /// <summary>
        /// This chain also tests ISimpleTeleactable, which WinnotDocBaseType does not, so such a
        /// container takes its number from NumeroDocument whatever its base type. The result is the
        /// number that Get, GetUniqueId and the companion lookups use.
        /// </summary>
        public decimal? WinnotDocNum => this.OriginalWinnotDocumentContainer is Acte ? (this.OriginalWinnotDocumentContainer as Acte).Num
                                                                      : this.OriginalWinnotDocumentContainer is GedDocument ? (this.OriginalWinnotDocumentContainer as GedDocument).Id
                                                                            : this.OriginalWinnotDocumentContainer is GedOnlineDocumentWrapper ? ((this.OriginalWinnotDocumentContainer as GedOnlineDocumentWrapper).ID)
                                                                                   : this.OriginalWinnotDocumentContainer is ISimpleTeleactable ? (this.OriginalWinnotDocumentContainer as ISimpleTeleactable).NumeroDocument
                                                                                         : this.OriginalWinnotDocumentContainer is MessagePiece ? (this.OriginalWinnotDocumentContainer as MessagePiece).Numero
                                                                                         : this.OriginalWinnotDocumentContainer is MicenPiece ? (this.OriginalWinnotDocumentContainer as MicenPiece).Numero
                                                                  : (this.OriginalWinnotDocumentContainer as DocaAct).Num;

        /// <summary>
        /// Actes and DocaActs read the date from their companion record, reloaded by number on each
        /// get. Archive and mail documents read it from the wrapped object. DocumentMicen pieces
        /// always get null.
        /// </summary>
        public DateTime? DateModification
        {
            get
            {
                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.Acte)
                {
                    return Actes2.GetActes2(this.WinnotDocNum.Value)?.DateDerniereMaj;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.DocaAct)
                {
                    return DocaAct2.GetDocaact2(this.WinnotDocNum.Value)?.DateDerniereMaj;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.QuavodexGedX)
                {
                    return (this.OriginalWinnotDocumentContainer as GedDocument).DateModification;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.GedOnline)
                {
                    return (this.OriginalWinnotDocumentContainer as GedOnlineDocumentWrapper).DateModification;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.MailPiece)
                {
                    return (this.OriginalWinnotDocumentContainer as MessagePiece).DateModification;
                }

                return null;
            }
            // A null value, or a companion record that cannot be found, leaves the data unchanged.
            set
            {
                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.Acte)
                {
                    var actes2 = Actes2.GetActes2(this.WinnotDocNum.Value);
                    if (actes2 == null || !value.HasValue)
                        return;

                    actes2.DateDerniereMaj = value.Value;
                    actes2.Save();
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.DocaAct)
                {
                    var docaAct2 = DocaAct2.GetDocaact2(this.WinnotDocNum.Value);
                    if (docaAct2 == null || !value.HasValue)
                        return;

                    docaAct2.DateDerniereMaj = value.Value;
                    docaAct2.Save();
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.QuavodexGedX)
                {
                    var gedDoc = this.OriginalWinnotDocumentContainer as GedDocument;
                    if (gedDoc == null || !value.HasValue)
                        return;

                    gedDoc.DateModification = value.Value;
                    gedDoc.Save();
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.GedOnline)
                {
                    var gedOnlineWrapper = this.OriginalWinnotDocumentContainer as GedOnlineDocumentWrapper;
                    if (gedOnlineWrapper == null || !value.HasValue)
                        return;

                    // GedOnline only gets the new value on the wrapper in memory; no Save is
                    // called here.
                    gedOnlineWrapper.DateModification = value.Value;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.MailPiece)
                {
                    // The mail piece is reloaded by number and saved, so the wrapped MessagePiece
                    // object keeps its old date.
                    var mailPiece = MessagePiece.GetMessagePiece(this.WinnotDocNum.Value);
                    if (mailPiece == null || !value.HasValue)
                        return;

                    mailPiece.DateModification = value.Value;
                    mailPiece.Save();
                }
            }
        }
        
        /// <summary>
        /// A piece of type Acte is always "doc". A DocaAct gives its stored extension, and other
        /// containers give their file name extension without the dot. An empty value or any
        /// exception falls back to "doc".
        /// </summary>
        public string DocExtension
        {
            get
            {
                try
                {
                    if (this.PieceType == EnumPieceType.Acte)
                        return "doc";

                    if (this.OriginalWinnotDocumentContainer is DocaAct)
                    {
                        if (!(this.OriginalWinnotDocumentContainer as DocaAct).DocumentExtension.IsNullOrEmptyOrZero())
                            return (this.OriginalWinnotDocumentContainer as DocaAct).DocumentExtension;
                    }
                    else
                    {
                        if (!Path.GetExtension(this.DocumentFilename).IsNullOrEmptyOrZero())
                            return Path.GetExtension(this.DocumentFilename).Replace(".", "");
                    }
                }
                catch
                {

                }
                return "doc";
            }
        }

        public string Informations { get; set; }
        #endregion



        /// <summary>
        /// The remaining members forward straight to the wrapped container.
        /// </summary>
        public DateTime DateCreation => this.OriginalWinnotDocumentContainer == null ? DateTime.Parse("") : this.OriginalWinnotDocumentContainer.DateCreation;

        public string DocumentCategory => this.OriginalWinnotDocumentContainer.DocumentCategory;

        public string DocumentDisplayName => this.OriginalWinnotDocumentContainer.DocumentDisplayName;

        public string DocumentFilename => this.OriginalWinnotDocumentContainer.DocumentFilename;

        public WinnotDocumentType DocumentType => this.OriginalWinnotDocumentContainer.DocumentType;

        public int ImageIndex => this.OriginalWinnotDocumentContainer.ImageIndex;

        public string LibelleEtat => this.OriginalWinnotDocumentContainer.LibelleEtat;




        public string ExtractDocument()
        {
            return this.OriginalWinnotDocumentContainer.ExtractDocument();
        }

        public bool SaveDocument(string filename)
        {
            return this.OriginalWinnotDocumentContainer.SaveDocument(filename);
        }

        /// <summary>
        /// The source id is kept per base type: in Actes2 or DocaAct2 for actes and DocaActs, in
        /// GedSrc keyed by id and a GedOnline flag for archive documents, and on the mail piece
        /// itself. DocumentMicen pieces have none and get null.
        /// </summary>
        public string IdSRC
        {
            get
            {
                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.Acte)
                {
                    return Actes2.GetActes2(this.WinnotDocNum.Value)?.IdSrc;
                }
                else if(this.WinnotDocBaseType == EnumWinnotDocBaseType.DocaAct)
                {
                    return DocaAct2.GetDocaact2(this.WinnotDocNum.Value)?.IdSrc;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.QuavodexGedX)
                {
                    return GedSrc.GetGedSrc(isGedOnline: false, (long)this.WinnotDocNum.Value)?.IdSrc;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.GedOnline)
                {
                    return GedSrc.GetGedSrc(isGedOnline: true, (long)this.WinnotDocNum.Value)?.IdSrc;
                }
                else if (this.WinnotDocBaseType == EnumWinnotDocBaseType.MailPiece)
                {
                    return MessagePiece.GetMessagePiece(this.WinnotDocNum.Value)?.IdSrc;
                }

                return null;
            }
            // Each branch saves only when the value actually changes. The ifs are not chained, but
            // only one can match because they all test the same WinnotDocBaseType.
            set
            {
                // For actes, a missing Actes2 record is not created, so the value is dropped.
                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.Acte)
                {
                    var actes2 = Actes2.GetActes2(this.WinnotDocNum.Value);
                    if (actes2 != null)
                    {
                        if (actes2.IdSrc != value)
                        {
                            actes2.IdSrc = value;
                            actes2.Save();
                        }
                    }
                }
                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.DocaAct)
                {
                    var docaact2 = DocaAct2.GetDocaact2(this.WinnotDocNum.Value);
                    // Unlike actes, a missing DocaAct2 is built from its DocaAct so the id can be
                    // stored.
                    if (docaact2 == null)
                    {
                        var docaAct = DocaAct.GetDocaAct(this.WinnotDocNum.Value);
                        if (docaAct != null)
                            docaact2 = new DocaAct2(docaAct);
                    }

                    if (docaact2 != null && docaact2.IdSrc != value)
                    {
                        docaact2.IdSrc = value;
                        docaact2.Save();
                    }
                }

                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.QuavodexGedX || this.WinnotDocBaseType == EnumWinnotDocBaseType.GedOnline)
                {
                    var isGedOnline = this.WinnotDocBaseType == EnumWinnotDocBaseType.GedOnline;

                    var gedSrc = GedSrc.GetGedSrc(isGedOnline: isGedOnline, (long)this.WinnotDocNum.Value);
                    if (gedSrc == null)
                    {
                        // The GedSrc row is created on first write; IdGed goes through long, so a
                        // number such as 12.0 is stored as 12.
                        gedSrc = new GedSrc()
                        {
                            IsGedOnline = isGedOnline,
                            IdGed = (decimal)(long)this.WinnotDocNum.Value
                        };
                    }
                    if (gedSrc != null && gedSrc.IdSrc != value)
                    {
                        gedSrc.IdSrc = value;
                        gedSrc.Save();
                    }
                }

                if (this.WinnotDocBaseType == EnumWinnotDocBaseType.MailPiece)
                {
                    var mailPiece = MessagePiece.GetMessagePiece(this.WinnotDocNum.Value);
                    if (mailPiece != null && mailPiece.IdSrc != value)
                    {
                        mailPiece.IdSrc = value;
                        mailPiece.Save();
                    }
                }
            }
        }
    }
}
