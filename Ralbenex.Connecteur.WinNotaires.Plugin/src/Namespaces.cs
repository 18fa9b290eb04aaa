// Namespaces that files of this part import but where no type of the build stands (their imports stay).
namespace Ralbenex.GED.Metier.EnTete { }
namespace Ralbenex.WinNotaires.Data.StorageFiles { }
