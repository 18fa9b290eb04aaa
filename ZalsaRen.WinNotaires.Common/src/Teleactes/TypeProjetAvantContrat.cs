namespace ZalsaRen.WinNotaires.Common.Teleactes {
}
