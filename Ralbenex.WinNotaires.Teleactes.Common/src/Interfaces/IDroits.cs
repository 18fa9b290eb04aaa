/*
 * Contract exposing read-write commune name, commune code and department code strings.
 */
using System;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface IDroits
    {
        String Commune { get; set; }
        String CodeCommune { get; set; }
        String CodeDepartement { get; set; }
    }
}
