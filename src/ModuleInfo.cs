namespace MPPT
{
    /// <summary>
    /// One PV module's ratings at STC, as stored in the PVModule table.
    /// </summary>
    public class ModuleInfo
    {
        public string ModuleName { get; set; }
        public double Voc { get; set; }
        public double Isc { get; set; }
        public double Vmp { get; set; }
        public double Imp { get; set; }
        public double Beta { get; set; }
        public bool IsUser { get; set; }
    }
}
