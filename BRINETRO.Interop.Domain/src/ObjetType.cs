namespace BRINETRO.Interop.Domain.norm02 {
    /// <summary>
    /// A schema type that the Inot connector names (as an alias) and no file uses; declared so that
    /// the name resolves. The schema that would give its content is not in the sources.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
    public class ObjetType {
    }
}
