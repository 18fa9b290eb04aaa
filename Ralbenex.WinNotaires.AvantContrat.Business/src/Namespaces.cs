// Namespaces that files of this part import but where no type of the build stands (their imports stay).
namespace Ralbenex.WinNotaires.Data.BusinessCommon { }
namespace Ralbenex.WinNotaires.PervalBien.Common.ActBiens { }
namespace ZalsaRen.Common.Validation.Validators.Montant { }
namespace ZalsaRen.WinNotaires.Planete { }
namespace Ralbenex.WinNotaires.Teleactes.Business { }
