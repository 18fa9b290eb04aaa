/*
 * Message templates for job and service events, written in French; the numbered placeholders take
 * the job or trigger values.
 */
namespace Ralbenex.Update.Client.Service
{
    internal static class Messages
    {
        public const string PlanificationJob = "Planification du job {0}";
        public const string ReplanificationJob = "Replanification du job {0}";
        public const string ExecutionJob = "Exécution du job {0}";
        public const string FinExecutionJob = "Fin de l'exécution du job {0}";
        /// <summary>
        /// Takes three arguments in order (trigger, start, interval), and the \n splits it over two
        /// lines.
        /// </summary>
        public const string DetailTrigger = "Détail de la planification :\ntrigger:{0}, démarrage:{1}, intervalle:{2}";
        public const string ExceptionJob = "Erreur lors de l'exécution du job {0}";
        public const string ErreurConnexionService = "Erreur lors de la connexion au service RALBENEX Update";
    }
}
