/*
 * Holds the signing records of one session, with a wrapping cursor over the current record and
 * lookups by CRPCEN. Queries over all records report completion, pending participant notaries and
 * whether the instrumenting notary has signed. DisposeItems releases every record's document.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
    public class Recueils: ObservableCollection<Recueil>
    {
        public Recueils()
        { }

        /// <summary>
        /// Each collection keeps its own cursor, so advancing one leaves the others' current sheet.
        /// </summary>
        int indexCurrentRecueil = 0;

        /// <summary>
        /// Resets the cursor to the first record when items were removed below it.
        /// </summary>
        public void SetCurrentRecueil()
        {
            if (indexCurrentRecueil >= Count)
                indexCurrentRecueil = 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        /// <summary>
        /// Obtient le recueil courant de cette property
        /// </summary>
        public Recueil FirstRecueil
        {
            get
            {
                return CurrentRecueil;
            }
        }
        /// <summary>
        /// Wraps around: with three records, moving from index 2 goes back to 0.
        /// </summary>
        public void NextRecueil()
        {
            indexCurrentRecueil++;
            if (indexCurrentRecueil >= Count)
                indexCurrentRecueil = 0;
        }

        /// <summary>
        /// Obtient le recueil courant de cette property
        /// </summary>
        public Recueil CurrentRecueil
        {
            get
            {
                if (Count == 0)
                    return null;

                if (indexCurrentRecueil >= Count)
                    indexCurrentRecueil = 0;

                return this[indexCurrentRecueil];
            }
        }

        /// <summary>
        /// Obtient le notaire clé réal du recueil dont le notaire correspond au crpcen passé en parametre
        /// </summary>
        public NotaireRecueil GetNotaireByCrpcen(string crpcen)
        {
            Recueil r = GetRecueilByCrpcen(crpcen);
            if (r == null)
                return null;
            return r.NotaireRecueil;
        }

        /// <summary>
        /// Matches on the start of the notary's key identifier and returns the first such record,
        /// or null when none match.
        /// </summary>
        public Recueil GetRecueilByCrpcen(string crpcen)
        {
            return this.FirstOrDefault(r => r.NotaireRecueil.Identifiant.StartsWith(crpcen));
        }

        public bool ContainsClercHabilite()
        {
            return this.Any(r => r.ClercRecueilExist);
        }

        public bool ExistsUnsignedRecueilNotaireParticipant()
        {
            return this.Any(r => r.EtatRecueil != EtatRecueil.MapCompleted && r.RoleNotaire == RoleNotaire.Participant);
        }

        /// <summary>
        /// Lists the CRPCEN of each participant record whose notary has no certificate, separated
        /// by ", ", for example "A, B"; returns an empty string when there are none.
        /// </summary>
        public string UnsignedRecueilNotaireParticipantDescription()
        {
            List<Recueil> recueils = this.Where(r => (r.NotaireRecueil?.Certificat == null && r.RoleNotaire == RoleNotaire.Participant)).ToList();
            StringBuilder sb=null;
            foreach(Recueil r in recueils)
            {
                if (sb == null)
                    sb = new StringBuilder(r.CrpcenRecueil);
                else
                    sb.Append(", " + r.CrpcenRecueil);
            }
            return sb == null ? string.Empty : sb.ToString();
        }

        /// <summary>
        /// All returns true when the collection is empty.
        /// </summary>
        public bool Complets()
        {
            return this.All(r => r.EtatRecueil == EtatRecueil.MapCompleted);
        }

        public Recueil GetRecueilNotaireInstrumentaire()
        {
            return this.Where(r => r.RoleNotaire == RoleNotaire.Instrumentaire).FirstOrDefault();
        }

        /// <summary>
        /// The session counts as finished only when the instrumenting notary has signed; it is
        /// false when there is no instrumenting record or it has no notary.
        /// </summary>
        public bool IsSeanceSignatureTerminee()
        {
            Recueil recueilNotaireInstrumentaire = GetRecueilNotaireInstrumentaire();
            if (recueilNotaireInstrumentaire?.NotaireRecueil == null)
                return false;
            return recueilNotaireInstrumentaire.NotaireRecueil.IsSignatureApposee;
        }

        /// <summary>
        /// Matches CrpcenRecueil exactly, unlike the prefix match in GetRecueilByCrpcen, and leaves
        /// everything unchanged when no record matches.
        /// </summary>
        public void SetEtatRecueilByCrpcen(string crpcen, EtatRecueil etat)
        {
            Recueil recueil = this.Where(r => r.CrpcenRecueil == crpcen).FirstOrDefault();
            if (recueil != null)
                recueil.EtatRecueil = etat;
        }

        public bool RecueilByCrpcenComplet(string crpcenUtilisateur)
        {
            Recueil recueil = this.Where(r => r.CrpcenRecueil == crpcenUtilisateur).FirstOrDefault();
            return recueil.EtatRecueil == EtatRecueil.MapCompleted;
        }
        /// <summary>
        /// Items stay in the collection; Recueil.Dispose ignores later calls, so repeating this
        /// does nothing more.
        /// </summary>
        public void DisposeItems()
        {
            foreach(Recueil r in this)
            {
                if (r != null)
                    r.Dispose();
            }
        }
    }
}
