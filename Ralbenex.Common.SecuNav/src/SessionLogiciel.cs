/*
 * Describes a persisted software session, with a Guid key and creation and last-change date
 * columns, identified by module and client code, which are the two keys the plug-in uses to list
 * sessions. Each setter calls NotifyChange only when the value really changes.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Session ouverte d'un module chez un client (secunav.SESSION_LOGICIEL).
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.SESSION_LOGICIEL", "ID_SESSION_LOGICIEL", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class SessionLogiciel : StoredObject<SessionLogiciel, Guid>
    {
        private string _idModule;
        private string _codeClient;

        public SessionLogiciel()
        {
        }

        [StorageInfo("ID_MODULE")]
        public string IdModule
        {
            get { return _idModule; }
            set
            {
                // object.Equals copes with null on either side, so assigning the same value, null
                // included, raises no notification.
                if (!object.Equals(value, _idModule))
                {
                    _idModule = value;
                    NotifyChange("IdModule");
                }
            }
        }

        [StorageInfo("CODE_CLIENT")]
        public string CodeClient
        {
            get { return _codeClient; }
            set
            {
                if (!object.Equals(value, _codeClient))
                {
                    _codeClient = value;
                    NotifyChange("CodeClient");
                }
            }
        }

    }
}
