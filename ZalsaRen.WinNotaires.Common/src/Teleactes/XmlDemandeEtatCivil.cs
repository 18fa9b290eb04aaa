namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.Xml.Serialization;

    // Pour les constantes
    using ZalsaRen.WinNotaires.Common.Teleactes.Constantes;
}
