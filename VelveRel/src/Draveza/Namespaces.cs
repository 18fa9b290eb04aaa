// Namespaces that files of the Draveza model import without using a type of them (their types were never part of
// this library); declared here so that those using lines resolve.
namespace VelveRel.Draveza.DravezaErrors { }
namespace VelveRel.Draveza.Helper { }
namespace VelveRel.Draveza.Companies { }
namespace VelveRel.Draveza.Services { }
namespace VelveRel.Draveza.Domain.Interfaces { }
namespace VelveRel.Draveza.Domain.Gestion { }
namespace VelveRel.Draveza.Domain.Configuration.BOProperties.BO { }
namespace VelveRel.Draveza.Domain.Configuration.BOProperties.ExtendedBO { }
namespace VelveRel.Draveza.Configuration.Enums { }
namespace VelveRel.Draveza.Configuration.Values { }
namespace VelveRel.Draveza.DravezaConfiguration.Enums { }
namespace VelveRel.Draveza.DravezaConfiguration.Mapping { }
namespace VelveRel.Draveza.DataMapping.Generic { }
namespace VelveRel.Draveza.DataMapping.Sql.Extension { }
namespace VelveRel.Draveza.SOAP { }
namespace VelveRel.Draveza.WS.Generic { }
