/*
 * Pairs a supplier name with its list of module information entries.
 */
using System.Collections.Generic;

namespace MPPT
{
    public class Supplier
    {
        public string Name { get; set; }
        public List<ModuleInfo> ModuleInfos { get; set; }
    }
}
