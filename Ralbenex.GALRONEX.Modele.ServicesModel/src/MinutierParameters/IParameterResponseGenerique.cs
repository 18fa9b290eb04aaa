/*
 * Declares the result shape of a service call: technical and business error texts with their
 * flags, the generic service reply, a message, the JSON exception, the structured reply message
 * and a trace operation. IParameterResponse<T> adds the typed ReponseDTO.
 */
using System;
using Ralbenex.GALRONEX.Services.APIRest.Component;
using Ralbenex.GALRONEX.Services.APIRest.Model;
using Ralbenex.GALRONEX.Services.APIRest.Service;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters
{
    public interface IParameterResponseGenerique
    {
        bool HasErreurTechnique { get; }
        bool HasErreurMetier { get; }
        /// <summary>
        /// The three flags are read-only, so each implementer decides how they are derived.
        /// </summary>
        bool HasErreur { get; }

        string ErreurTechnique { get; set; }
        string ErreurMetier { get; set; }

        ReponseServiceGenerique ReponseService { get; set; }

        String Message { get; set; }

        Exception JsonException { get; set; }

        void Trace();

        ReponseMessageStructure ReponseMessageStructure { get; set; }
    }

    public interface IParameterResponse<T> : IParameterResponseGenerique
    {
        /// <summary>
        /// The typed payload sits beside the error fields inherited from the generic interface.
        /// </summary>
        T ReponseDTO { get; set; }
    }
}
