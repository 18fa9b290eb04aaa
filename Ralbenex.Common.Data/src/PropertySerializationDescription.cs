using System.Reflection;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Classe utilisée pour l'initialisation de classe
    /// </summary>
    internal class PropertySerializationDescription
    {
        public PropertyInfo PropertyInfo;
        /// <summary>
        /// Stays 1 when built with the parameterless constructor.
        /// </summary>
        public int Niveau = 1;

        public PropertySerializationDescription(PropertyInfo pi,int niveauAttribute)
        {
            PropertyInfo = pi;
            Niveau = niveauAttribute;
        }

		/// <summary>
		/// Constructeur par défaut
		/// </summary>		
		public PropertySerializationDescription()
		{
		}
	}
}
