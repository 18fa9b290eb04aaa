/*
 * Holds the software and environment values given at construction, which only this class can
 * change, and implements IDisposable. Dispose only sets a flag and suppresses finalization, and it
 * releases nothing.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers
{
    public class MinutierContext : IDisposable
    {
        #region Proprietees

        public Logiciel Logiciel { get; private set; }
        public Environnement Environnement { get; private set; }

        #endregion

        public MinutierContext(Logiciel logiciel, Environnement environnement)
        {
            Logiciel = logiciel;
            Environnement = environnement;
        }

        #region Dispose

        bool _isDisposing;

        
        public void Dispose()
        {
            Dispose(true);
        }

        void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so finalization is suppressed only once.
            if (_isDisposing) return;

            _isDisposing = true;

            GC.SuppressFinalize(this);
        }

        #endregion
    }


}
