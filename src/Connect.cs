/*
 * Decides at load whether the app may run, through a dongle check or a 30-day trial check, then
 * starts a one-second timer that refreshes the COM port list, polls chain status and repeats the
 * dongle check. Connect opens the port at 9600 baud and switches the units to chain mode. A 70 ms
 * timer then probes one RS485 address per tick, collecting model names and firmware. After the
 * last address the scan checks model consistency, firmware, device count, model support and
 * maximum power before enabling Enter. Enter opens the SAS form and hides this one until that form
 * closes. All device traffic goes through ExecuteCommand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;

namespace MPPT
{
    public partial class Connect : Form
    {
        /// <summary>
        /// Models this form accepts. ModelName must equal the trimmed second comma field of the
        /// CIDN? reply exactly. VoltPoint and CurrPoint are copied into PV_Data on connect. PMAX is
        /// overwritten on each successful connection, and because the entries are shared instances,
        /// the value stays until the next connection.
        /// </summary>
        private List<Product> productList = new List<Product>()
        { 
            new Product() { ModelName = "PVS10005", MaxVolt = 1000, MinVolt = 5, MaxCurr = 5.0, MinCurr = .02,VoltPoint = 1,CurrPoint = 4,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "PVS10005MR", MaxVolt = 1000, MinVolt = 5, MaxCurr = 5.0, MinCurr = .02,VoltPoint = 1,CurrPoint = 4,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "IT6635S", MaxVolt = 1000, MinVolt = 5, MaxCurr = 5.0, MinCurr = .02,VoltPoint = 1,CurrPoint = 4,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "PVS60085", MaxVolt = 600, MinVolt = 3, MaxCurr = 8.5, MinCurr = .034,VoltPoint = 2,CurrPoint = 4,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "PVS60085MR", MaxVolt = 600, MinVolt = 3, MaxCurr = 8.5, MinCurr = .034,VoltPoint = 2,CurrPoint = 4,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "IT6634S", MaxVolt = 600, MinVolt = 3, MaxCurr = 8.5, MinCurr = .034,VoltPoint = 2,CurrPoint = 4 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "MR100020", MaxVolt = 1000, MinVolt = 0, MaxCurr = 20, MinCurr = 0, VoltPoint = 1,CurrPoint = 3 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "MR50040", MaxVolt = 500, MinVolt = 0, MaxCurr = 40, MinCurr = 0, VoltPoint = 2,CurrPoint = 3 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "MR25080", MaxVolt = 250, MinVolt = 0, MaxCurr = 80, MinCurr = 0, VoltPoint = 2,CurrPoint = 3 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "MR160120", MaxVolt = 160, MinVolt = 0, MaxCurr = 120, MinCurr = 0, VoltPoint = 2,CurrPoint = 3 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85},
            new Product() { ModelName = "MR3K160120", MaxVolt = 160, MinVolt = 0, MaxCurr = 120, MinCurr = 0, VoltPoint = 2,CurrPoint = 3 ,Voc = 100,Vmp = 85,Isc = 1,Imp = .85}
         };

        /// <summary>
        /// Enabled in Connect_Load and left running, so port refresh, status polling and the dongle
        /// recheck all run on this one-second tick.
        /// </summary>
        private System.Windows.Forms.Timer com_timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Enabled only while a scan is in progress; each tick handles exactly one address.
        /// </summary>
        private System.Windows.Forms.Timer idn_timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Null whenever disconnected: every failure and disconnect path closes it and sets it to
        /// null. A command sent while it is null still returns, because ExecuteCommand turns the
        /// resulting exception into a "Fail - " string.
        /// </summary>
        LanveTra.BKSerialPort icom = null;

        //----------------------------------------------
        public bool isConnect = false;
        /// <summary>
        /// Cleared together with isRunMppt when CheckConnectionStatus closes the child form after
        /// repeated status errors.
        /// </summary>
        public bool isOutput = false;
        public bool isRunMppt = false;

        /// <summary>
        /// Addresses that gave a parseable CIDN? reply during the last scan, in probe order.
        /// </summary>
        public List<int> RS485_Addr_List = new List<int>();
        /// <summary>
        /// Count of responding addresses. It must appear in the GDEVICE? reply, and it multiplies
        /// the per-unit power to give EXECUTE_PRODUCT.PMAX.
        /// </summary>
        public int PARALLEL_NUMBER = 0;
        public Product EXECUTE_PRODUCT = null;

        /// <summary>
        /// Reset to 150 on each Connect, then grows by 6 per extra unit: three addresses give 150 +
        /// 2 * 6 = 162.
        /// </summary>
        public int GlobalCmdDelayTime = 150;

        /// <summary>
        /// Set to false only when SYS_Initialize fails with exactly the message "Can not find the
        /// USB dongle.". False selects the trial path at load and stops the periodic
        /// CheckCalculator calls in com_timer_Tick.
        /// </summary>
        private bool isDongleExist = true;

        private Random random = new Random();

        public string RunMode = "CC";
        /// <summary>
        /// Next address to probe. It starts at 1 and is set back to 1 by Connect and at the end of
        /// a successful scan.
        /// </summary>
        private int index = 1;
        //***************
        public string CONNECT_ADDRESS = string.Empty;
        public string CONNECT_IDN = string.Empty;
        /// <summary>
        /// Set once five consecutive GCSTATUS? replies are not "00". Cleared by a healthy reply or
        /// by a completed scan.
        /// </summary>
        public bool CHECKSTATUS_ERROR = false;
        /// <summary>
        /// When true, CheckConnectionStatus sends nothing and changes nothing.
        /// </summary>
        public bool IS_STOP_CHECK_CONNECTION = false;

        /// <summary>
        /// Counted in com_timer ticks: 300 ticks of 1000 ms put a dongle check roughly every five
        /// minutes.
        /// </summary>
        private int maxCount = 300;
        private int sumCount = 0;
        /// <summary>
        /// Consecutive CheckCalculator failures. The second one in a row closes the form.
        /// </summary>
        private int errCount = 0;
        /// <summary>
        /// While connected, the status poll runs on every third tick.
        /// </summary>
        private int CHECKSTATUS_TOTAL = 3;
        private int CHECKSTATUS_COUNT = 0;
        //***************
        private List<string> models = new List<string>();
        /// <summary>
        /// Firmware words parsed as hex, one per responding address. They are sorted after the
        /// scan, so fw[0] is the lowest, which both the scan and btnEnter_Click compare.
        /// </summary>
        private List<int> fw = new List<int>();
        /// <summary>
        /// The child form while it is open, otherwise null. CheckConnectionStatus closes it only
        /// when this is non-null.
        /// </summary>
        private Form frm = null;


        /// <summary>
        /// "US" or "EU", set from the cbculture selection.
        /// </summary>
        public string UI_CULTURE = "US";
        /// <summary>
        /// Per-unit power caps read only through numeric casts in MaxPower_Validation. Several
        /// members share 5100, so the names serve only as labels for those values.
        /// </summary>
        private enum ModelMaxPower
        {
            MR25080 = 5100,
            MR50040 = 5100,
            MR100020 = 5100,
            MR160120 = 5100,
            MR3K160120 = 3050,
            PVS10005 = 5100,
            PVS60085 = 5200,
            PVS60085MR = 3050,
        }

        public Connect()
        {
            InitializeComponent();
            // Attached here so the license checks in Connect_Load run before the form is first
            // shown.
            this.Load += Connect_Load;
            
        }

        /// <summary>
        /// Runs either the dongle path (SYS_Initialize, then CheckCalculator) or the trial path,
        /// then configures the timers and the culture selector. Every trial failure closes the
        /// form. A CheckCalculator failure returns before the timers are set up, so the port list
        /// never fills.
        /// </summary>
        private void Connect_Load(object sender, EventArgs e)
        {
            int useCount = 2;
            Library.UpdateTitle(this);
            StringBuilder message_out = new StringBuilder(256);
            // Any SYS_Initialize failure other than the missing-dongle message closes the form.
            // That one message switches to trial mode instead.
            if (Library.SYS_Initialize(message_out) == MPPTerror.BK_DLL_CANCESS_FAIL)
            {
                if (message_out.ToString() != "Can not find the USB dongle.")
                {
                    Library.ShowInformationMessageBox(message_out.ToString());
                    this.Close();
                    return;
                }
                else isDongleExist = false;
            }
            else
            {
                // Fresh random arguments are drawn for each CheckCalculator call; only its pass or
                // fail result and message_out are used here.
                int x = random.Next(3);
                int y = random.Next(1000);
                int a = random.Next(1500);
                int b = random.Next(2000);
                int c = random.Next(2500);
                if (Library.CheckCalculator(x, y, a, b, c, message_out) == MPPTerror.BK_DLL_CANCESS_FAIL)
                {
                    Library.ShowInformationMessageBox(message_out.ToString());
                    return;
                }
            }

            if (!isDongleExist)
            {
                // The directory's absence is treated as the first trial run. It is then created,
                // together with the registry stamps and tm1.bin.
                string c_ProgramData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PRIDANIA\\SAS";

                if (!System.IO.Directory.Exists(c_ProgramData))
                {
                    // Stamp layout from the format string: seconds at offsets 0-1, the year minus
                    // 1911 at 2-4, minutes at 5-6, month at 7-8, hour at 9-10 and day at 11-12.
                    // Thirteen characters in all, matching the Substring calls below.
                    string s = DateTime.Now.AddYears(-1911).ToString("ssyyymmMMHHdd");
                    RegistryKey rkey = Registry.CurrentUser.CreateSubKey(@"Software\PRIDANIA\SAS");
                    // Both registry values start with the same stamp. Later, "s" is compared with
                    // the file and "n" is compared with the current time.
                    rkey.SetValue("s", s);
                    rkey.SetValue("n", s);
                    rkey.Close();


                    System.IO.Directory.CreateDirectory(c_ProgramData);
                    // The file gets the same ASCII stamp as registry value "s". Later runs require
                    // the two to be identical.
                    System.IO.FileStream fs = new System.IO.FileStream(c_ProgramData + @"//tm1.bin", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    byte[] dates = Encoding.ASCII.GetBytes(s);
                    fs.Write(dates, 0, dates.Length);
                    fs.Close();


                }
                else
                {
                    RegistryKey rkey = Registry.CurrentUser.CreateSubKey(@"Software\PRIDANIA\SAS");
                    string strDateTime = "";
                    try
                    {
                        // A missing value makes GetValue return null, so ToString throws, and the
                        // catch treats that as an expired trial.
                        strDateTime = rkey.GetValue("n").ToString();
                    }
                    catch
                    {
                        Library.ShowInformationMessageBox("The trial period has expired. \nPlease contact EVRILIX Precision if you would like to purchase the full version. \nwww.fenverex.com");
                        this.Close();
                        return;
                    }
                    rkey.Close();

                    // Offsets follow the layout of the stamp format; the 1911 removed when the
                    // stamp was written is added back below.
                    int year = int.Parse(strDateTime.Substring(2, 3));
                    int month = int.Parse(strDateTime.Substring(7, 2));
                    int day = int.Parse(strDateTime.Substring(11, 2));
                    int hour = int.Parse(strDateTime.Substring(9, 2));
                    int minute = int.Parse(strDateTime.Substring(5, 2));
                    int second = int.Parse(strDateTime.Substring(0, 2));

                    DateTime dt = new DateTime(year + 1911, month, day, hour, minute, second);
                    // A last-run stamp later than the current time closes the form, so moving the
                    // clock back before a previous run is refused.
                    if (dt > DateTime.Now)
                    {
                        Library.ShowInformationMessageBox("The trial period has expired. \nPlease contact EVRILIX Precision if you would like to purchase the full version. \nwww.fenverex.com");

                        this.Close();
                        return;
                    }


                    string strDateTime2 = Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(c_ProgramData + @"//tm1.bin"));

                    rkey = Registry.CurrentUser.CreateSubKey(@"Software\PRIDANIA\SAS");
                    try
                    {
                        strDateTime = rkey.GetValue("s").ToString();
                    }
                    catch
                    {
                        Library.ShowInformationMessageBox("The trial period has expired. \nPlease contact EVRILIX Precision if you would like to purchase the full version. \nwww.fenverex.com");
                        this.Close();
                        return;
                    }
                    rkey.Close();

                    // Plain string equality, so any difference between the file and registry "s",
                    // even in one character, ends the trial.
                    if (strDateTime2 != strDateTime)
                    {
                        Library.ShowInformationMessageBox("The trial period has expired. \nPlease contact EVRILIX Precision if you would like to purchase the full version. \nwww.fenverex.com");

                        this.Close();
                        return;
                    }


                    year = int.Parse(strDateTime2.Substring(2, 3));
                    month = int.Parse(strDateTime2.Substring(7, 2));
                    day = int.Parse(strDateTime2.Substring(11, 2));
                    hour = int.Parse(strDateTime2.Substring(9, 2));
                    minute = int.Parse(strDateTime2.Substring(5, 2));
                    second = int.Parse(strDateTime2.Substring(0, 2));

                    dt = new DateTime(year + 1911, month, day, hour, minute, second);
                    // The install stamp from the file limits use to 30 days. At 30.0 days or more
                    // the form closes.
                    if ((DateTime.Now - dt).TotalDays >= 30)
                    {
                        Library.ShowInformationMessageBox("The trial period has expired. \nPlease contact EVRILIX Precision if you would like to purchase the full version. \nwww.fenverex.com");

                        this.Close();
                        return;
                    }

                    rkey = Registry.CurrentUser.CreateSubKey(@"Software\PRIDANIA\SAS");
                    // "n" is rewritten to now on each successful trial start; the next launch
                    // compares against it at the clock-back check above.
                    rkey.SetValue("n", DateTime.Now.AddYears(-1911).ToString("ssyyymmMMHHdd"));
                    rkey.Close();
                }

                Library.ShowInformationMessageBox("This is a 30-day trial version. \nTo obtain the full version, please contact EVRILIX Precision. \nwww.fenverex.com");
            }

            com_timer.Interval = 1000;
            com_timer.Tick += new EventHandler(com_timer_Tick);
            com_timer.Enabled = true;

            // Each tick also sleeps 50 ms and does two blocking reads on the UI thread, so probes
            // are spaced by more than 70 ms.
            idn_timer.Interval = 70;
            idn_timer.Tick += new EventHandler(idn_timer_Tick);

            btnEnter.Enabled = false;
            // Overrides the designer default of 50, so a fresh form scans only address 1 unless
            // the user raises it.
            this.nudMaxAddress.Value = decimal.One;
            this.btnEnter.Focus();

            // Formats 1.2 in the current culture to find its decimal separator. Index 1 is
            // "Comma(,)". Setting SelectedIndex raises cbculture_SelectedIndexChanged, which sets
            // UI_CULTURE.
            double d = 1.2;
            string s1 = d.ToString();
            if (s1.Contains(",")) cbculture.SelectedIndex = 1;
            else cbculture.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects address index with CADR and reads CIDN?. Any reply without "Time out" must have
        /// at least four comma fields: field 1 is the model and the first four characters of field
        /// 3 are the firmware. After the last address it runs the whole connection validation.
        /// </summary>
        private void idn_timer_Tick(object sender, EventArgs e)
        {
            ExecuteReadCommand(string.Format("CADR {0}", index), 0);
            System.Threading.Thread.Sleep(50);
            String idn = ExecuteReadCommand("CIDN?", 0);
            this.txtIDN.AppendText(string.Format("Address {0:00} : {1}", index, idn));

            // A reply containing "Time out" counts as an empty address and is only logged in
            // txtIDN.
            if (!idn.Contains("Time out"))
            {
                try
                {
                    string[] sp = idn.Split(',');
                    models.Add(sp[1].Trim());
                    // Firmware "1.B7" becomes "1B7" once the dot is removed, which parses as hex
                    // 0x1B7 = 439.
                    sp[3] = sp[3].Substring(0, 4);
                    fw.Add(Convert.ToInt32(sp[3].Trim().Replace(".", ""), 16));
                }
                catch (Exception ex)
                {
                    // A reply too short to split or not valid hex aborts the whole scan. It closes
                    // the port, stops the timer and restores the Connect button.
                    try { icom.Close(); }
                    catch (Exception) { }
                    icom = null;

                    btnConnect.Enabled = true;
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    idn_timer.Enabled = false;

                    Library.ShowInformationMessageBox("The model names are not consistent. \r\n" + ex.Message);

                    return;
                }

                RS485_Addr_List.Add(index);
                PARALLEL_NUMBER++;
            }

            // Increment first, then compare: with a maximum of 3, addresses 1, 2 and 3 are probed,
            // and the scan ends when index becomes 4.
            if (++index > nudMaxAddress.Value)
            {
                fw = fw.OrderBy(t => t).ToList();
                idn_timer.Enabled = false;

                // With no responding units, models is empty and Distinct().Count() is 0, so this
                // branch also runs. That keeps fw[0] below from being read on an empty list.
                if (models.Distinct().Count() != 1)
                {
                    icom.Close();
                    icom = null;
                    Library.ShowInformationMessageBox("The model names are not consistent.");
                    btnConnect.Enabled = true;
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    return;
                }
                else
                {
                    // 439 is 0x1B7, the parsed form of firmware "1.B7", so the lowest unit must be
                    // at least that.
                    if (fw[0] < 439)
                    {
                        icom.Close();
                        icom = null;
                        Library.ShowInformationMessageBox("Main firmware version must be 1.B7 or more, and PW firmware version must be 7.F6 or more.");
                        btnConnect.Enabled = true;
                        isConnect = false;
                        btnConnect.Text = "Connect";
                        btnEnter.Enabled = false;
                        return;
                    }


                }

                index = 1;
                btnConnect.Enabled = true;
                btnConnect.Text = "Disconnect";

                // The test below checks that the GDEVICE? reply contains the count's digits as
                // text, not that it equals the count.
                ExecuteReadCommand("GECHO 1", 0);
                string device = ExecuteReadCommand("GDEVICE?", 0).Trim();

                if (!device.Contains(PARALLEL_NUMBER.ToString()))
                {
                    ExecuteWriteCommand("GECHO 0");
                    icom.Close();
                    icom = null;
                    Library.ShowInformationMessageBox("Connection Error. Parallel number is wrong." + device);
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    return;
                }

                // Reads the chain address, selects it and reads its identity with a 500 ms wait. A
                // reply without a comma fails before the model field is indexed.
                CONNECT_ADDRESS = ExecuteReadCommand("CONF:CHAI:ADD?", 0).Trim();
                ExecuteReadCommand("CADR " + CONNECT_ADDRESS, 0);
                CONNECT_IDN = ExecuteReadCommand("CIDN?", 500);
                if (CONNECT_IDN.Contains("Time out") || !CONNECT_IDN.Contains(","))
                {
                    Library.ShowInformationMessageBox("Connection Error. \nNo supported device detected. \nPlease check the USB cable and ensure the PC has installed the USB driver correctly and is detecting the USB as a virtual COM port in Device Manager.");
                    ExecuteReadCommand("GECHO 0", 0);
                    icom.Close();
                    icom = null;
                    btnConnect.Enabled = true;
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    return;
                }

                string[] CONNECT_IDN_Array = CONNECT_IDN.Split(',');

                this.EXECUTE_PRODUCT = null;
                // First exact match wins. It is also published to Library.Product1.
                foreach (Product product in productList)
                    if (CONNECT_IDN_Array[1].Trim() == product.ModelName)
                    {
                        this.EXECUTE_PRODUCT = product;
                        Library.Product1 = product;
                        break;
                    }

                if (this.EXECUTE_PRODUCT == null)
                {
                    Library.ShowInformationMessageBox("The software does not support this model.");
                    ExecuteReadCommand("GECHO 0", 0);
                    icom.Close();
                    icom = null;
                    btnConnect.Enabled = true;
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    return;
                }

                // The delay is raised only after every check that can still fail before the Pmax
                // query, and it is reset on the next Connect.
                GlobalCmdDelayTime += (RS485_Addr_List.Count - 1) * 6;
                string pmaxStr = ExecuteReadCommand("CMAXPOWER?", 50);

                // Under de-DE, dots become commas before the split, so a reply "3050.5" becomes
                // "3050,5" and field 0 is "3050". Under other cultures field 0 keeps "3050.5".
                if (CultureInfo.CurrentCulture.Name == "de-DE")
                {
                    pmaxStr = pmaxStr.Replace(".", ",");
                }

                double getPmax;
                if (!double.TryParse(pmaxStr.Split(',')[0], out getPmax))
                {
                    Library.ShowInformationMessageBox(String.Format("The Pmax value response error: {0}.", pmaxStr));
                    ExecuteReadCommand("GECHO 0", 0);
                    icom.Close();
                    icom = null;
                    btnConnect.Enabled = true;
                    isConnect = false;
                    btnConnect.Text = "Connect";
                    btnEnter.Enabled = false;
                    return;
                }

                double outPmax;
                MaxPower_Validation(EXECUTE_PRODUCT.ModelName, getPmax, out outPmax);

                // Per-unit cap times unit count: three units reporting 6000 against a 5100 cap
                // give 15300.
                EXECUTE_PRODUCT.PMAX = outPmax * PARALLEL_NUMBER;

                // Copies the decimal point counts into shared PV_Data fields.
                PV_Data.VP = this.EXECUTE_PRODUCT.VoltPoint;
                PV_Data.CP = this.EXECUTE_PRODUCT.CurrPoint;

                isConnect = true;
                btnConnect.Enabled = true;
                btnConnect.Text = "Disconnect";
                btnEnter.Enabled = true;
                CHECKSTATUS_ERROR = false;
                Library.ShowInformationMessageBox("Detected " + PARALLEL_NUMBER.ToString() + " " + EXECUTE_PRODUCT.ModelName);
            }

        }

        /// <summary>
        /// Starts from the reported value and lowers it to the cap when the reported value is
        /// higher. Listed models return quietly. Any other name, including some entries in
        /// productList, keeps the reported value and shows a message, and connection still
        /// proceeds.
        /// </summary>
        private void MaxPower_Validation(string modelName, double getPmax, out double outPmax)
        {
            outPmax = getPmax;
            switch (modelName)
            {
                case "MR25080":
                    if (getPmax > (double)ModelMaxPower.MR25080) outPmax = (int)ModelMaxPower.MR25080;
                    return;
                case "MR50040":
                    if (getPmax > (double)ModelMaxPower.MR50040) outPmax = (double)ModelMaxPower.MR50040;
                    return;
                case "MR100020":
                    if (getPmax > (double)ModelMaxPower.MR100020) outPmax = (double)ModelMaxPower.MR100020;
                    return;
                case "MR160120":
                    if (getPmax > (double)ModelMaxPower.MR160120) outPmax = (double)ModelMaxPower.MR160120;
                    return;
                case "MR3K160120":
                    if (getPmax > (double)ModelMaxPower.MR3K160120) outPmax = (double)ModelMaxPower.MR3K160120;
                    return;
                case "PVS10005":
                    if (getPmax > (double)ModelMaxPower.PVS10005) outPmax = (double)ModelMaxPower.PVS10005;
                    return;
                case "PVS60085":
                    if (getPmax > (double)ModelMaxPower.PVS60085) outPmax = (double)ModelMaxPower.PVS60085;
                    return;
                case "PVS60085MR":
                    if (getPmax > (double)ModelMaxPower.PVS60085) outPmax = (double)ModelMaxPower.PVS60085;
                    return;
            }

            Library.ShowInformationMessageBox("Model Name:" + modelName + " not defined the MaxPower.");
        }

        /// <summary>
        /// Refreshes the port list only when the port count changes. While connected, every third
        /// tick runs the status poll and returns early. On the other ticks with a dongle, sumCount
        /// advances toward the periodic CheckCalculator call.
        /// </summary>
        private void com_timer_Tick(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames();
            if (cbComport.Items.Count != portNames.Length)
            {
                cbComport.Items.Clear();
                cbComport.Items.AddRange(portNames);
                try
                {
                    // With no ports, setting index 0 throws, and the catch leaves nothing
                    // selected.
                    cbComport.SelectedIndex = 0;
                }
                catch (Exception err)
                {
                    err.ToString();
                    cbComport.SelectedIndex = -1;
                }
            }

            if (isConnect)
            {
                // The early return skips sumCount on that tick, so while connected the dongle
                // check comes after about 450 ticks instead of 300.
                if (++CHECKSTATUS_COUNT >= CHECKSTATUS_TOTAL)
                {
                    CHECKSTATUS_COUNT = 0;
                    CheckConnectionStatus();
                    return;
                }
            }
            if (isDongleExist)
            {
                if (++sumCount == maxCount)
                {
                    sumCount = 0;
                    int x = random.Next(3);
                    int y = random.Next(1000);
                    int a = random.Next(1500);
                    int b = random.Next(2000);
                    int c = random.Next(2500);
                    StringBuilder message_out = new StringBuilder(256);
                    if (Library.CheckCalculator(x, y, a, b, c, message_out) == MPPTerror.BK_DLL_CANCESS_FAIL)
                    {
                        // Only the second failure in a row acts. If connected, output and PV state
                        // are first switched off with GOUT 0, GPVSTATE 0 and GPVTABPARM 0. Any
                        // success resets the count.
                        if (++errCount >= 2)
                        {
                            if (isConnect)
                            {
                                ExecuteReadCommand("GOUT 0", 0);
                                ExecuteReadCommand("GPVSTATE 0", 0);
                                ExecuteReadCommand("GPVTABPARM 0", 0);
                            }
                            Library.ShowInformationMessageBox(message_out.ToString());
                            this.Close();
                        }
                    }
                    else
                    {
                        errCount = 0;
                    }
                }

            }
        }

        /// <summary>
        /// When not connected: applies the culture choice, opens the port, checks the SYS:CS?
        /// reply, switches the units to chain mode and starts the scan. When connected: leaves
        /// chain mode, turns echo off and closes the port.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {

            if (!isConnect)
            {
                if (cbculture.SelectedItem.ToString() == "Comma(,)")
                {
                    UI_CULTURE = "EU";
                    // Sets the process-wide default culture, which decides how later number
                    // formatting and parsing, such as the Pmax check, read decimal separators.
                    System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                    System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                }
                else
                {
                    UI_CULTURE = "US";
                    System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                }

                if (string.IsNullOrEmpty(cbComport.Text))
                {
                    Library.ShowInformationMessageBox("The comport name can not be null.");
                    return;
                }


                try
                {
                    // Clearing first means a failed construction or Open leaves icom null rather
                    // than holding an old port.
                    icom = null;
                    icom = new LanveTra.BKSerialPort(cbComport.Text, 9600);
                    icom.UpdateReceiveDelayTime(50);
                    icom.Open();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                    return;
                }


                string[] sp = ExecuteReadCommand("SYS:CS?", 0).Trim().Split(',');
                // First field "0", "1" or "3" passes. "2" passes only when the second field parses
                // to 3500 or more. Anything else shows a message and closes the port.
                if (sp[0].Trim() != "0" && sp[0].Trim() != "3" && sp[0].Trim() != "1")
                {
                    bool hasConnectError = false;

                    if (sp[0].Trim() == "2")
                    {
                        if (double.Parse(sp[1].Trim()) < 3500)
                        {
                            MessageBox.Show("Multi current source.");
                            hasConnectError = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Get current source status error.");
                        hasConnectError = true;
                    }

                    if (hasConnectError)
                    {
                        icom.Close();
                        icom = null;
                        return;
                    }

                }


                // Disabled until the scan ends, so the scan cannot be started twice. Echo off,
                // parallel off and chain on are written in that order, with pauses between writes.
                btnConnect.Enabled = false;
                this.ExecuteWriteCommand("GECHO 0");
                System.Threading.Thread.Sleep(50);
                this.ExecuteWriteCommand("GPARALLELSTATE 0");
                System.Threading.Thread.Sleep(100);
                this.ExecuteWriteCommand("GCHAINSTATE 1");
                System.Threading.Thread.Sleep(100);

                // Clears results from any previous scan so counts, firmware and addresses reflect
                // only this one.
                PARALLEL_NUMBER = 0;
                GlobalCmdDelayTime = 150;
                index = 1;
                models.Clear();
                fw.Clear();
                RS485_Addr_List.Clear();


                txtIDN.ForeColor = Color.Black;
                txtIDN.Text = string.Empty;
                idn_timer.Enabled = true;
            }
            else
            {
                // Leaves chain mode before echo off, then closes; the order matches the reverse of
                // the connect sequence.
                this.ExecuteWriteCommand("GCHAINSTATE 0");
                System.Threading.Thread.Sleep(100);
                this.ExecuteWriteCommand("GECHO 0");
                System.Threading.Thread.Sleep(10);
                icom.Close();
                icom = null;
                isConnect = false;
                btnConnect.Text = "Connect";
                btnEnter.Enabled = false;
            }
        }

        /// <summary>
        /// Refreshes UI_CULTURE, then opens SAS in mode 2 when the lowest firmware is at least 443
        /// (0x1BB, "1.BB") and mode 1 at 439 or more. Enter is enabled only after the scan rejects
        /// anything below 439.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            cbculture_SelectedIndexChanged(null, null);
            frm = new Form();
            if (fw[0] >= 443) frm = new SAS(2, this);
            else if (fw[0] >= 439) frm = new SAS(1, this);

            frm.FormClosed += frm_FormClosed;
            frm.Show();
            this.Visible = false;
        }

        /// <summary>
        /// Clearing frm stops CheckConnectionStatus from closing a form that is already gone.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Visible = true;
            frm = null;
        }

        /// <summary>
        /// Adds the end sign and writes the command. For reads it sleeps delaytime ms before
        /// ReadString. Any exception, including a null port, becomes "Fail - " plus the message,
        /// which CheckConnectionStatus detects by its first four characters.
        /// </summary>
        public string ExecuteCommand(bool isRead, string command, int delaytime)
        {
            string data = string.Empty;
            try
            {
                icom.WriteString(LanveTra.StringUtil.AddEndSign(command));
                if (isRead)
                {
                    System.Threading.Thread.Sleep(delaytime);
                    data = icom.ReadString();
                }
            }
            catch (Exception ex)
            {
                data = "Fail - " + ex.Message;
            }
            return data;
        }

        public void ExecuteWriteCommand(string command)
        {
            ExecuteCommand(false, command, 0);
        }

        public string ExecuteReadCommand(string command, int delaytime)
        {
            return ExecuteCommand(true, command, delaytime);
        }

        /// <summary>
        /// Consecutive unhealthy GCSTATUS? replies. It is reset by any "00" or "Fail" reply.
        /// </summary>
        int Error_Count = 0;
        /// <summary>
        /// "00" is healthy. Other replies are ignored four times, and the fifth turns output off,
        /// closes the child form and lists the lost addresses. A "Fail" reply from ExecuteCommand
        /// instead disconnects and closes this form.
        /// </summary>
        private void CheckConnectionStatus()
        {

            if (!IS_STOP_CHECK_CONNECTION)
            {
                string str = ExecuteReadCommand("GCSTATUS?", 0).Trim();
                if (str != "00" && !str.Contains("Fail"))
                {
                    Error_Count++;
                    if (Error_Count < 5)
                    {
                        return;
                    }

                    if (frm != null)
                    {
                        this.ExecuteReadCommand("GOUT 0", 0);
                        this.ExecuteReadCommand("GPVSTATE 0", 0);
                        this.isOutput = false;
                        this.isRunMppt = false;
                        frm.Close();
                        frm = null;
                    }

                    CHECKSTATUS_ERROR = true;
                    try
                    {

                        // Hex to binary, reversed so character i is bit i. Bit 0 is skipped. Reply
                        // "06" gives 6, "110", reversed "011", so addresses 1 and 2 are listed.
                        // With no bits set, Substring(0, -1) throws and the catch shows the
                        // exception text.
                        string status_bin_str = Library.StringReverse((Convert.ToString(Convert.ToInt64(str, 16), 2)));
                        string sErrAddress = "";
                        for (int i = 1; i < status_bin_str.Length; i++)
                            if (status_bin_str[i] == '1') sErrAddress += i.ToString() + ",";

                        this.txtIDN.ForeColor = Color.Red;
                        this.txtIDN.Text = "Address " + sErrAddress.Substring(0, sErrAddress.ToString().Length - 1) + " connection has been lose.";
                    }
                    catch (Exception c)
                    {
                        this.txtIDN.ForeColor = Color.Red;
                        this.txtIDN.Text = c.ToString() + "\r\nconnection has been lose.\r\n" + str;
                    }
                }
                else
                {
                    if (str.Length > 4)
                    {
                        // Length above 4 with a "Fail" prefix means the port call itself threw.
                        // The handler stops com_timer, clears the port and closes this form.
                        if (str.Substring(0, 4) == "Fail")
                        {
                            this.isConnect = false;
                            this.txtIDN.ForeColor = Color.Red;
                            this.txtIDN.Text = str;
                            try { this.icom.Close(); }
                            catch (Exception) { }
                            this.icom = null;
                            this.com_timer.Enabled = false;
                            this.btnConnect.Text = "Connect";
                            MessageBox.Show("Communication error.\r\n" + str);
                            this.Close();
                        }
                    }

                    CHECKSTATUS_ERROR = false;
                    Error_Count = 0;
                }
            }
        }

        /// <summary>
        /// Only "Comma(,)" maps to "EU"; any other selection gives "US".
        /// </summary>
        private void cbculture_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbculture.SelectedItem.ToString() == "Comma(,)")
            {
                UI_CULTURE = "EU";
            }
            else
            {
                UI_CULTURE = "US";
            }
        }

    }
}
