// Namespaces that files of this part import but where no type of the build stands (their imports stay).
namespace Ralbenex.WinNotaires.Data.Constantes { }
namespace Ralbenex.WinNotaires.Data.Util { }
namespace Ralbenex.WinNotaires.PervalBien.Ged { }
namespace Ralbenex.WinNotaires.AaseMicen.Business.Sign { }
namespace Ralbenex.WinNotaires.AAE.Model { }
namespace Ralbenex.WinNotaires.GALRONEX.Enumerations { }
namespace Ralbenex.WinNotaires.Common.AavExtracteur { }
namespace Ralbenex.WinNotaires.Mail.WpfUi { }
namespace ZalsaRen.Common.Geographie { }
namespace ZalsaRen.WinNotaires.Business.Ged { }
namespace ZalsaRen.WinNotaires.Business.AaseMicen { }
namespace ZalsaRen.WinNotaires.Business.AvantContrat { }
namespace ZalsaRen.WinNotaires.Common.Tables { }
namespace ZalsaRen.WinNotaires.Common.Tables.Idem { }
// Piece.cs imports it; net48's WPF has no such namespace.
namespace System.Windows.Documents.Primitives { }
