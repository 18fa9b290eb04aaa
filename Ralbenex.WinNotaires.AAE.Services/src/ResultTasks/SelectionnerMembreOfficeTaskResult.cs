/*
 * Adds a CarteOffice value to the shared success and error fields.
 */
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.WinNotaires.AAE.Services.ResultTasks
{
    public class SelectionnerMembreOfficeTaskResult : TaskResultBase
    {
        public CarteOffice CarteOffice { get; set; }
    }
}
