/*
 * Reads up to three labelled binary objects from the token behind a signing certificate and
 * returns them in a dictionary keyed by the same label. A label that is not found on the token
 * does not stop the read: its error goes into the caller's exception list, so the dictionary can
 * end up holding fewer than three entries. An OTException that escapes the wrapped block is
 * rethrown as an OpenTrustException. The overload without a certificate first selects one through
 * the SigRealTeacte profile value.
 */
using System;
using System.Collections.Generic;
using com.opentrust.spi.sdk;
using Ralbenex.Notaires.OpenTrust.Enums;

namespace Ralbenex.Notaires.OpenTrust.Helpers
{
    [System.Diagnostics.DebuggerStepThrough]
    public static class ImageHelper
    {
        /// <summary>
        /// Each label is both the object name asked of the token and the key in the returned
        /// dictionary.
        /// </summary>
        public const string LABEL_GRAPHSIG = "GRAPHSIG";
        public const string LABEL_CACHET = "CACHET";
        public const string LABEL_SCEAU = "SCEAU";

        #region RECUPERER IMAGES

        [System.Diagnostics.DebuggerStepThrough]
        public static Dictionary<string, byte[]> RecupererImages(OtCertificate cert, List<Exception> exceptions)
        {
            // The dictionary is created before the try, so any entries added before a later
            // failure are still in this instance.
            var images = new Dictionary<string, byte[]>();
            try
            {
                OTExceptions.TryCatchOTExceptions(delegate
                {
                    // One token is fetched and reused for all three reads.
                    OtToken token = cert.getToken();

                    /*
                     * OBJET RECUPEREE : GRAPH_SIG :
                     * UTILISE POUR LES DOCUMENTS REAL/TELEACTE/MIA
                     */
                    try
                    {
                        byte[] graphsig = token.getDataOnToken(LABEL_GRAPHSIG, true);
                        // This cannot hit a duplicate key, because each label is added at most
                        // once to a fresh dictionary.
                        images.Add(LABEL_GRAPHSIG, graphsig);
                    }
                    catch (OTObjectNotFoundException)
                    {
                        // The caller must pass a non-null list, because a missing object is
                        // recorded here and is not thrown.
                        exceptions.Add(new OpenTrustException("Impossible de trouver l'image de signature"));
                    }
                    /*
                     * OBJET RECUPEREE : SCEAU :
                     * UTILISE POUR LES DOCUMENTS REAL/TELEACTE/MIA
                     */
                    try
                    {
                        byte[] image_sceau = token.getDataOnToken(LABEL_SCEAU, false);
                        images.Add(LABEL_SCEAU, image_sceau);
                    }
                    catch (OTObjectNotFoundException)
                    {
                        exceptions.Add(new OpenTrustException("Impossible de trouver le sceau"));
                    }
                    /*
                     * OBJET RECUPEREE : CACHET :
                     * UTILISE POUR LE CONTRAT D'ASSURANCE NOTARIAL
                     */
                    try
                    {
                        byte[] cachet = token.getDataOnToken(LABEL_CACHET, false);
                        images.Add(LABEL_CACHET, cachet);
                    }
                    catch (OTObjectNotFoundException)
                    {
                        exceptions.Add(new OpenTrustException("Impossible de trouver le cachet"));
                    }
                });
            }
            catch (OTException te)
            {
                // Only OTException is wrapped here, and the original is kept as the inner
                // exception.
                throw new OpenTrustException("Une exception non gérée est survenue lors de la récupération des images", te);
            }
            return images;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static Dictionary<string, byte[]> RecupererImages(List<Exception> exceptions)
        {
            // This resolves the profile value string first and selects its certificate, then reads
            // the images from it.
            return ImageHelper.RecupererImages(CertificateHelper.SelectCertificate(ProfileIds.SigRealTeacte.GetValueFromEnum()), exceptions);
        }
        #endregion
    }
}
