/*
 * Loads collections of Tahist records, each selected by DatabaseCriteria filters on DOC_NUM,
 * ACT_NUM, FLUXID or DGI_NUM. Every public finder builds its criteria with no optimization and the
 * SubTable fetch option. Each then hands the criteria to the private GetTahist, which returns null
 * rather than an empty collection when Open fails. GetFluxPath and GetDgiNum take the last record
 * of a document/flux query. GetSIFromDocNum loads the whole SI flux set and filters it in memory.
 */
using System.Collections.Generic;
using System.Linq;

using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe TahistCollection
    /// </summary>
    public class TahistCollection : DatabaseCollection<Tahist>
    {

        /// <summary>
        /// GetTahist
        /// </summary>
        /// <returns></returns>
        public static TahistCollection GetTahist()
        {
            // No filter is added, so every record is requested.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);

            return GetTahist(criteria);
        }

        /// <summary>
        /// Liste des flux à partir du docnum
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <returns>TahistCollection</returns>
        public static TahistCollection FromDocument(decimal docnum)
        {
            // Negative numbers return null without a query; zero is still queried.
            if (docnum < 0)
                return null;

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            criteria.AddFilter("DOC_NUM", docnum);

            return GetTahist(criteria);
        }


        /// <summary>
        /// GetTahist
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        static TahistCollection GetTahist(DatabaseCriteria criteria)
        {
            TahistCollection returnCollection = new TahistCollection();

            // A failed Open yields null, so callers must test for null as well as for an empty
            // collection.
            if (!returnCollection.Open(criteria))
                return null;

            return returnCollection;
        }

        /// <summary>
        /// Récupérer le nom du fichier du dernier flux s'il existe, sinon string.Empty
        /// </summary>
        /// <param name="docNum">DOCNUM (Codification notaire)</param>
        /// <param name="fluxId">FLUXID</param>
        /// <returns></returns>
        public static string GetFluxPath(decimal docNum, string fluxId)
        {
            TahistCollection collection = TahistCollection.FromDocumentAndFluxId(docNum, fluxId);

            // Picks the last record in the order the collection was loaded. The result is an empty
            // string when the query fails or finds nothing.
            if (collection != null
                && collection.Count > 0)
                return collection[collection.Count - 1].Filename;

            return string.Empty;
        }

        /// <summary>
        /// Récupérer le numéro DGI du paquet
        /// </summary>
        /// <returns>string</returns>
        public static string GetDgiNum(decimal docNum, string fluxId)
        {
            TahistCollection collection = TahistCollection.FromDocumentAndFluxId(docNum, fluxId);

            // Same selection as GetFluxPath, but it returns the DGI number of the last loaded
            // record.
            if (collection != null
                && collection.Count > 0)
                return collection[collection.Count - 1].Dginum;

            return string.Empty;
        }
       
        /// <summary>
        /// Récupérer une liste de step de traitement à partir du FluxId et DocNum
        /// </summary>
        /// <param name="docNum">DOCNUM (Codification notaire)</param>
        /// <param name="fluxId">FLUXID</param>
        /// <returns></returns>
        public static TahistCollection FromDocumentAndFluxId(decimal docNum, string fluxId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            // Both filters apply together: the record must match the document number and the flux
            // identifier.
            criteria.AddFilter("DOC_NUM", docNum);
            criteria.AddFilter("FLUXID", fluxId);

            return GetTahist(criteria);
        }

        /// <summary>
        /// Récupérer une liste de step de traitement à partir du FluxId et ActeNum
        /// </summary>
        /// <param name="actNum">actNum</param>
        /// <param name="fluxId">FLUXID</param>
        /// <returns></returns>
        public static TahistCollection FromActeAndFluxId(decimal actNum, string fluxId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            // Filters on the act number instead of the document number, combined with the flux
            // identifier.
            criteria.AddFilter("ACT_NUM", actNum);
            criteria.AddFilter("FLUXID", fluxId);

            return GetTahist(criteria);
        }
        public static TahistCollection GetAllRI()
        {
            // FLUXID is compared as text, so each TypeFlux member is turned into its integer value
            // as a string.
            string RI_DEMANDE_FIN = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RIDemandeAvecRequisFin).ToString();
            string RI_REQUIS_FIN = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RIRequisAvecDemandeFin).ToString();
            string RI_DEMANDE = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RIDemandeSeule).ToString();
            string RI_REQUIS = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RIRequisSeul).ToString();
            string RI_ANNULATION_DEMANDE = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RIAnnulationDemande).ToString();
            

            // These five flux types make up the RI set matched with an IN filter.
            string[] listeFlux =
            {
                RI_DEMANDE_FIN, RI_REQUIS_FIN, RI_DEMANDE,
                RI_REQUIS, RI_ANNULATION_DEMANDE
            };

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            criteria.AddFilter("FLUXID", listeFlux, CompareMode.In);

            return GetTahist(criteria);
        }

        public static TahistCollection GetAllSI()
        {
            string REQUIS_EDITION_SEUL = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.Normal).ToString();
            string REQUIS_SIGNE_DEPOSE = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SignatureElectronique).ToString();
            string SI_SANS_REQUIS = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIDemandeSeule).ToString();
            string SI_AVEC_REQUIS = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIDemandeAvecRequisFin).ToString();
            string SI_ANNUL_DEMAND_TA_SEUL = ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIANNULDEMANDETASEUL).ToString();

            // Mixes integer literals with enum-derived values, all as strings, for one IN filter
            // on FLUXID.
            string[] listeFlux =
            {
                10.ToString(), 71.ToString(), 11.ToString(), 12.ToString(),
                REQUIS_EDITION_SEUL, 60.ToString(), 75.ToString(), SI_AVEC_REQUIS,
                59.ToString(), 75.ToString(), SI_ANNUL_DEMAND_TA_SEUL, 152.ToString(),
                153.ToString(), 151.ToString(), 155.ToString(), 153.ToString(),
                SI_SANS_REQUIS, 45.ToString(), 47.ToString(), 76.ToString(),
                46.ToString(), REQUIS_SIGNE_DEPOSE, 52.ToString(), 77.ToString(),
                53.ToString(), 54.ToString()
            };

            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            criteria.AddFilter("FLUXID", listeFlux, CompareMode.In);

            return GetTahist(criteria);
        }

        /// <summary>
        /// FromFluxID
        /// </summary>
        /// <param name="typesFlux"></param>
        /// <returns></returns>
        public static TahistCollection FromFluxID(List<string> typesFlux)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            // The caller's strings are passed straight into the IN filter and must match the
            // stored FLUXID text.
            criteria.AddFilter("FLUXID", typesFlux, CompareMode.In);

            return GetTahist(criteria);
        }

        /// <summary>
        /// FromFluxIDDocNum
        /// </summary>
        /// <param name="docnum"></param>
        /// <param name="fluxid"></param>
        /// <returns></returns>
        public static TahistCollection FromFluxIDDocNum(decimal docnum, string fluxid)
        {
            // Builds the same two filters as FromDocumentAndFluxId.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            criteria.AddFilter("DOC_NUM", docnum);
            criteria.AddFilter("FLUXID", fluxid);

            return GetTahist(criteria);
        }
        /// <summary>
        /// Retourne la liste des flux contenant un numéro de DGI
        /// </summary>
        /// <param name="docNum"></param>
        /// <returns></returns>
        public static TahistCollection GetDGINumFromDocNum(decimal docNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.NoOptimization, CriteriaFetchOptions.SubTable);
            criteria.AddFilter("DOC_NUM", docNum);
            // Keeps only records whose DGI_NUM differs from the empty string.
            criteria.AddFilter("DGI_NUM", string.Empty, CompareMode.Different);

            return GetTahist(criteria);
        }

        public static Tahist GetSIFromDocNum(decimal docnum)
        {
            // Runs the full SI query for all documents before the document number is applied in
            // memory.
            TahistCollection teleactes = TahistCollection.GetAllSI();
            // Returns the first record, in load order, for this document whose flux type is one of
            // the listed TypeFlux members, or null when none matches.
            return teleactes.FirstOrDefault(si => si.Docnum == docnum &&
                                (si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.Normal
                                        || si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIDemandeAvecRequisFin
                                        || si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SignatureElectronique
                                        || si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SignatureElectroniqueEtapeIntermediaire
                                        || (int)si.TypeFluxEnum == (int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIANNULDEMANDETASEUL
                                        || si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIDemandeSeule
                                        || si.TypeFluxEnum == ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.SIAutresFormalites));
        }

    }

}
