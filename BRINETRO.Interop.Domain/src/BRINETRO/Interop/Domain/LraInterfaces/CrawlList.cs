using System.Collections.Generic;
using BRINETRO.Interop.Domain.norm02;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>One batch of a walk through every person (for a CTI index), from a start position.</summary>
    public class CrawlList
    {
        public List<FicheType> Personnes { get; set; } = new List<FicheType>();

        /// <summary>Position of the next batch, or null at the end.</summary>
        public int? Next { get; set; }
    }
}
