using System;
using Ralbenex.Windows.Forms;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Represente un message de validation, composé d'un message mais aussi d'une property name pour
    /// pointer sur l'informations dont on parle. Ex : Le code postal doit contenir 5 caractères
    /// </summary>
    public class ValidationMessage
    {
        /// <summary>
        /// Nom de la propriété sur laquelle, le message fait référence. Ex : si on met une date à la fin de l'avenant de 1988
        /// le nom de la propriété sera FinAvenant
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// Message de validation composé d'un message
        /// Ex: La date est ancienne
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Objet à l'origine du message de validation
        /// </summary>
        public IValidable ValidatedObject { get; set; }
        /// <summary>
        /// Type de l'erreur de validation
        /// Erreur : Message qui justifie une action non prise en compte par le logiciel
        /// Avertissement : Message qui ne justifie pas une action non prise en compte par le logiciel
        /// </summary>
        public MessageType MessageType { get; set; }
    }
}
