/*
 * Declares an exception type with no added state, built through the three standard Exception
 * constructor forms.
 */
using System;

namespace Ralbenex.GED.Metier {
  public class FileLockedException : Exception {
    public FileLockedException() { }
    public FileLockedException(string message, Exception innerException) : base (message, innerException) { }
    public FileLockedException(string msg) : base(msg) { }
  }
}
