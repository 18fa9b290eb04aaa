/*
 * Tags a trace entry with the area it comes from, each value carrying a bracketed label in its
 * Description. The values run from 0 to 51 with no gaps. The whole type is obsolete with error
 * set, so any code that references it fails to build.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
    public enum TraceObjet
    {
        [Description("")]
        Divers = 0,

        [Description("[Application]")] Application = 1,
        [Description("[UI]")] UI = 2,
        [Description("[PDFTool]")] PDFTool = 3,
        [Description("[PDF]")] PDF = 4,
        [Description("[PDFViewer]")] PDFViewer = 5,
        [Description("[OSFUpdate]")] OSFUpdate = 6,
        [Description("[SAServeur]")] SAServeur = 7,
        [Description("[STU]")] STU = 8,
        [Description("[Ballad]")] Ballad = 9,
        [Description("[Install]")] Install = 10,
        [Description("[Registry]")] Registry = 11,
        [Description("[Base64]")] Base64 = 12,
        [Description("[DXS]")] DXS = 13,
        [Description("[Reload]")] Reload = 14,
        /// <summary>
        /// The label here is [APIRest] while the member is APIRestResponse, so a label and a member
        /// name cannot be substituted for each other.
        /// </summary>
        [Description("[APIRest]")] APIRestResponse = 15,

        #region Services
        /// <summary>
        /// From 16 onward, the Services region tags service traffic and business operations. WCF_IN
        /// and WCF_CALLBACK label the two directions between LRA and WCF.
        /// </summary>
        [Description("[LRA->WCF]")] WCF_IN = 16,
        [Description("[WCF->LRA]")] WCF_CALLBACK = 17,
        [Description("[WCF]")] WCF = 18,
        [Description("[LRA]")] LRA = 19,
        [Description("[LRA BDD]")] LRA_BDD = 20,
        [Description("[LRA GET]")] LRA_GET = 21,
        [Description("[LRA POST]")] LRA_POST = 22,
        [Description("[OSF BDD]")] OSF_BDD = 23,
        [Description("[IO]")] IO = 24,
        [Description("[GED]")] GED = 25,
        [Description("[SSP]")] SSP = 26,
        [Description("[Séance]")] SeanceSignature = 27,
        [Description("[Sign]")] SignatureElectronique = 28,
        [Description("[Dossier MICEN]")] DossierMicen = 29,
        [Description("[Open]")] OuvertureDossier = 30,
        [Description("[Close]")] FermetureDossier = 31,
        [Description("[Clerc]")] ClercHabilite = 32,
        [Description("[Copie]")] Copie = 33,
        [Description("[Minute]")] Minute = 34,
        /// <summary>
        /// The four Validation_* members share the label [Validation], so a label cannot be mapped
        /// back to a single member. Elsewhere, labels also differ from member names, as with
        /// WatcherSignActe ([Watcher]) and SeanceSignature ([Séance]).
        /// </summary>
        [Description("[Validation]")] Validation_Generale = 35,
        [Description("[Validation]")] Validation_Acte = 36,
        [Description("[Validation]")] Validation_Note = 37,
        [Description("[Validation]")] Validation_Mention = 38,
        [Description("[Droits]")] Droits = 39,
        [Description("[Dépôt Note]")] Depot_Note = 40,
        [Description("[Dépôt Mention]")] Depot_Mention = 41,
        [Description("[Dépôt Acte]")] Depot_Acte = 42,
        [Description("[Documents]")] Documents = 43,
        [Description("[Clean]")] Clean = 44,
        [Description("[Watcher]")] WatcherSignActe = 45,
        [Description("[AAED]")] AAED = 46,
        [Description("[CAD]")] CAD = 47,
        [Description("[Annuaire]")] Annuaire = 48,
        [Description("[Micen]")] ServiceMicen = 49,
        [Description("[Synchro]")] Synchronisation = 50,
        [Description("[Etat]")] Etat = 51
        #endregion
    }
}
