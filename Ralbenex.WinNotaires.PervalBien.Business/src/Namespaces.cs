// Namespaces that files of this part import but where no type of the build stands (their imports stay).
namespace Ralbenex.WinNotaires.PervalBien.Common.CommonsObjects { }
namespace Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Base { }
namespace Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.DepotLR { }
namespace Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Local { }
namespace Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Terrain { }
namespace Ralbenex.WinNotaires.AvantContrat.Common.CommonEnums { }
namespace Ralbenex.WinNotaires.AvantContrat.Common.Finance { }
