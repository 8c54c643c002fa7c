/*
 * Defines plain data holders: measured voltage/current points, IV curve choices by regulation and
 * material code, static and dynamic MPPT parameters, irradiance/temperature time points, shadow
 * cells, and INI contents as nested dictionaries. Most members are auto-properties. The computed
 * members either turn integer codes into labels or format numbers as tooltip strings. PV_Data's
 * rounding and formatting read the static VP and CP fields, so changing those fields affects every
 * instance at once.
 */
using System;
using System.Collections.Generic;

namespace MPPT
{
    public class PV_Data
    {
        public int Index { get; set; }
        public double Volt { get; set; }
        public double Curr { get; set; }
        /// <summary>
        /// Rounds Volt*Curr to VP+CP decimals by formatting it and parsing it back. With VP=1 and
        /// CP=4, 12.3*1.23456=15.185088 is formatted with F5 as "15.18509" and returned as
        /// 15.18509.
        /// </summary>
        public double Pwr
        {
            get
            {
                double p = Volt * Curr;
                return double.Parse(p.ToString("F" + (VP + CP).ToString()));
            }
        }
        public string PointTooltip
        {
            get
            {
                // Voltage and current each use their own decimal count, so with the defaults, Volt
                // 12.34 shows as "12.3" and Curr 1.2 shows as "1.2000".
                return "Volt: " + Volt.ToString("F" + VP.ToString()) + " V , Curr: " + Curr.ToString("F" + CP.ToString()) + " A";
            }
        }
        public string PwrTooltip
        {
            get
            {
                // Uses the already rounded Pwr with the default ToString, so trailing zeros are
                // dropped rather than padded to VP+CP places.
                return "Power: " + Pwr.ToString() + " W";
            }
        }
        /// <summary>
        /// These are static, not per instance, so a change is seen by every later Pwr or tooltip
        /// read on all PV_Data objects.
        /// </summary>
        public static int VP = 1;   //Voltage decimal place
        public static int CP = 4;   //Current decimal place

    }

    public class IniSection
    {
        /// <summary>
        /// Maps entry names to raw string values. It starts null until a caller assigns a
        /// dictionary.
        /// </summary>
        public Dictionary<string, string> NameValueList { get; set; }
    }

    public class IniFileClass
    {
        /// <summary>
        /// Keys are section names. Like NameValueList, it starts null until assigned.
        /// </summary>
        public Dictionary<string, IniSection> SectionList { get; set; }
    }

    public class PV_Curve
    {
        public int Index { get; set; }
        /// <summary>
        /// Only codes 1 to 3 map to a standard name. Any other value, including the default 0,
        /// gives "ERROR".
        /// </summary>
        public string Regulation_S
        {
            get
            {
                if (Regulation == 1)
                    return "EN50530";
                else if (Regulation == 2)
                    return "SANDIA";
                else if (Regulation == 3)
                    return "NB/T32004";
                else
                    return "ERROR";
            }
        }
        public decimal Vmp { get; set; }
        public decimal Pmp { get; set; }
        /// <summary>
        /// The material code is read according to the regulation: code 1 means cSi under
        /// regulations 1 and 3 but TF under 2. For example, Regulation 2 with Material 2 gives
        /// "SCMC". An unknown pair gives "ERROR".
        /// </summary>
        public string Material_S
        {
            get
            {
                if (Regulation == 1)
                {
                    if (Material == 1)
                        return "cSi";
                    else if (Material == 2)
                        return "TF";
                    else
                        return "ERROR";
                }
                else if (Regulation == 2)
                {
                    if (Material == 1)
                        return "TF";
                    else if (Material == 2)
                        return "SCMC";
                    else if (Material == 3)
                        return "HEC";
                    else
                        return "ERROR";
                }
                else if (Regulation == 3)
                {
                    if (Material == 1)
                        return "cSi";
                    else if (Material == 2)
                        return "TF";
                    else
                        return "ERROR";
                }
                else
                    return "ERROR";
            }
        }
        public int Regulation { get; set; }
        public int Material { get; set; }

    }

    public class StaticMPPT
    {
        public string Tech { get; set; }
        public decimal VMP { get; set; }
        public decimal PMP { get; set; }
    }

    public class DynamicMPPT
    {
        public int Run { get; set; }
        public int Dwell { get; set; }
        public int Ramp { get; set; }
        public int InitialValue { get; set; }
        public double Slop { get; set; }
        public int InitialValue_T { get; set; }
        public double Slop_T { get; set; }
    }

    public class IRTP_Data
    {
        public int Id { get; set; }
        public int Sec { get; set; }
        public double Irradiance { get; set; }
        public double IrraSlope { get; set; }
        public double Temperature { get; set; }
        public double TempSlope { get; set; }

        /// <summary>
        /// Always uses two decimals, independent of VP and CP. Sec 30 with Irradiance 800 gives
        /// "Second: 30, Irradiance: 800.00 W/㎡".
        /// </summary>
        public string IrraTooltip
        {
            get
            {
                return "Second: " + Sec.ToString() + ", Irradiance: " + Irradiance.ToString("F2") + " W/㎡";
            }
        }
        public string TempTooltip
        {
            get
            {
                return "Second: " + Sec.ToString() + ", Temperature: " + Temperature.ToString("F2") + " ℃";
            }
        }
    }

    public class ShadowClass
    {
        public string DisplayWord { get; set; }
        /// <summary>
        /// Uses System.Drawing.Color, so the project needs the System.Drawing assembly.
        /// </summary>
        public System.Drawing.Color BackColor { get; set; }
        public double Irradiance { get; set; }
        public double Temperature { get; set; }
    }
}
