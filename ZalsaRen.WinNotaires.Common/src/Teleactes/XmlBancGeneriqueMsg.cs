namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.Xml.Serialization;
}
