// Namespaces that WinnotConnector.cs imports but where no type of the build stands (its imports stay).
namespace Ralbenex.Common.DataAccess { }
namespace Ralbenex.WinNotaires.Business.CoProprietes { }
