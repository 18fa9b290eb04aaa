/*
 * Holds the outcome fields shared by the service responses: technical and business error texts,
 * the HTTP message, any structured error message and any deserialisation exception. HasErreur is
 * true when either error text is non-empty. ReponseService and JsonException carry XmlIgnore, so
 * XmlSerializer skips them.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.APIRest.Model;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters
{
    public class ParameterResponse
    {
        public ReponseMessageStructure ReponseMessageStructure { get; set; }

        public bool HasErreurTechnique
        {
            get { return !string.IsNullOrEmpty(ErreurTechnique); }
        }

        public bool HasErreurMetier
        {
            get { return !string.IsNullOrEmpty(ErreurMetier); }
        }

        public bool HasErreur
        {
            get { return HasErreurMetier || HasErreurTechnique;}
        }


        public string ErreurTechnique { get; set; }

        public string ErreurMetier { get; set; }

        [XmlIgnore]
        public ReponseServiceGenerique ReponseService { get; set; }

        public string Message { get; set; }

        [XmlIgnore]
        public Exception JsonException { get; set; }

        public ParameterResponse()
        {
            ErreurTechnique = null;
            ErreurMetier = null;
            JsonException = null;
        }
        /// <summary>
        /// Derived responses override this to write their trace; the base does nothing.
        /// </summary>
        public virtual void Trace()
        {

        }

    }
}
