/*
 * Return flow kinds with no attributes, so serialization uses the member names; Indetermine, first
 * and valued 0, is the default.
 */
using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
    public enum TypeFluxRetourEtatCivil
    {
        Indetermine,
        ETATCIVIL_REPONSE_SCEC,

        ETATCIVIL_REPONSE_V1,

        ETATCIVIL_REPONSE_VAN_V5,

        ETATCIVIL_REPONSE_VAM_V5,

        ETATCIVIL_REPONSE_VAD_V5,

        ETATCIVIL_DEMANDE_STATUT,
    }
}
