// Namespaces that files of this part import without using a type of them (their types were never part of this
// library); declared here so that those using lines resolve.
namespace VelveRel.Inot.DataMapping.Sql.Extension { }
namespace VelveRel.Inot.InotWorker { }
namespace VelveRel.Inot.SOAP { }
namespace VelveRel.Inot.WS.Generic { }
namespace VelveRel.Inot.Factory { }
namespace VelveRel.Inot.Linq { }
namespace VelveRel.Inot.Queries { }
namespace VelveRel.Inot.BusinessContracts { }
namespace VelveRel.Inot.Domain.Mapper { }
namespace VelveRel.Inot.Domain.MetaData { }
namespace VelveRel.Inot.Domain.Repertoire { }
namespace VelveRel.Inot.DataMapping.Images { }
namespace VelveRel.Inot.DataMapping.Modules { }
namespace VelveRel.Inot.DataMapping.Persons { }
namespace VelveRel.Inot.DataMapping.RepertoireInot { }
namespace VelveRel.Inot.Services.Extensions { }
namespace VelveRel.ApiBase.Extensions { }
