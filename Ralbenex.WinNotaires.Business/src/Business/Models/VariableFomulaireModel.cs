using System.Collections.ObjectModel;

namespace Ralbenex.WinNotaires.Business.Models
{
    /// <summary>A kind of form variable (client, property…) with the items chosen for it.</summary>
    public class VariableFomulaireModel
    {
        public TypeVariableFormulaire TypeVariable { get; set; }

        public ObservableCollection<object> ItemsCollection { get; set; }
    }
}
