// Namespace that WinnotExchange/CyteTrateDepotExporter.cs imports and that holds nothing it uses.
namespace Ralbenex.WinNotaires.Teleactes.Common.Depot.RedacteurDepotVente { }
