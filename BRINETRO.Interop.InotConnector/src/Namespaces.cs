// Namespaces that files of this connector import without using a type of them (their types are in none of the
// parts); declared here so that those using lines resolve.
namespace MimeTypes { }
namespace VersionA { }
namespace VelveRel.Belriren { }
namespace VelveRel.Inot.Belriren.Domain.Auto { }
namespace VelveRel.Inot.Belriren.Services { }
namespace VelveRel.Inot.Belriren.BusinessEntities { }
namespace VelveRel.Inot.Domain.Files.Personnes { }
namespace BRINETRO.Interop.Domain.History { }
namespace BRINETRO.Interop.Domain.Context { }
