/*
 * Derives symmetric keys from this machine's hardware and OS serial numbers and uses them through
 * CryptoUtil to encrypt and decrypt strings. Crypter encrypts the same text up to three times.
 * Each copy uses a key from a different identifier source: machine or motherboard serial, Windows
 * serial, system volume serial. The copies are joined with "§", so Decrypter can still recover the
 * text if one identifier changes. CleChiffrementEchange picks a single key by the same source
 * priority and caches it as Base64 for server messages. Every key passes through
 * ObtenirCleCryptage, which shapes any identifier into exactly 32 bytes.
 */
using System;
using System.Text;
using Ralbenex.Common.Text;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    public static class CryptoHelper
    {
        /// <summary>
        /// Stays null until some source yields a usable serial, so the getter repeats every lookup
        /// on each call until one succeeds.
        /// </summary>
        private static string _cleChiffrementEchange;

        public static string CleChiffrementEchange
        {
            get
            {
                // Sources are tried in priority order: machine serial, motherboard serial, Windows
                // serial, system volume serial. The first usable one is cached and returned.
                if (_cleChiffrementEchange == null)
                {
                    // Machine and motherboard share one try block, so an exception while reading
                    // the machine serial also skips the motherboard and goes straight to the
                    // Windows serial.
                    try
                    {
                        var numeroMachine = SerialNumberHelper.GetNumeroSerieMachine();
                        // The second test also rejects serials made only of whitespace, which
                        // IsNullOrEmpty alone accepts; the Windows and volume sources below get
                        // only the IsNullOrEmpty test.
                        if (!String.IsNullOrEmpty(numeroMachine) && !String.IsNullOrEmpty(numeroMachine.Trim()))
                        {
                            _cleChiffrementEchange = Convert.ToBase64String(ObtenirCleCryptage(numeroMachine));
                            return _cleChiffrementEchange;
                        }

                        var numeroCarteMere = SerialNumberHelper.GetNumeroSerieCarteMere();
                        if (!String.IsNullOrEmpty(numeroCarteMere) && !String.IsNullOrEmpty(numeroCarteMere.Trim()))
                        {
                            _cleChiffrementEchange = Convert.ToBase64String(ObtenirCleCryptage(numeroCarteMere));
                            return _cleChiffrementEchange;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        var numeroWindows = SerialNumberHelper.GetNumeroSerieWindows();
                        if (!String.IsNullOrEmpty(numeroWindows))
                        {
                            _cleChiffrementEchange = Convert.ToBase64String(ObtenirCleCryptage(numeroWindows));
                            return _cleChiffrementEchange;
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The first character of the system directory is the system drive letter,
                        // e.g. "C" for C:\Windows.
                        var lecteurSysteme = Environment.SystemDirectory.Substring(0, 1);
                        var numeroVolume = SerialNumberHelper.GetNumeroSerieVolume(lecteurSysteme);
                        if (!String.IsNullOrEmpty(numeroVolume))
                        {
                            _cleChiffrementEchange = Convert.ToBase64String(ObtenirCleCryptage(numeroVolume));
                            return _cleChiffrementEchange;
                        }
                    }
                    catch
                    {
                    }
                }
                // Still null here when every source was empty or threw.
                return _cleChiffrementEchange;
            }
        }

        /// <summary>
        /// A leading "?" marks an encrypted server message: the prefix is dropped and the rest is
        /// decrypted with the exchange key, and any other string comes back unchanged. The key is
        /// decoded before the prefix test, so when no key could be derived,
        /// Convert.FromBase64String receives null and throws even for plain messages.
        /// </summary>
        public static string DecrypterMessageServeur(string chaine)
        {
            var cle = Convert.FromBase64String(CleChiffrementEchange);
            if (chaine.StartsWith("?"))
                return CryptoUtil.DecrytpeSymetrique(chaine.Substring(1), cle);

            return chaine;
        }

        /// <summary>
        /// Each of the three parts stays empty when its serial is missing or its step throws, e.g.
        /// with no Windows serial the result has the shape "A§§C". A whitespace-only machine serial
        /// counts as present here, unlike in CleChiffrementEchange. The motherboard is used only
        /// when the machine serial is empty.
        /// </summary>
        public static string Crypter(string chaine)
        {
            var partieMachine = String.Empty;
            var partieWindows = String.Empty;
            var partieVolume = String.Empty;

            try
            {
                var numeroMachine = SerialNumberHelper.GetNumeroSerieMachine();
                if (!String.IsNullOrEmpty(numeroMachine))
                {
                    partieMachine = CryptoUtil.CrypteSymetrique(chaine, ObtenirCleCryptage(numeroMachine));
                }
                else
                {
                    var numeroCarteMere = SerialNumberHelper.GetNumeroSerieCarteMere();
                    if (!String.IsNullOrEmpty(numeroCarteMere))
                        partieMachine = CryptoUtil.CrypteSymetrique(chaine, ObtenirCleCryptage(numeroCarteMere));
                }
            }
            catch
            {
            }

            try
            {
                var numeroWindows = SerialNumberHelper.GetNumeroSerieWindows();
                if (!String.IsNullOrEmpty(numeroWindows))
                    partieWindows = CryptoUtil.CrypteSymetrique(chaine, ObtenirCleCryptage(numeroWindows));
            }
            catch
            {
            }

            try
            {
                var lecteurSysteme = Environment.SystemDirectory.Substring(0, 1);
                var numeroVolume = SerialNumberHelper.GetNumeroSerieVolume(lecteurSysteme);
                if (!String.IsNullOrEmpty(numeroVolume))
                    partieVolume = CryptoUtil.CrypteSymetrique(chaine, ObtenirCleCryptage(numeroVolume));
            }
            catch
            {
            }

            // Argument {0} is the separator, so the output always holds the three parts in fixed
            // positions with two "§" between them, which is what Decrypter checks for.
            return String.Format("{1}{0}{2}{0}{3}", "§", partieMachine, partieWindows, partieVolume);
        }

        /// <summary>
        /// Returns the first successful decryption, or null when none succeeds. A key counts as
        /// wrong only when CryptoUtil throws, so any call that returns normally is taken as the
        /// result.
        /// </summary>
        public static string Decrypter(string chaineCryptee)
        {
            // A string without separator was encrypted under a single key, so every disk serial is
            // tried, then a freshly read disk list, then every volume serial.
            if (!chaineCryptee.Contains("§"))
            {
                var numerosDisques = SerialNumberHelper.GetNumeroSerieDisques();
                if (numerosDisques != null)
                {
                    foreach (var numero in numerosDisques)
                    {
                        try
                        {
                            // A decryption that throws is treated as the wrong key, and the loop
                            // moves on to the next serial.
                            return CryptoUtil.DecrytpeSymetrique(chaineCryptee, ObtenirCleCryptage(numero));
                        }
                        catch
                        {
                        }
                    }
                }

                numerosDisques = SerialNumberHelper.GetNumeroSerieDisques();
                if (numerosDisques != null)
                {
                    foreach (var numero in numerosDisques)
                    {
                        try
                        {
                            return CryptoUtil.DecrytpeSymetrique(chaineCryptee, ObtenirCleCryptage(numero));
                        }
                        catch
                        {
                        }
                    }
                }

                var numerosVolumes = SerialNumberHelper.GetNumeroSerieVolumes();
                if (numerosVolumes != null)
                {
                    foreach (var numero in numerosVolumes)
                    {
                        try
                        {
                            return CryptoUtil.DecrytpeSymetrique(chaineCryptee, ObtenirCleCryptage(numero));
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                // Segment i is decrypted only with a key from the same source that Crypter used
                // for position i.
                var parties = chaineCryptee.Split('§');

                // An empty segment means Crypter had no key for that source, so it is skipped.
                if (parties.Length > 0 && !String.IsNullOrEmpty(parties[0]))
                {
                    try
                    {
                        var numeroMachine = SerialNumberHelper.GetNumeroSerieMachine();
                        if (!String.IsNullOrEmpty(numeroMachine))
                            return CryptoUtil.DecrytpeSymetrique(parties[0], ObtenirCleCryptage(numeroMachine));
                    }
                    catch
                    {
                    }

                    // Unlike Crypter, the motherboard key is tried even when a machine serial
                    // exists, as long as the machine attempt did not return a result.
                    try
                    {
                        var numeroCarteMere = SerialNumberHelper.GetNumeroSerieCarteMere();
                        if (!String.IsNullOrEmpty(numeroCarteMere))
                            return CryptoUtil.DecrytpeSymetrique(parties[0], ObtenirCleCryptage(numeroCarteMere));
                    }
                    catch
                    {
                    }
                }

                if (parties.Length > 1 && !String.IsNullOrEmpty(parties[1]))
                {
                    try
                    {
                        var numeroWindows = SerialNumberHelper.GetNumeroSerieWindows();
                        if (!String.IsNullOrEmpty(numeroWindows))
                            return CryptoUtil.DecrytpeSymetrique(parties[1], ObtenirCleCryptage(numeroWindows));
                    }
                    catch
                    {
                    }
                }

                if (parties.Length > 2 && !String.IsNullOrEmpty(parties[2]))
                {
                    try
                    {
                        var lecteurSysteme = Environment.SystemDirectory.Substring(0, 1);
                        var numeroVolume = SerialNumberHelper.GetNumeroSerieVolume(lecteurSysteme);
                        if (!String.IsNullOrEmpty(numeroVolume))
                            return CryptoUtil.DecrytpeSymetrique(parties[2], ObtenirCleCryptage(numeroVolume));
                    }
                    catch
                    {
                    }
                }
            }

            // Reached when no candidate key produced a result.
            return null;
        }

        /// <summary>
        /// Construit une clé de 32 octets à partir de la chaîne, tronquée ou complétée par répétition
        /// </summary>
        private static byte[] ObtenirCleCryptage(string chaine)
        {
            // Non-ASCII characters become '?' under ASCII encoding, so serials that differ only in
            // such characters give the same key.
            var cle = Encoding.ASCII.GetBytes(chaine);
            if (cle.Length > 32)
            {
                Array.Resize(ref cle, 32);
            }
            else if (cle.Length < 32)
            {
                var longueur = cle.Length;
                Array.Resize(ref cle, 32);
                // j trails i and only reads bytes already filled, so the source repeats
                // periodically: "ABC123" (6 bytes) becomes "ABC123ABC123ABC123ABC123ABC123AB".
                for (int i = longueur, j = 0; i < 32; i++, j++)
                {
                    cle[i] = cle[j];
                }
            }
            return cle;
        }
    }
}
