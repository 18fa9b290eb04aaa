using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    [Serializable]
    public class TypeChamp : TypeChamp_base
    {
        /// <summary>
        /// Display text is Nom, which stays null until a name is set.
        /// </summary>
        public override string ToString()
        {
            return this.Nom;
        }
    }
}
