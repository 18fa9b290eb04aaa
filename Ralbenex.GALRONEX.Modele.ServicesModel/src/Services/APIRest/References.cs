// Les opérations REST du Minutier, une par espace de noms : la réponse de l'opération (ReponseService),
// qui sait envoyer sa requête (méthode, chemin, corps JSON) au serveur de ParametresServeur.
using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;

namespace Ralbenex.GALRONEX.Services.APIRest.References.AnticiperTelechargementMinute
{
    /// <summary>AnticiperTelechargementMinute : POST minutes/telechargements</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Posts the download request converted with the context; Executer serializes it with
        /// JsonSettings, so enum values travel as names and null members are omitted, and it traces
        /// the exchange under AnticiperTelechargementMinute.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, AnticiperTelechargementMinuteRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "minutes/telechargements", requete.PostTelechargement.ToAPIRestValue(contexte));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.DeplacerActe
{
    /// <summary>DeplacerActe : PUT actes/{E(requete.ChronoMicen)}/lieu</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Copied from the request so a caller holding only the response still knows which deed was
        /// moved.
        /// </summary>
        public string ChronoMicen { get; set; }
        /// <summary>
        /// The body is an anonymous object with the single member LieuStockage; if the converted
        /// place is null, NullValueHandling.Ignore reduces it to {}. The chrono is escaped, so a
        /// '/' inside it becomes %2F and stays one path segment.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, DeplacerActeRequest requete)
            => Executer(new ReponseService { ChronoMicen = requete.ChronoMicen, }, contexte, "PUT", $"actes/{E(requete.ChronoMicen)}/lieu", new { LieuStockage = requete.NouveauLieuStockage.ToAPIRestValue() });
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetAttestationSignatureActeOuMentionSpecifique
{
    /// <summary>GetAttestationSignatureActeOuMentionSpecifique : GET actes/{E(requete.ChronoMicen)}/attestation</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The index is always appended: a null or empty Index gives "attestation?index=", since E
        /// turns null into an empty string.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetAttestationSignatureActeOuMentionSpecifiqueRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/attestation?index={E(requete.Index)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetCopieActeOuMentionCourante
{
    /// <summary>GetCopieActeOuMentionCourante : GET actes/{E(requete.ChronoMicen)}/copie</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Copied from the request so the copy can be tied back to its deed.
        /// </summary>
        public string ChronoMicen { get; set; }
        /// <summary>
        /// Null unless the status is 200; in that case it is the length of the whole minute, worked
        /// out below.
        /// </summary>
        public long? FluxOriginalLength { get; set; }
        public static ReponseService Envoyer(MinutierContext contexte, GetCopieActeOuMentionCouranteRequest requete)
        {
            // The copy is fetched first; the annex extraction below only works on the body
            // Executer stored.
            var reponse = Executer(new ReponseService { ChronoMicen = requete.ChronoMicen, FluxOriginalLength = null, }, contexte, "GET", $"actes/{E(requete.ChronoMicen)}/copie");
            // The deed's annexes are taken out of the flux received into the folder given, a marker left in their place
            // (the deposit puts them back from there); the flux's length is then that of the whole minute. Without
            // anything taken out, it is the length of the flux received.
            long? fluxOriginalLength = null;
            // All three conditions are needed: a non-200 body holds no flux, a deed without
            // annexes has nothing to take out, and when the folder cannot be created the body is
            // left untouched and the length comes from it.
            if (reponse.StatusCode == System.Net.HttpStatusCode.OK && requete.HasAnnexesActe && Common.IO.FileUtil.TryToCreateDirectory(requete.AnnexesActeDocumentsPath))
            {
                // The body goes through a randomly named JSON file in the web-request serializer
                // temp folder, because the extraction reads from and writes to files.
                string json = Common.IO.FileUtil.NewRandomFileName(Common.IO.RalbenexPath.LocalTempWebRequestSerializerPath, "from.Json");
                var contenu = new Common.TaskResults.ReadResponseAsyncTaskResult(json);
                System.IO.File.WriteAllText(json, reponse.HttpMessage);
                // Writes the rewritten flux to contenu.ContentPath and reports the original length
                // through fluxOriginalLength; an exception here or in the file steps is not caught
                // by this method and reaches the caller.
                new Common.FluxOptimizer.AnnexesActeController(requete.SchemaEcaase).ExtraireDocuments(contenu, requete.AnnexesActeDocumentsPath, false, out fluxOriginalLength);
                // From here HttpMessage holds the flux with markers in place of the annexes.
                reponse.HttpMessage = System.IO.File.ReadAllText(contenu.ContentPath);
                // The JSON written, and the one the extraction rewrote it to, are dropped once read.
                System.IO.File.Delete(json);
                System.IO.File.Delete(contenu.ContentPath);
            }
            // For a 200, the extraction's length is used when present; otherwise the body is read
            // as FluxDTO and the length of its Flux is taken, or null if there is none. Any other
            // status gives null. A 200 without annexes thus gets the Flux length of the body as
            // received.
            reponse.FluxOriginalLength = reponse.StatusCode == System.Net.HttpStatusCode.OK
                ? fluxOriginalLength ?? reponse.ReponseStructuree<Services.DTO.APIRestDTO.AutresDTO.FluxDTO>()?.Flux?.Length : null;
            return reponse;
        }
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetEtatActe
{
    /// <summary>GetEtatActe : GET actes/{E(requete.ChronoMicen)}/etat</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Copied from the request so the state can be tied back to its deed.
        /// </summary>
        public string ChronoMicen { get; set; }
        /// <summary>
        /// GET carries no body and, in Executer, no Content-Length.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetEtatActeRequest requete)
            => Executer(new ReponseService { ChronoMicen = requete.ChronoMicen, }, contexte, "GET", $"actes/{E(requete.ChronoMicen)}/etat");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetPreuveDepotActeOuMentionCourante
{
    /// <summary>GetPreuveDepotActeOuMentionCourante : GET actes/{E(requete.ChronoMicen)}/preuve</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The current version has no index, unlike the specific variant, which queries the same
        /// path with ?index=.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetPreuveDepotActeOuMentionCouranteRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/preuve");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetPreuveDepotActeOuMentionSpecifique
{
    /// <summary>GetPreuveDepotActeOuMentionSpecifique : GET actes/{E(requete.ChronoMicen)}/preuve</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Same path as the current proof with the index added; a null or empty Index still sends
        /// "index=".
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetPreuveDepotActeOuMentionSpecifiqueRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/preuve?index={E(requete.Index)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.PrevaliderActe
{
    /// <summary>PrevaliderActe : POST actes/prevalidation</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The pre-validation DTO is converted without the context, unlike the signing and sealing
        /// bodies.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, PrevaliderActeRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "actes/prevalidation", requete.PostPreValidationClientDTO.ToAPIRestValue());
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.RechercherActe
{
    /// <summary>RechercherActe : GET actes</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// A 404 is flagged as an empty search. Query drops empty criteria, so a ChronoMicen X1
        /// with Page 2 gives actes?chronoMicen=X1&amp;page=2, and no criteria give actes?.
        /// NatureActe and Page pass through ?., so a null value is dropped as well.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, RechercherActeRequest requete)
            => Executer(new ReponseService { HttpStatusCode404meansNoValues = true, }, contexte, "GET", "actes?" + Query(("chronoMicen", requete.ChronoMicen), ("chronoOffice", requete.ChronoOffice), ("libelle", requete.Libelle), ("dateSignature", requete.DateSignature), ("nomNotaire", requete.NomNotaire), ("nomPartiePrenante", requete.NomPartiePrenante), ("prenomPartiePrenante", requete.PrenomPartiePrenante), ("natureActe", requete.NatureActe.ToAPIRestValue()?.ToString()), ("page", requete.Page?.ToString())));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.ScellerActeParClerc
{
    /// <summary>ScellerActeParClerc : POST actes/scellement</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// A clerk's sealing posts its DTO, converted with the context, to actes/scellement, a path
        /// separate from signing.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, ScellerActeParClercRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "actes/scellement", requete.PostActeScellementClient.ToAPIRestValue(contexte));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SignerActe
{
    /// <summary>SignerActe : POST actes</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The signed deed is converted with the context; the outcome is read from the common
        /// fields.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SignerActeRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "actes", requete.PostActeClient.ToAPIRestValue(contexte));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.DemarrerSeanceADistance
{
    /// <summary>DemarrerSeanceADistance : PUT seances/{E(requete.IdSeance)}/demarrage</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// PUT with no body, so Executer declares Content-Length 0.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, DemarrerSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "PUT", $"seances/{E(requete.IdSeance)}/demarrage");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.DeposerActeImparfaitEtRecueilsSignatureActeADistance
{
    /// <summary>DeposerActeImparfaitEtRecueilsSignatureActeADistance : POST seances/{E(requete.IdSeance)}/acte</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The body is the session input flux, converted without the context.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, DeposerActeImparfaitEtRecueilsSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"seances/{E(requete.IdSeance)}/acte", requete.FluxSeanceEntree.ToAPIRestValue());
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.DeposerRecueilSignatureIncompletActeADistance
{
    /// <summary>DeposerRecueilSignatureIncompletActeADistance : POST seances/{E(requete.IdSeance)}/recueils</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Posts an incomplete collection; a complete one goes to recueils/complet through its own
        /// operation.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, DeposerRecueilSignatureIncompletRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"seances/{E(requete.IdSeance)}/recueils", requete.FluxSeance.ToAPIRestValue());
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetEtatRecueilActeADistance
{
    /// <summary>GetEtatRecueilActeADistance : GET seances/{E(requete.IdSeance)}/recueils/etat</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The session id is escaped into the path; this reads the collections' state, one level
        /// below the session state.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetEtatRecueilActeADistanceRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"seances/{E(requete.IdSeance)}/recueils/etat");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetEtatSeanceADistance
{
    /// <summary>GetEtatSeanceADistance : GET seances/{E(requete.IdSeance)}/etat</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Reads the session's own state, as opposed to recueils/etat.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetEtatSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"seances/{E(requete.IdSeance)}/etat");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetRecueilSignatureIncompletActeADistance
{
    /// <summary>GetRecueilSignatureIncompletActeADistance : GET seances/{E(requete.IdSeance)}/recueils</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// bool.ToString gives True or False, which is lowered to true or false; the flag is always
        /// sent because Query only drops empty values.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetRecueilSignatureIncompletRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"seances/{E(requete.IdSeance)}/recueils?acteImparfait={requete.RecupererActeImparfaitEnPlusDuRecueil.ToString().ToLowerInvariant()}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.InitialiserSeanceSignatureActeADistance
{
    /// <summary>InitialiserSeanceSignatureActeADistance : POST seances</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Creating a session is the only session call posting to seances itself; its DTO is
        /// converted with the context.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, InitialiserSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "seances", requete.InitialisationSeance.ToAPIRestValue(contexte));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.LireMetadonneesSeanceSignatureActeADistance
{
    /// <summary>LireMetadonneesSeanceSignatureActeADistance : GET seances/{E(requete.IdSeance)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// GET on the session id alone, with no sub-path.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, LireMetadonneesSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"seances/{E(requete.IdSeance)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.ListeSeancesSignatureADistance
{
    /// <summary>ListeSeancesSignatureADistance : GET seances</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// A 404 means no session; a null state is dropped, leaving "seances?".
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, ListeSeancesSignatureADistanceRequest requete)
            => Executer(new ReponseService { HttpStatusCode404meansNoValues = true, }, contexte, "GET", "seances?" + Query(("etat", requete.Etat.ToAPIRestValue()?.ToString())));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.ReactiverSeanceSignatureActeADistance
{
    /// <summary>ReactiverSeanceSignatureActeADistance : PUT seances/{E(requete.IdSeance)}/reactivation</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// PUT with no body, like demarrage and suspension, so Content-Length 0 is declared.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, ReactiverSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "PUT", $"seances/{E(requete.IdSeance)}/reactivation");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.RecupererSeanceSignatureActeADistance
{
    /// <summary>RecupererSeanceSignatureActeADistance : GET seances/{E(requete.IdSeance)}/flux</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Same lowered boolean as the collection fetch, here deciding whether the imperfect deed
        /// comes with the collections.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, RecupererSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"seances/{E(requete.IdSeance)}/flux?acteImparfait={requete.RecupererActeImparfaitEnPlusDesRecueils.ToString().ToLowerInvariant()}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SignerDeposerRecueilSignatureCompletActeADistance
{
    /// <summary>SignerDeposerRecueilSignatureCompletActeADistance : POST seances/{E(requete.IdSeance)}/recueils/complet</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The unzipped base flux is wrapped in a FluxDTO, the same type
        /// GetCopieActeOuMentionCourante reads its body as.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SignerDeposerRecueilSignatureCompletRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"seances/{E(requete.IdSeance)}/recueils/complet", new Services.DTO.APIRestDTO.AutresDTO.FluxDTO { Flux = requete.FluxBaseNonZippe });
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SupprimerSeanceSignatureActeADistance
{
    /// <summary>SupprimerSeanceSignatureActeADistance : DELETE seances/{E(requete.IdSeance)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// DELETE, so Executer sends neither a body nor a Content-Length.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SupprimerSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "DELETE", $"seances/{E(requete.IdSeance)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SuspendreSeanceSignatureActeADistance
{
    /// <summary>SuspendreSeanceSignatureActeADistance : PUT seances/{E(requete.IdSeance)}/suspension</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// PUT with no body; Content-Length 0 is declared.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SuspendreSeanceSignatureRequest requete)
            => Executer(new ReponseService(), contexte, "PUT", $"seances/{E(requete.IdSeance)}/suspension");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOffices
{
    /// <summary>GetAnnuaireOffices : GET annuaire/offices</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Kept so the caller knows which postcode or department the list covers.
        /// </summary>
        public string CodePostalOuDepartement { get; set; }
        /// <summary>
        /// A null or empty value is dropped by Query, giving "annuaire/offices?".
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetAnnuaireOfficesRequest requete)
            => Executer(new ReponseService { CodePostalOuDepartement = requete.CodePostalOuDepartement, }, contexte, "GET", "annuaire/offices?" + Query(("cp", requete.CodePostalOuDepartement)));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetAnnuaireOfficeInfos
{
    /// <summary>GetAnnuaireOfficeInfos : GET annuaire/offices</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Holds the joined CRPCEN list, the same text sent as crpcen.
        /// </summary>
        public string CodePostalOuDepartement { get; set; }
        /// <summary>
        /// A null list becomes an empty string, so crpcen is dropped; E escapes the commas, so the
        /// numbers 1 and 2 give crpcen=1%2C2.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetAnnuaireOfficeInfosRequest requete)
            => Executer(new ReponseService { CodePostalOuDepartement = string.Join(",", requete.CrpcenList ?? new System.Collections.Generic.List<string>()), }, contexte, "GET", "annuaire/offices?" + Query(("crpcen", string.Join(",", requete.CrpcenList ?? new System.Collections.Generic.List<string>()))));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetOfficeInformation
{
    /// <summary>GetOfficeInformation : GET offices/{E(requete.Crpcen)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Copied from the request; the same value is escaped into the path.
        /// </summary>
        public string Crpcen { get; set; }
        /// <summary>
        /// The office number alone forms the path, so an empty Crpcen queries "offices/".
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, LireMetadonneesOfficeRequest requete)
            => Executer(new ReponseService { Crpcen = requete.Crpcen, }, contexte, "GET", $"offices/{E(requete.Crpcen)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.StopSignActeServeur
{
    /// <summary>StopSignActeServeur : POST serveur/arret</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// force is always sent, as true or false; the POST has no body, so Content-Length 0 is
        /// declared.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, ArreterSignActeServeurRequest requete)
            => Executer(new ReponseService(), contexte, "POST", "serveur/arret?" + Query(("force", requete.Force.ToString().ToLowerInvariant())));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.Diagnostiquer
{
    /// <summary>Diagnostiquer : GET diagnostic</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Kept so the caller knows which scope the answer covers.
        /// </summary>
        public Ralbenex.GALRONEX.Modele.Enumerations.DiagnosticEtendue DiagnosticEtendue { get; set; }
        /// <summary>
        /// The converted scope is sent as etendue; unlike RechercherActe, no ?. guards the
        /// conversion.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, DiagnostiquerRequest requete)
            => Executer(new ReponseService { DiagnosticEtendue = requete.Etendue, }, contexte, "GET", "diagnostic?" + Query(("etendue", requete.Etendue.ToAPIRestValue().ToString())));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.AjouterDroitCollaborateur
{
    /// <summary>AjouterDroitCollaborateur : POST droits/{E(requete.IdSacre)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The body holds the converted function and level for the collaborator named by IdSacre in
        /// the path.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, AjouterDroitCollaborateurRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"droits/{E(requete.IdSacre)}", new Services.DTO.APIRestDTO.AutresDTO.DroitDTO { Fonction = requete.Fonction.ToAPIRestValue(), Niveau = requete.Niveau.ToAPIRestValue() });
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetDroitsCollaborateur
{
    /// <summary>GetDroitsCollaborateur : GET droits/{E(requete.IdSacre)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Holds the request's IdSacre under this name.
        /// </summary>
        public string NumeroDetenteur { get; set; }
        /// <summary>
        /// The id is escaped into the path; GET sends no body.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetDroitsCollaborateurRequest requete)
            => Executer(new ReponseService { NumeroDetenteur = requete.IdSacre, }, contexte, "GET", $"droits/{E(requete.IdSacre)}");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.ModifierDroitsCollaborateur
{
    /// <summary>ModifierDroitsCollaborateur : PUT droits/{E(requete.UtilisateurDroits.IdCollaborateur)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The path id is read from UtilisateurDroits before Executer runs, so a null
        /// UtilisateurDroits throws NullReferenceException to the caller instead of being stored on
        /// the response.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, ModifierDroitsCollaborateurRequest requete)
            => Executer(new ReponseService(), contexte, "PUT", $"droits/{E(requete.UtilisateurDroits.IdCollaborateur)}", requete.UtilisateurDroits.ToAPIRestValue());
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SupprimerDroitCollaborateur
{
    /// <summary>SupprimerDroitCollaborateur : DELETE droits/{E(requete.IdSacre)}</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// With no body, DELETE carries the function and level in the query; each is dropped only
        /// if its text is empty.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SupprimerDroitCollaborateurRequest requete)
            => Executer(new ReponseService(), contexte, "DELETE", $"droits/{E(requete.IdSacre)}?" + Query(("fonction", requete.Fonction.ToAPIRestValue().ToString()), ("niveau", requete.Niveau.ToAPIRestValue().ToString())));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetEtatMention
{
    /// <summary>GetEtatMention : GET actes/{E(requete.ChronoMicen)}/mentions/{E(requete.Index)}/etat</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Both the deed chrono and the mention index are escaped into the path.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetEtatMentionRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/mentions/{E(requete.Index)}/etat");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SignerMention
{
    /// <summary>SignerMention : POST actes/{E(requete.PostMentionClient.ChronoMicen)}/mentions</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The chrono for the path is read from the DTO, which is then converted with the context
        /// to form the body.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SignerMentionRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"actes/{E(requete.PostMentionClient.ChronoMicen)}/mentions", requete.PostMentionClient.ToAPIRestValue(contexte));
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetAttestationDepotNote
{
    /// <summary>GetAttestationDepotNote : GET actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/preuve</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Proof of a note's deposit; GetAttestationSignatureNote reads the signature attestation
        /// instead.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetAttestationDepotNoteRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/preuve");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetAttestationSignatureNote
{
    /// <summary>GetAttestationSignatureNote : GET actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/attestation</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// The note's signature attestation, next to the preuve path of the deposit proof.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetAttestationSignatureNoteRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/attestation");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetCopieNote
{
    /// <summary>GetCopieNote : GET actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/copie</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Copied from the request, together with Index, to tie the copy to its note.
        /// </summary>
        public string ChronoMicen { get; set; }
        public string Index { get; set; }
        /// <summary>
        /// Both parts are escaped, so an empty index gives "notes//copie".
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetCopieNoteRequest requete)
            => Executer(new ReponseService { ChronoMicen = requete.ChronoMicen, Index = requete.Index, }, contexte, "GET", $"actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/copie");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetEtatNote
{
    /// <summary>GetEtatNote : GET actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/etat</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// Reads a single note's state by deed chrono and note index.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetEtatNoteRequest requete)
            => Executer(new ReponseService(), contexte, "GET", $"actes/{E(requete.ChronoMicen)}/notes/{E(requete.Index)}/etat");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.GetListeNotes
{
    /// <summary>GetListeNotes : GET actes/{E(requete.ChronoMicen)}/notes</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// A 404 means the deed has no notes, not an error.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, GetListeNotesRequest requete)
            => Executer(new ReponseService { HttpStatusCode404meansNoValues = true, }, contexte, "GET", $"actes/{E(requete.ChronoMicen)}/notes");
    }
}

namespace Ralbenex.GALRONEX.Services.APIRest.References.SignerNote
{
    /// <summary>SignerNote : POST actes/{E(requete.PostNoteClient.ChronoMicen)}/notes</summary>
    public class ReponseService : Model.ReponseServiceOperation
    {
        /// <summary>
        /// As for mentions, the chrono for the path is taken from the DTO, which is converted with
        /// the context as the body.
        /// </summary>
        public static ReponseService Envoyer(MinutierContext contexte, SignerNoteRequest requete)
            => Executer(new ReponseService(), contexte, "POST", $"actes/{E(requete.PostNoteClient.ChronoMicen)}/notes", requete.PostNoteClient.ToAPIRestValue(contexte));
    }
}
