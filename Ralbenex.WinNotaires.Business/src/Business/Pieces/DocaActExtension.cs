/*
 * Converts the acts of a file's activity into pieces. The collection is narrowed by excluded
 * document codes and wanted piece types, then handled in two passes. Ordinary documents are
 * expanded into the pieces stored behind them: the 2048 form of a capital-gains record, or every
 * GED document linked to the act's number. Non-document entries and Micen acts with no tele-act
 * record each become one piece for the act itself. GetPieceType sets each piece's type from the
 * document code and, for civil-status requests, from the request's kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Ralbenex.WinNotaires.Data.WinnotTools;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using ZalsaRen.WinNotaires.Common.Tables.Idem;
using ZalsaRen.WinNotaires.Common.Tables;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class DocaActExtension
    {
        /// <summary>
        /// Results are produced lazily, so the lookups below run only as the caller enumerates; a
        /// null or empty exclusion or type list means no filtering on that criterion.
        /// </summary>
        public static IEnumerable<Piece> ToPieces(this DocaActCollection docaActCollection, List<EnumPieceType> pieceTypes, List<CodeDocument> docaActsAExclure)
        {
            List<DocaAct> docaActs;
            if (docaActsAExclure != null && docaActsAExclure.Any())
            {
                docaActs = docaActCollection.Where(wDA => !docaActsAExclure.Contains(wDA.CodeDocument)).ToList();
            }
            else
            {
                docaActs = docaActCollection.ToList();
            }

            if (pieceTypes != null && pieceTypes.Any())
            {
                docaActs = docaActs.Where(wDA => pieceTypes.Contains(wDA.GetPieceType())).ToList();
            }

            ///Microfilms et Actes qui ne sont pas TAC ou en attente d'envoi ou rejetés (on ne peut pas les joindre physiquement)
            foreach (DocaAct wDA in docaActs.Where(wDA => wDA.DocumentType == WinnotDocumentType.Document && wDA.CanBeConvertedToPiece()))
            {
                // First pass: documents that pass CanBeConvertedToPiece, which leaves out drafts,
                // refused requisitions and Micen acts that have a tele-act record; each may give
                // several pieces or none.
                List<Piece> pieces = wDA.ToPieces();
                if (pieces != null)
                {
                    foreach (Piece piece in pieces.Where(piece => piece != null))
                    {
                        yield return piece;
                    }
                }
            }

            // Second pass: every non-document entry, plus Micen documents without a tele-act
            // record; such a Micen document also passes the first filter, so it can give both its
            // stored pieces and a piece for the act itself. Micen documents that have a tele-act
            // record fall in neither pass and give no piece.
            foreach (Piece piece in docaActs.Where(wDA => wDA.DocumentType != WinnotDocumentType.Document || wDA.IsMicenNonTeleacte())
                                                     .Cast<IWinnotDocumentContainer>()
                                                     .ToPieces(EnumPieceSource.ActiviteDossier).Where(p => p != null))
            {
                yield return piece;
            }
        }
        /// <summary>
        /// The DocumentType test repeats the caller's filter, so the method also holds when called
        /// alone; the requisition is read by document number, and one that is not found still
        /// counts as convertible.
        /// </summary>
        private static bool CanBeConvertedToPiece(this DocaAct docaAct)
        { 
            if (docaAct.CodeDocument == CodeDocument.BrouillonActe)
                return false;

            if (docaAct.DocumentType != WinnotDocumentType.Document)
                return false;

            if (docaAct.CodeDocument == CodeDocument.Requisitions)
            {
                Requis requis = Requis.GetRequisFromDocNum(docaAct.Num);
                if (requis != null && requis.EtatRequis == EtatRequis.Refusee)
                    return false;
            }

            if (docaAct.IsMicenTeleActe())
                return false;

            return true;
        }

        /// <summary>
        /// A Micen act counts as a tele-act only when a matching record exists for its number:
        /// AaseBase for AaseMicenActe, AaseSsp for MicenAaseSsp; any other code or a non-document
        /// type gives false.
        /// </summary>
        private static bool IsMicenTeleActe(this DocaAct docaAct)
        {
            if (docaAct.DocumentType == WinnotDocumentType.Document)
            {
                switch (docaAct.CodeDocument)
                {
                    case CodeDocument.AaseMicenActe:
                        AaseBase aaseBase = AaseBase.GetAaseFromDocNum(docaAct.Num);
                        if (aaseBase != null)
                            return true;
                        break;
                    case CodeDocument.MicenAaseSsp:
                        AaseSsp aaseSsp = AaseSsp.GetAaseSspFromDocNum(docaAct.Num);
                        if (aaseSsp != null)
                            return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the two Micen codes can give true, and only without a tele-act record; since
        /// IsMicenTeleActe returns false for non-document entries, a non-document Micen entry
        /// counts here too.
        /// </summary>
        private static bool IsMicenNonTeleacte(this DocaAct docaAct)
        {
            if (docaAct.CodeDocument == CodeDocument.AaseMicenActe || docaAct.CodeDocument == CodeDocument.MicenAaseSsp)
                return !docaAct.IsMicenTeleActe();
            return false;
        }

        public static EnumPieceType GetPieceType(this DocaAct docaAct)
        {
            switch (docaAct.CodeDocument)
            {
                case CodeDocument.CourriersClient:
                case CodeDocument.CourriersAvecMatrices:
                case CodeDocument.Courriers:
                    return EnumPieceType.Courrier;
                case CodeDocument.DemandeCasierJudiciaire:
                    return EnumPieceType.CasierJudiciaireNational;
                case CodeDocument.Actes:
                    return EnumPieceType.Acte;
                case CodeDocument.Requisitions:
                    return EnumPieceType.EtatHorsFormalite;
                case CodeDocument.DemandeCopieDocument:
                    return EnumPieceType.CopieDocument;
                case CodeDocument.DemandeEtatCivil:
                    // A civil-status request with no record, or whose TypeDemande is none of the
                    // three handled, breaks out to the default Autre.
                    EtatCivil etatCivil = EtatCivil.GetEtatCivilByDocNum(docaAct.Num);
                    if (etatCivil != null)
                    {
                        switch (etatCivil.TypeDemande)
                        {
                            case TypeEtatCivil.Naissance:
                                return EnumPieceType.VerificationActeNaissance;
                            case TypeEtatCivil.Mariage:
                                return EnumPieceType.VerificationActeMariage;
                            case TypeEtatCivil.Deces:
                                return EnumPieceType.VerificationActeDeces;
                        }
                    }
                    break;
                case CodeDocument.PlusValues:
                    return EnumPieceType.Formulaire2048;
                case CodeDocument.DepotsPerval:
                    return EnumPieceType.DepotPerval;
                case CodeDocument.QuestionnairePerval:
                case CodeDocument.Formulaires:
                    return EnumPieceType.Formulaire;
                case CodeDocument.AvantContrat:
                    return EnumPieceType.TAC;
                case CodeDocument.Erin:
                    return EnumPieceType.Erin;
                case CodeDocument.ImportsSrc:
                    return EnumPieceType.ImportSrc;
                case CodeDocument.PanierAlfi:
                    return EnumPieceType.PanierAlfi;
            }
            return EnumPieceType.Autre;
        }

        public static List<Piece> ToPieces(this DocaAct winnotDocaAct)
        {
            if (winnotDocaAct == null)
                return null;

            EnumPieceType? pieceType = winnotDocaAct.GetPieceType();
            if (pieceType == null)
                return null;

            if (winnotDocaAct.DocumentType == WinnotDocumentType.Document)
                return winnotDocaAct.GetPiecesSpecifiques(pieceType);

            return null;
        }

        private static List<Piece> GetPiecesSpecifiques(this DocaAct winnotDocaAct, EnumPieceType? pieceType)
        {
            if (winnotDocaAct.DocumentType != WinnotDocumentType.Document)
                return null;

            // A capital-gains act yields a single piece built from its loaded record, and only
            // when that record has a 2048 form; it never goes through the GED lookup.
            if (winnotDocaAct.CodeDocument == CodeDocument.PlusValues)
            {
                PlusValuesImmo plusValuesImmo = PlusValuesImmo.LoadFromDocNum(winnotDocaAct.Num);
                if (plusValuesImmo != null && plusValuesImmo.Formulaire2048 != null)
                    return new List<Piece>() { plusValuesImmo.ToPiece(pieceType, EnumPieceSource.ActiviteDossier) };
                return null;
            }

            decimal docnum = winnotDocaAct.Num;
            // A zero number is treated as no document: null is returned without querying GED.
            if (docnum == 0)
                return null;

            DocgedCollection docGedCollection = DocgedCollection.FromDocNum(docnum); 
            if (docGedCollection == null)
                return null;

            // Each GED document linked to the number becomes one piece with the act's type and its
            // display name as informations; for example, a requisition with three linked GED files
            // gives three EtatHorsFormalite pieces. ToList runs the lazy enumeration here, so all
            // GED lookups happen now.
            return docGedCollection.ToPieces(pieceType, winnotDocaAct.DocumentDisplayName).ToList();
        }
    }
}
