/*
 * Records one use of a prepaid credit: who used it, on which computer, and up to five free
 * information fields. Records are stored in secunav.CONSOMMATION or handed to the SecuNav plugin
 * when one is loaded. Each property setter raises NotifyChange only when the value actually
 * differs, so unchanged assignments do not mark the object as modified. Save gives a new record
 * its id before either path. ObtenirConsommationsAvantDate reads back records older than a
 * cut-off, making the same choice between plugin and table.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Utilisation d'un crédit prépayé (secunav.CONSOMMATION), envoyée ensuite au service des licences.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.CONSOMMATION", "ID_CONSOMMATION", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Consommation : StoredObject<Consommation, Guid>
    {
        private string _idCredit;
        private string _loginUtilisateur;
        private string _compteWindows;
        private string _ordinateur;
        private string _commentaire;
        private string _info1;
        private string _info2;
        private string _info3;
        private string _info4;
        private string _info5;
        /// <summary>
        /// Defaults to the moment the object is built, so a new record carries its creation time
        /// unless DateConsommation is set.
        /// </summary>
        private DateTime _dateConsommation = DateTime.Now;

        public Consommation()
        {
        }

        [StorageInfo("ID_CREDIT")]
        public string IdCredit
        {
            get { return _idCredit; }
            set
            {
                // object.Equals handles null on either side: going from null to null is no change,
                // while going from null to a value is one.
                if (!object.Equals(value, _idCredit))
                {
                    _idCredit = value;
                    NotifyChange("IdCredit");
                }
            }
        }

        [StorageInfo("LOGIN_UTILISATEUR")]
        public string LoginUtilisateur
        {
            get { return _loginUtilisateur; }
            set
            {
                if (!object.Equals(value, _loginUtilisateur))
                {
                    _loginUtilisateur = value;
                    NotifyChange("LoginUtilisateur");
                }
            }
        }

        [StorageInfo("COMPTE_WINDOWS")]
        public string CompteWindows
        {
            get { return _compteWindows; }
            set
            {
                if (!object.Equals(value, _compteWindows))
                {
                    _compteWindows = value;
                    NotifyChange("CompteWindows");
                }
            }
        }

        [StorageInfo("ORDINATEUR")]
        public string Ordinateur
        {
            get { return _ordinateur; }
            set
            {
                if (!object.Equals(value, _ordinateur))
                {
                    _ordinateur = value;
                    NotifyChange("Ordinateur");
                }
            }
        }

        [StorageInfo("COMMENTAIRE")]
        public string Commentaire
        {
            get { return _commentaire; }
            set
            {
                if (!object.Equals(value, _commentaire))
                {
                    _commentaire = value;
                    NotifyChange("Commentaire");
                }
            }
        }

        [StorageInfo("INFO1")]
        public string Info1
        {
            get { return _info1; }
            set
            {
                if (!object.Equals(value, _info1))
                {
                    _info1 = value;
                    NotifyChange("Info1");
                }
            }
        }

        [StorageInfo("INFO2")]
        public string Info2
        {
            get { return _info2; }
            set
            {
                if (!object.Equals(value, _info2))
                {
                    _info2 = value;
                    NotifyChange("Info2");
                }
            }
        }

        [StorageInfo("INFO3")]
        public string Info3
        {
            get { return _info3; }
            set
            {
                if (!object.Equals(value, _info3))
                {
                    _info3 = value;
                    NotifyChange("Info3");
                }
            }
        }

        [StorageInfo("INFO4")]
        public string Info4
        {
            get { return _info4; }
            set
            {
                if (!object.Equals(value, _info4))
                {
                    _info4 = value;
                    NotifyChange("Info4");
                }
            }
        }

        [StorageInfo("INFO5")]
        public string Info5
        {
            get { return _info5; }
            set
            {
                if (!object.Equals(value, _info5))
                {
                    _info5 = value;
                    NotifyChange("Info5");
                }
            }
        }

        [StorageInfo("DATE_CONSOMMATION")]
        public DateTime DateConsommation
        {
            get { return _dateConsommation; }
            set
            {
                // For DateTime the comparison is by value, so reassigning the same instant raises
                // nothing.
                if (!object.Equals(value, _dateConsommation))
                {
                    _dateConsommation = value;
                    NotifyChange("DateConsommation");
                }
            }
        }

        public override void Save()
        {
            // The plugin's AjouterConsommation receives the object itself, so the id must already
            // be set when it is called.
            if (Id == Guid.Empty)
                Id = Guid.NewGuid();
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                Plugins.SecuNavPluginHelper.SecuNavPlugin.AjouterConsommation(this);
            else
                base.Save();
        }

        /// <summary>
        /// Consommations faites avant la date donnée (strictement), de la plus récente à la plus ancienne.
        /// </summary>
        public static IList<Consommation> ObtenirConsommationsAvantDate(DateTime dateLimite)
        {
            // The table query uses a strict less-than on DATE_CONSOMMATION with the newest first,
            // so a record dated exactly at dateLimite is left out.
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                return Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirConsommationsAvantDate(dateLimite);
            return LoadCollection("DATE_CONSOMMATION < @dateLimite", "DATE_CONSOMMATION DESC", new string[] { "@dateLimite" }, new object[] { dateLimite });
        }
    }
}
