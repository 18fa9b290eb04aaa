/*
 * Describes the drafting software that works with the signing tool: its codes, version, LRA kind,
 * two base addresses and whether callbacks are asynchronous. Validate installs a rule that the two
 * codes and the version are not null or empty, then runs the base checks. ToString writes every
 * field except CallbackAsync on one line, and IsNotifiableParCallback tells whether a callback
 * address is present.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;

namespace Ralbenex.GALRONEX.Modele.CommonModel
{
    [DataContract]
    [ComDefaultInterface(typeof(ILogiciel))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("DC04A285-1F55-4A94-AC0B-1DA02EF3A823")]
    public class Logiciel : ValidableObject, ILogiciel
    {
        [DataMember]
        public string CodeLRA { get; set; }
        [DataMember]
        public string CodeSSII { get; set; }
        [DataMember]
        public string VersionLRA { get; set; }
        [DataMember]
        public LRA LRA { get; set; }
        [DataMember]
        public string BaseAddressLRA { get; set; }
        [DataMember]
        public string BaseAddressOSF { get; set; }
        /// <summary>
        /// The true default applies to objects built by the parameterless constructor; the full
        /// constructor overwrites it with its argument.
        /// </summary>
        [DataMember]
        public bool CallbackAsync { get; set; } = true;

        /// <summary>
        /// The signing tool itself, when it works with no drafting software (its support box). Compared by reference:
        /// the tool hands this instance in its own user parameters. (int) gives the rank of the LRA in the folder names.
        /// </summary>
        public static Logiciel LogicielOSF { get; } = new Logiciel(LRA.Signature, "RALBENEX", "OSF", "1", null, null, true);

        /// <summary>
        /// A null instance throws NullReferenceException, since the LRA property is read directly.
        /// </summary>
        public static explicit operator int(Logiciel logiciel) => (int)logiciel.LRA;

        public Logiciel()
        { }

        public Logiciel(LRA lra, string codeSSII, string codeLRA, string versionLRA, string baseAddressLRA, string baseAddressOSF, bool callbackAsync)
        {
            LRA = lra;
            CodeSSII = codeSSII;
            CodeLRA = codeLRA;
            VersionLRA = versionLRA;
            BaseAddressLRA = baseAddressLRA;
            BaseAddressOSF = baseAddressOSF;
            CallbackAsync = callbackAsync;
        }

        public override void Validate()
        {
            // Validators is replaced on each call, so earlier rules do not pile up; the two base
            // addresses and CallbackAsync are not checked.
            Validators = new Validators
                             {
                                 new NotNullOrEmptyStringValidator(new Dictionary<string, string>
                                                                       {
                                                                           { "Code LRA", CodeLRA },
                                                                           { "Code SSII", CodeSSII },
                                                                           { "Version LRA", VersionLRA }
                                                                       })
                             };
            base.Validate();
        }


        public override string ToString()
        {
            var result = new StringBuilder();
            // Null fields print as empty, and AppendLine ends the result with a line break.
            result.AppendLine("LRA:" + Ralbenex.GALRONEX.Common.Extensions.EnumHelper.GetDescription(LRA) + 
                              ", CodeSSII:" + CodeSSII + 
                              ", CodeLRA:" + CodeLRA + 
                              ", VersionLRA:" + VersionLRA + 
                              ", BaseAddressLRA:" + BaseAddressLRA + 
                              ", BaseAddressOSF:" + BaseAddressOSF);
            return result.ToString();
        }

        /// <summary>
        /// A null, empty or whitespace-only BaseAddressLRA gives false; BaseAddressOSF plays no
        /// part.
        /// </summary>
        public bool IsNotifiableParCallback => !string.IsNullOrWhiteSpace(BaseAddressLRA);
    }
}
