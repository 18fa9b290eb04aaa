/*
 * Holds a process-wide IUISerializer whose default instance passes named string values to and from
 * Data.ParametresIni.
 */
using Ralbenex.Common.Controls.UI;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    public class UISerializer : IUISerializer
    {
        private static IUISerializer _serializer;

        /// <summary>
        /// Created on first read. Assigning replaces it for all later callers, and assigning null
        /// makes the next read create a new default.
        /// </summary>
        public static IUISerializer Current
        {
            get
            {
                if (_serializer == null)
                    _serializer = new UISerializer();

                return _serializer;
            }
            set
            {
                _serializer = value;
            }
        }

        private UISerializer()
        { }

        #region IUISerializer Membres

        void IUISerializer.StoreData(string variableName, string value)
        {
            Data.ParametresIni.WriteWinIniValue(variableName, value);
        }

        string IUISerializer.ReadData(string variableName)
        {
            return Data.ParametresIni.ReadWinIniValue(variableName);
        }

        #endregion
    }
}
