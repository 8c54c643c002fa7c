namespace MPPT
{
    /// <summary>
    /// A simulator model's ratings. VoltPoint and CurrPoint are the decimal places of its voltage
    /// and current readings; PMAX is the chain's total maximum power, set once connected.
    /// </summary>
    public class Product
    {
        public string ModelName { get; set; }
        public double MaxVolt { get; set; }
        public double MinVolt { get; set; }
        public double MaxCurr { get; set; }
        public double MinCurr { get; set; }
        public int VoltPoint { get; set; }
        public int CurrPoint { get; set; }
        public double Voc { get; set; }
        public double Vmp { get; set; }
        public double Isc { get; set; }
        public double Imp { get; set; }
        public double PMAX { get; set; }
    }
}
