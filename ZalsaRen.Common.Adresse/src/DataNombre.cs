using System;

namespace ZalsaRen.Common.Adresse
{
    public class DataNombre
    {
        #region Constructors and Destructors

        /// <summary>
        /// Field initializers run first, so Tab already has nine empty slots here.
        /// </summary>
        static DataNombre()
        {
            try
            {
                // Index is the number minus one: 3 maps to Tab[2], "TROIS".
                Tab[0] = "UN";
                Tab[1] = "DEUX";
                Tab[2] = "TROIS";
                Tab[3] = "QUATRE";
                Tab[4] = "CINQ";
                Tab[5] = "SIX";
                Tab[6] = "SEPT";
                Tab[7] = "HUIT";
                Tab[8] = "NEUF";
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Public Fields

        /// <summary>
        /// Readonly fixes only the array reference, not its nine slots.
        /// </summary>
        public static readonly String[] Tab = new String[9];

        #endregion
    }
}
