using System;

namespace Ralbenex.WinNotaires.Business
{
    /// <summary>Progress of a sub-product being written: the step's text and the percentage done.</summary>
    public class ProgressionEventArgs : EventArgs
    {
        public string Texte { get; set; }

        public int PourcentageProgression { get; set; }
    }
}
