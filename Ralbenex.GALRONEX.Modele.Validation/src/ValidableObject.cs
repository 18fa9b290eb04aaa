/*
 * Base for model objects that validate themselves: Validate runs the object's own rule list and
 * then each child object, recursively, and stores the combined outcome in RulesValidated.
 * InvalidRulesSynthese and ToTrace turn the results left by the last validation into text, so
 * Validate has to run before them. XmlIgnore keeps this validation state out of XML serialization.
 */
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    [System.Runtime.Serialization.DataContract]
    public abstract class ValidableObject
    {
        [System.Xml.Serialization.XmlIgnore]
        public Validators Validators { set; get; }

        [System.Xml.Serialization.XmlIgnore]
        public ValidableObjects ValidableObjects { set; get; }

        /// <summary>
        /// Null until Validate has run; after that it is true only if every rule and every child
        /// object passed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool? RulesValidated { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string InvalidRulesSynthese
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (Validators != null)
                {
                    // Failures from this object's own rules come before failures from its children
                    // in the combined text.
                    string s = Validators.InvalidRulesSynthese;
                    if (!string.IsNullOrWhiteSpace(s))
                        sb.Append(s);
                }
                if (ValidableObjects != null)
                {
                    string s = ValidableObjects.InvalidRulesSynthese;
                    if (!string.IsNullOrWhiteSpace(s))
                        sb.Append(s);
                }
                return sb.ToString();
            }
        }

        public virtual void Validate()
        {
            // With no Validators the object's own rules count as passed, so the child objects
            // decide the result.
            bool validatorsValidated = Validators==null || Validators.ValidateRules();
            bool objectsValidated = true;            
            if (ValidableObjects != null)
                objectsValidated &= ValidableObjects.ValidateObjects();

            RulesValidated = validatorsValidated & objectsValidated;
        }

        public virtual StringBuilder ToTrace(int indentLevel = 0)
        {
            // An object with neither rules nor children gives an empty trace, with no header line.
            if (Validators == null && ValidableObjects == null) return new StringBuilder();
            // Each indent level is five spaces, so level 2 prefixes each line with ten spaces.
            string indent = new string(' ', indentLevel * 5);
            StringBuilder sb = new StringBuilder();
            
            sb.AppendLine(indent + "Validation : " + this.GetType().Name);
            sb.AppendLine(indent + "-------------------------------------------------------------------------------------------------------");
            sb.AppendLine();

            if (Validators != null)
                sb.AppendLine(Validators?.ToTracesKO(indentLevel).ToString()).AppendLine();

            // Children are traced one level deeper than this object, because TraceAll increments
            // the level before tracing them.
            if (ValidableObjects != null)
                sb.AppendLine(ValidableObjects?.TraceAll(indentLevel).ToString()).AppendLine();

            return sb;
        }
    }
}
