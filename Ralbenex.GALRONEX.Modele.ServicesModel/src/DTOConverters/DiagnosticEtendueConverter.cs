/*
 * Maps the model's diagnostic extent onto the REST API's extent enumeration, with one case per
 * handled value.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class DiagnosticEtendueConverter
    {
        public static Services.DTO.APIRestDTO.Enumerations.DiagEtendue ToAPIRestValue(
            this DiagnosticEtendue etendue)
        {
            switch (etendue)
            {
                case DiagnosticEtendue.Profond:
                    // Profond has no counterpart of the same name and is sent as Complet.
                    return Services.DTO.APIRestDTO.Enumerations.DiagEtendue.Complet;
                case DiagnosticEtendue.Leger:
                    return Services.DTO.APIRestDTO.Enumerations.DiagEtendue.Leger;
                default:
                    // Any other value, including an undefined integer cast to the enum, throws
                    // instead of being sent.
                    throw new ArgumentOutOfRangeException(nameof(etendue));
            }
        }
    }
}
