/*
 * Turns a raw service reply into a typed response. The constructor records a technical error from
 * a web exception or another exception, or otherwise the HTTP message. It then calls Deserialiser,
 * AnalyseData and Trace in that order, so overrides of the last two can rely on ReponseService and
 * ReponseDTO being set. Any exception during that sequence is logged and reported as a technical
 * error instead of propagating.
 */
using System;
using System.Net;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.APIRest.Model;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters
{
    public class ParameterResponseWithDTO<T> : ParameterResponse, IParameterResponse<T>, IParameterResponseGenerique
        where T : class
    {

        public T ReponseDTO { get; set; }

        public ParameterResponseWithDTO()
        {
        }

        public ParameterResponseWithDTO(ReponseServiceGenerique reponse) : this()
        {
            if (reponse == null)
            {
                // A null reply skips deserialisation, analysis and tracing, and only
                // ErreurTechnique is set.
                ErreurTechnique = "La réponse du service est 'null'";
            }
            else
            {
                try
                {
                    // Assigned first because Deserialiser, AnalyseData and the Trace overrides all
                    // read ReponseService.
                    ReponseService = reponse;
                    if (reponse.WebException != null)
                    {
                        ErreurTechnique = reponse.WebException.HttpStatusMessageV4;
                    }
                    else if(reponse.Exception != null)
                    {
                        ErreurTechnique = reponse.Exception.Message;
                        if(reponse.Exception.InnerException != null)
                            ErreurTechnique += Environment.NewLine + reponse.Exception.InnerException.Message;
                    }
                    else
                    {
                        Message = ReponseService.HttpMessage;
                    }

                    // Deserialisation still runs after a web or other exception, so an error body
                    // can still supply ReponseMessageStructure.
                    Deserialiser(ReponseService);
                    AnalyseData();
                    Trace();
                }
                catch (Exception exception)
                {
                    ErreurTechnique = "Une exception s'est produite lors de l'analyse de la réponse du service";
                    exception.TraceException();
                }
            }
        }

        private void Deserialiser(ReponseServiceGenerique reponse)
        {
            try
            {
                // When the body parses as T, the method returns here and the message structure is
                // not read.
                ReponseDTO = reponse.ReponseStructuree<T>();
                if (ReponseDTO != null)
                    return;

                ReponseMessageStructure = reponse.ReponseStructuree<ReponseMessageStructure>();
                if (ReponseMessageStructure != null && !string.IsNullOrEmpty(ReponseMessageStructure.Message))
                    ReponseDTO = null;

                // An HTML page replaces any parsed message with one that points to the trace
                // directory.
                if (reponse.IsReponseHTMLPage)
                {
                    ReponseMessageStructure = new ReponseMessageStructure
                    {
                        Message = "Le serveur a retourné une page HTML. (Consulter les traces sur " + ReponseService.TraceController.TraceDirectory+ ")",
                    };
                }
            }
            catch (Exception e)
            {
                // Parse failures are kept here instead of thrown, so AnalyseData still runs with
                // ReponseDTO possibly null.
                JsonException = e;
            }
        }

        protected virtual void AnalyseData()
        {
            ErreurMetier = null;
            // When the reply declares that 404 means no values, ErreurMetier stays null and the
            // response counts as a success with no data.
            if (ReponseService.StatusCode == HttpStatusCode.NotFound && ReponseService.HttpStatusCode404meansNoValues)
                return;

            // Only 200, 201, 202 and 204 count as success; for example, a 500 with description
            // Internal Server Error gives "Retour : 500 Internal Server Error".
            if (ReponseService.StatusCode != HttpStatusCode.OK && ReponseService.StatusCode != HttpStatusCode.NoContent && ReponseService.StatusCode != HttpStatusCode.Created && ReponseService.StatusCode != HttpStatusCode.Accepted)
            {
                ErreurMetier = string.Format("Retour : {0} {1}", (int) ReponseService.StatusCode, ReponseService.StatusDescription);

                // The server's own message replaces the status text only when no typed DTO was
                // parsed.
                if (ReponseDTO == null && ReponseMessageStructure != null
                    && !string.IsNullOrEmpty(ReponseMessageStructure.Message))
                {
                    ErreurMetier = ReponseMessageStructure.Message;
                }
            }
        }

        protected virtual void AnalyseMessageStructure()
        {
            // Reads the message structure again from the stored reply and replaces whatever
            // Deserialiser set.
            ReponseMessageStructure = ReponseService.ReponseStructuree<ReponseMessageStructure>();
        }
    }
}
