// Namespaces that files of this part import but where no type of the build stands (their imports stay).
namespace Ralbenex.WinNotaires.PervalBien.Common.Repertoires { }
namespace ZalsaRen.WinNotaires.Business.Extensions { }
namespace Ralbenex.WinNotaires.Common.ObjectsTeleactes.Facturation.Perval { }
