using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Ralbenex.Common.LogWinnot
{
    /// <summary>
    /// Static helper for opt-in tracing and named stopwatches. Nothing here is synchronized, so
    /// concurrent callers can race on the lazy dictionary and on the cached trace flag.
    /// </summary>
    public static class DebugTools
    {

        #region properties

        /// <summary>
        /// déclenche le tracage si le mode Debug est actif
        /// </summary>
        public static bool IsTraceActive
        {
            get
            {
                bool isActive;
                try
                {
                    // The debug mode is asked for once and cached for the life of the process.
                    // Later changes to ModeDetector have no effect until restart.
                    if (!_isTraceActive.HasValue)
                    {
                        if (new ModeDetector().IsDebug)
                        {
                            _isTraceActive = true;
                        }
                        else
                        {
                            _isTraceActive = false;
                        }
                    }
                    isActive = _isTraceActive.Value;
                }
                catch (Exception)
                {
                    isActive = false;
                }
                return isActive;
            }
        }

        #endregion


        #region Chronos

        /// <summary>
        /// Created on the first start. Until then every read returns zero and stop/reset do
        /// nothing.
        /// </summary>
        private static Dictionary<string, Stopwatch> _chronos = null;
        private static bool? _isTraceActive = null;

        #region start

        /// <summary>
        /// Start the default chrono
        /// </summary>
        public static void StartChrono()
        {
            StartChrono("defaultChrono");
        }


        /// <summary>
        /// Start the chrono designated by the name
        /// </summary>
        /// <param name="chronoName"></param>
        public static void StartChrono(string chronoName)
        {
            if (_chronos == null)
            {
                _chronos = new Dictionary<string, Stopwatch>();
            }
            // Starting an existing name replaces its stopwatch with a fresh one, so the earlier
            // elapsed time is lost rather than resumed.
            _chronos[chronoName] = Stopwatch.StartNew();
        }


        #endregion

        #region getElapsedTime

        /// <summary>
        /// Get the elapsed time corresponding to the default chrono
        /// </summary>
        /// <returns></returns>
        public static TimeSpan GetChronoElapsedTime()
        {
            return GetChronoElapsedTime("defaultChrono");
        }

        /// <summary>
        /// Get the elapsed time corresponding to the chrono designated by the name
        /// </summary>
        /// <param name="chronoName"></param>
        /// <returns></returns>
        public static TimeSpan GetChronoElapsedTime(string chronoName)
        {
            // An unknown name or a missing dictionary gives TimeSpan.Zero instead of throwing.
            if (_chronos == null || !_chronos.ContainsKey(chronoName))
            {
                return TimeSpan.Zero;
            }
            return _chronos[chronoName].Elapsed;
        }

        #endregion

        #region stop

        /// <summary>
        /// Stop the default Chrono
        /// </summary>
        public static void StopChrono()
        {
            StopChrono("defaultChrono");
        }


        /// <summary>
        /// Stop the chrono designated by the name
        /// </summary>
        /// <param name="chronoName"></param>
        public static void StopChrono(string chronoName)
        {
            // Once any chrono has been started, an unknown name throws KeyNotFoundException here.
            // Only the null-dictionary case is tolerated.
            if (_chronos != null)
            {
                _chronos[chronoName].Stop();
            }
        }

        #endregion

        #region reset

        /// <summary>
        /// Reset the default chrono
        /// </summary>
        public static void ResetChrono()
        {
            ResetChrono("defaultChrono");
        }

        /// <summary>
        /// Reset the chrono designated by the name
        /// </summary>
        /// <param name="chronoName"></param>
        public static void ResetChrono(string chronoName)
        {
            // Same rule as stop: this throws for a name never started once the dictionary exists.
            // Reset leaves the stopwatch stopped at zero.
            if (_chronos != null)
            {
                _chronos[chronoName].Reset();
            }
        }

        #endregion

        #endregion
    }
}
