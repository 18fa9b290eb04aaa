using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("45D6924F-3350-40F4-B25C-733BE967D6CE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPostErreurContractParameter))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA", Name = "PostErreurContractParameter")]
    public class PostErreurContractParameter : IPostErreurContractParameter, IContractParameterBase
    {
        public PostErreurContractParameter() { }

        public PostErreurContractParameter(string chronoOffice, string chronoMicen, Evenements evenement, Erreurs codeErreur, string messageErreur)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Evenement = evenement;
            CodeErreur = codeErreur;
            MessageErreur = messageErreur;

            NomUserWindow = LocalMachineHelper.NomUserWindow();
            MachineName = LocalMachineHelper.MachineName();
            AdresseIP = LocalMachineHelper.AdresseIP();
        }

        #region Implementing interface : IPostErreurContractParameter

        [DataMember]
        public string ChronoOffice { get; set; }
        [DataMember]
        public string ChronoMicen { get; set; }
        [DataMember]
        public Evenements Evenement { get; set; }
        [DataMember]
        public Erreurs CodeErreur { get; set; }
        [DataMember]
        public string MessageErreur { get; set; }

        #endregion

        #region Implementing interface : IContractParameterBase

        [DataMember]
        public string CleRealConnectee { get; set; }
        [DataMember]
        public string NomUserWindow { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string AdresseIP { get; set; }

        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ChronoOffice = " + ChronoOffice);
            if (!string.IsNullOrWhiteSpace(ChronoMicen)) sb.AppendLine("ChronoMicen = " + ChronoMicen);
            sb.AppendLine("Evenement = " + Evenement.GetDescription());
            sb.AppendLine("CodeErreur = " + CodeErreur.GetDescription() + ", MessageErreur = " + MessageErreur);
            sb.AppendLine("CleRealConnectee = " + CleRealConnectee);
            sb.AppendLine("NomUserWindow = " + NomUserWindow + ", MachineName = " + MachineName + ", IP = " + AdresseIP);
            return sb.ToString();
        }
    }

    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("3C2DF506-4B05-4A44-A8CE-42401B9268CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPostEvenementSimpleContractParameter))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA", Name = "PostEvenementSimpleContractParameter")]
    public class PostEvenementSimpleContractParameter : IPostEvenementSimpleContractParameter, IContractParameterBase
    {
        public PostEvenementSimpleContractParameter() { }

        public PostEvenementSimpleContractParameter(string chronoOffice, string chronoMicen, Ralbenex.GALRONEX.Modele.Enumerations.Evenements evenement)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Evenement = evenement;

            NomUserWindow = LocalMachineHelper.NomUserWindow();
            MachineName = LocalMachineHelper.MachineName();
            AdresseIP = LocalMachineHelper.AdresseIP();
        }

        #region Implementing interface : IPostEvenementSimpleContractParameter

        [DataMember]
        public string ChronoOffice { get; set; }
        [DataMember]
        public string ChronoMicen { get; set; }
        [DataMember]
        public Ralbenex.GALRONEX.Modele.Enumerations.Evenements Evenement { get; set; }

        #endregion

        #region Implementing interface : IContractParameterBase

        [DataMember]
        public string CleRealConnectee { get; set; }
        [DataMember]
        public string NomUserWindow { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string AdresseIP { get; set; }

        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ChronoOffice = " + ChronoOffice);
            if (!string.IsNullOrWhiteSpace(ChronoMicen)) sb.AppendLine("ChronoMicen = " + ChronoMicen);
            sb.AppendLine("Evenement = " + Evenement.GetDescription());
            sb.AppendLine("NomUserWindow = " + NomUserWindow + ", MachineName = " + MachineName + ", IP =" + AdresseIP);
            return sb.ToString();
        }
    }

    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [GuidAttribute("C4D520D0-E74D-4D17-8819-34AFE5A62447")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPostMentionOrNoteSentToMicenContractParameter))]
    [ComVisible(true)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA", Name = "PostMentionOrNoteSentToMicenParameter")]
    public class PostMentionOrNoteSentToMicenContractParameter : IPostMentionOrNoteSentToMicenContractParameter, IContractParameterBase
    {
        public PostMentionOrNoteSentToMicenContractParameter() { }

        public PostMentionOrNoteSentToMicenContractParameter(string chronoOffice, string chronoMicen, string index, string identifiantLra, bool isNote, string copieExecutoireBase64, int copieExecutoireBase64_NumPageCartoucheMention, string fluxADeposerBase64, string destinataireCopieExecutoire, Ralbenex.GALRONEX.Services.DataContracts.Types.CustomDataLRACollection customDataLRA, bool fluxAccepteParSignActe)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            Index = index;
            IdentifiantLra = identifiantLra;
            IsNote = isNote;
            CopieExecutoireBase64 = copieExecutoireBase64;
            FluxADeposerBase64 = fluxADeposerBase64;
            CustomDataLRA = customDataLRA;
            DestinataireCopieExecutoire = destinataireCopieExecutoire;
            CopieExecutoireBase64_NumPageCartoucheMention = copieExecutoireBase64_NumPageCartoucheMention;
            FluxAccepteParSignActe = fluxAccepteParSignActe;

            NomUserWindow = LocalMachineHelper.NomUserWindow();
            MachineName = LocalMachineHelper.MachineName();
            AdresseIP = LocalMachineHelper.AdresseIP();
        }

        #region Implementing interface : IPostMentionOrNoteSentToMicenContractParameter

        [DataMember]
        public bool FluxAccepteParSignActe { get; set; }
        [DataMember]
        public string ChronoOffice { get; set; }
        [DataMember]
        public string ChronoMicen { get; set; }
        [DataMember]
        public string Index { get; set; }
        [DataMember]
        public string IdentifiantLra { get; set; }
        [DataMember]
        public bool IsNote { get; set; }
        [DataMember]
        public string CopieExecutoireBase64 { get; set; }
        [DataMember]
        public string FluxADeposerBase64 { get; set; }

        #endregion

        #region Implementing interface : IContractParameterBase

        [DataMember]
        public string CleRealConnectee { get; set; }
        [DataMember]
        public string NomUserWindow { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string AdresseIP { get; set; }

        #endregion

        [DataMember]
        public Ralbenex.GALRONEX.Services.DataContracts.Types.CustomDataLRACollection CustomDataLRA { get; set; }

        [DataMember]
        public string DestinataireCopieExecutoire { get; set; }
        [DataMember]
        public int CopieExecutoireBase64_NumPageCartoucheMention { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ChronoOffice = " + ChronoOffice);
            if (!string.IsNullOrWhiteSpace(ChronoMicen)) sb.AppendLine("ChronoMicen = " + ChronoMicen);
            sb.AppendLine("Index = " + Index);
            sb.AppendLine("NomUserWindow = " + NomUserWindow + ", MachineName = " + MachineName + ", IP =" + AdresseIP);
            return sb.ToString();
        }
    }
}
