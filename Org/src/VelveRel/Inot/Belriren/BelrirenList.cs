/*
 * Generic holder pairing a list of items with its start, count and total figures.
 */
using System.Collections.Generic;

namespace VelveRel.Inot.Belriren
{
    public class BelrirenList<T>
    {
        public int start { get; set; }
        public int count { get; set; }
        public int total { get; set; }
        public List<T> items { get; set; }
    }
}
