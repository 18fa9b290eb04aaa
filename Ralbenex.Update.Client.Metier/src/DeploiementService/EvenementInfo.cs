using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ralbenex.Update.Client.Metier.DeploiementService
{
    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.Update.Server.Metier")]
    public class EvenementInfo
    {
        private DateTime dateField;
        private bool dateFieldSpecified;
        private string descriptionField;
        private int eventIdField;
        private bool eventIdFieldSpecified;
        private int idTypeEvenementField;
        private bool idTypeEvenementFieldSpecified;
        private string ordinateurField;
        private string sourceField;
        private string utilisateurField;

        public EvenementInfo()
        {
        }

        public EvenementInfo(EventLogEntry evt)
            : this()
        {
            Date = evt.TimeGenerated == DateTime.MinValue ? evt.TimeWritten : evt.TimeGenerated;
            DateSpecified = true;
            EventId = (int)evt.InstanceId;
            EventIdSpecified = true;
            switch (evt.EntryType)
            {
                case EventLogEntryType.Information:
                    IdTypeEvenement = 1;
                    IdTypeEvenementSpecified = true;
                    break;
                case EventLogEntryType.Warning:
                    IdTypeEvenement = 2;
                    IdTypeEvenementSpecified = true;
                    break;
                case EventLogEntryType.Error:
                    IdTypeEvenement = 3;
                    IdTypeEvenementSpecified = true;
                    break;
            }
            Description = evt.Message;
            Ordinateur = evt.MachineName;
            Source = evt.Source;
            Utilisateur = evt.UserName;
        }

        public DateTime Date
        {
            get { return dateField; }
            set { dateField = value; }
        }

        [XmlIgnore]
        public bool DateSpecified
        {
            get { return dateFieldSpecified; }
            set { dateFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        public int EventId
        {
            get { return eventIdField; }
            set { eventIdField = value; }
        }

        [XmlIgnore]
        public bool EventIdSpecified
        {
            get { return eventIdFieldSpecified; }
            set { eventIdFieldSpecified = value; }
        }

        public int IdTypeEvenement
        {
            get { return idTypeEvenementField; }
            set { idTypeEvenementField = value; }
        }

        [XmlIgnore]
        public bool IdTypeEvenementSpecified
        {
            get { return idTypeEvenementFieldSpecified; }
            set { idTypeEvenementFieldSpecified = value; }
        }

        [XmlElement(IsNullable = true)]
        public string Ordinateur
        {
            get { return ordinateurField; }
            set { ordinateurField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string Source
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string Utilisateur
        {
            get { return utilisateurField; }
            set { utilisateurField = value; }
        }
    }
}
