namespace VelveRel.Inot
{
    public class LinkDetail
    {
        public uint linId { get; set; }
        /// <summary>
        /// The root id may be null, unlike the parent and child ids, which default to 0 when unset.
        /// </summary>
        public long? rootObjId { get; set; }
        public string? rootBOId { get; set; }
        public char rootEntityId { get; set; }
        public long parentObjId { get; set; }
        public string? parentBOId { get; set; }
        public char parentEntityId { get; set; }
        public long childObjId { get; set; }
        public string? childBOId { get; set; }
        public char childEntityId { get; set; }
        public long? conjointObjId { get; set; }
        public uint? linkExtensionId { get; set; }
        public string linkExtensionValue { get; set; }
        public uint linkDetailId { get; set; }
        public string linkTraduction { get; set; }
        /// <summary>
        /// Only code in this assembly can assign the status and its translated label; other callers
        /// can read them but not set them.
        /// </summary>
        public uint? linkExtensionStatus { get; internal set; }
        public string linkExtensionStatusTraduction { get; internal set; }
        public string rootObjName { get; set; }
        public string parentObjName { get; set; }
        public string childObjName { get; set; }
        public string conjointObjName { get; set; }

        /// <summary>The link's own id, under which its extension (tLinkExtension.lexObjId) is stored.</summary>
        public long linkedId { get; set; }
        /// <summary>The object at the other end of the link from the object whose links were read.</summary>
        public long linkedTo { get; set; }
        public LinkDetail() { }
        
    }
}
