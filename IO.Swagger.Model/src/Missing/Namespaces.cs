// Namespaces that some models import and use nothing from (the REST client base of VelveRel and
// the portal-transaction models); declared so that those imports compile.
namespace VelveRel.Base.RestClient { }
namespace Neo.PortailTransaction.Model { }
