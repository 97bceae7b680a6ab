/*
 * Two small view models: SyncItem keeps its date and item count as text, and ItemFilter pairs a
 * header and level with a list of values.
 */
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class SyncItem
    {
        public string FullName { get; set; }
        public string SyncDate { get; set; }
        public string ItemCount { get; set; }
        public string Services { get; set; }
    }

    public class ItemFilter
    {
        public int Level { get; set; }
        public string Header { get; set; }
        public List<string> Values { get; set; }
    }
}
