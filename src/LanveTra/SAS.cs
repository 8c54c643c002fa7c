/*
 * Provides three interchangeable instrument transports behind ICommunication: a serial port, a TCP
 * socket on port 5025 and a GPIB device through the NI-488.2 library, plus a settings holder and a
 * connection-type enum. Callers open a transport, write a command, then read the reply. The serial
 * and Ethernet writes first discard any unread input, so the following read sees only the new
 * response. Serial reads are paced by a timer that signals the polling loop through shared flags,
 * Ethernet reads poll the socket's available byte count, and GPIB leaves timing to the device's
 * I/O timeout. Failures are rethrown as plain exceptions whose message starts with "Failure".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Net.Sockets;


using LanveTra;
using MPPT.Properties;
using System.Threading;
using System.Security.Cryptography;
using System.Security;
using Microsoft.Win32;
using Excel = NPOI.HSSF.UserModel.HSSFWorkbook;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace LanveTra
{
    #region ConnectionClass Region
    /// <summary>
    /// Plain holder for one connection's settings; the setters store values as given, with no
    /// checks on port, baud rate or command.
    /// </summary>
    public class ConnectionClass
    {
        // private field name starts with "_"
        private string _DeviceType;
        private ConnectType _CType;
        private string _Port;
        private string _Command;
        private int _Baudrate;

        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public ConnectType CType
        {
            get { return _CType; }
            set { _CType = value;}
        }


        public string Port
        {
            get
            {
                return _Port; 
            }
            set { _Port = value; }
        }

        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }


        public int Baudrate
        {
            get { return _Baudrate; }
            set { _Baudrate = value; }
        }
    }
    #endregion 

    #region COM Port Region
    /// <summary>
    /// RS232 Communication Class
    /// </summary>
    public class BKSerialPort : ICommunication
    {
        public bool IsOpen
        {
            get
            {
                return sp.IsOpen;
            }
        }

        public int BytesToRead
        {
            get
            {
                return sp.BytesToRead;
            }
        }

        public string PortName {
            get {
                return sp.PortName;
            }
        }

        public int Baudrate
        {
            get
            {
                return sp.BaudRate;
            }
        }
        private System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Polls for incoming data during ReadBytes; its Elapsed handler sets the flags below,
        /// which the read loop waits on.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();

        /// <summary>
        /// Only copied into the timer interval by the constructors; changing it afterwards has no
        /// effect, so use UpdateReceiveDelayTime instead.
        /// </summary>
        public int ReadDelayTime = 50;

        /// <summary>
        /// Counted in timer ticks, not milliseconds: with the defaults, 50 ticks of 50 ms give
        /// about 2.5 s before ReadBytes reports a timeout.
        /// </summary>
        public int ReadTimeoutTime = 50;
        /// <summary>
        /// Set by timer_Elapsed on a timer thread and spun on by ReadBytes; isTimerStop ends the
        /// wait, and isReadTimeout says whether it ended with no data.
        /// </summary>
        private bool isTimerStop = false;
        private bool isReadTimeout = false;
        private int count = 0;
        /// <summary>
        /// Chosen by the most recent write: WriteString sets it and WriteBytes clears it, and
        /// ReadBytes uses it to pick its end-of-reply rule.
        /// </summary>
        private bool isSCPI = false;
        /// <summary>
        /// Guards timer_Elapsed against overlapping calls, since a System.Timers.Timer can raise
        /// Elapsed on several thread-pool threads at once.
        /// </summary>
        private bool isTimerEvent = false;
        public BKSerialPort(string portName, int baudrate)
        {
            sp = new System.IO.Ports.SerialPort();
            sp.PortName = portName;
            sp.BaudRate = baudrate;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Interval = ReadDelayTime;
        }

        /// <summary>
        /// Same as the two-argument constructor, but also sets parity, data bits and stop bits;
        /// handshake and timeouts stay at the SerialPort defaults.
        /// </summary>
        public BKSerialPort(string portName, int baudrate, System.IO.Ports.Parity parity, int dataBits, System.IO.Ports.StopBits stopBits)
        {
            sp = new System.IO.Ports.SerialPort();
            sp.PortName = portName;
            sp.BaudRate = baudrate;
            sp.Parity = parity;
            sp.DataBits = dataBits;
            sp.StopBits = stopBits;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Interval = ReadDelayTime;
        }


        /// <summary>
        /// Opening a port that is already open does nothing; any failure is rethrown with only its
        /// message kept.
        /// </summary>
        public void Open()
        {
            try
            {
                if (sp.IsOpen == false) {
                    sp.Open();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        /// <summary>
        /// Closes and disposes the port only when it is open; a closed port is left untouched.
        /// </summary>
        public void Close()
        {
            try
            {
                if (sp.IsOpen == true)
                {
                    sp.Close();
                    sp.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public void WriteBytes(byte[] data)
        {
            isSCPI = false;
            WriteBytes(data, 0, data.Length);
        }

        public void WriteBytes(byte[] data, int offset, int length)
        {
            isSCPI = false;
            try
            {
                // Discards any unread bytes so that a stale reply cannot be taken as the answer to
                // this command.
                if (sp.BytesToRead > 0)  sp.ReadExisting();
                sp.Write(data, offset, length);
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public void WriteString(string data)
        {
            // Marks the next read as text, so ReadBytes waits for a CR or LF ending; no terminator
            // is appended to the string here.
            isSCPI = true;
            try
            {
                if (sp.BytesToRead > 0) sp.ReadExisting();
                sp.Write(data);
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public string ReadString()
        {
            byte[] receiveByteData = ReadBytes();
            // ASCII decoding turns any byte above 0x7F into '?'.
            return Encoding.ASCII.GetString(receiveByteData, 0, receiveByteData.Length);
        }

        /// <summary>
        /// Works in two phases: first it waits until the timer sees data or gives up, then it
        /// drains the port until the reply looks complete. In text mode the read ends when the last
        /// byte is CR or LF, or after 500 idle 1 ms polls; in byte mode it ends after 5 idle polls
        /// in a row. Each new chunk of data resets the idle count.
        /// </summary>
        public byte[] ReadBytes()
        {
            List<byte> receiveList = new List<byte>();
            isTimerStop = false;
            isReadTimeout = false;
            // Starts this read with a zero tick count; the outer loop has no sleep, so it
            // busy-waits until timer_Elapsed sets isTimerStop.
            timer.Enabled = true;
            count = 0;
            while (true)
            {
                if (isTimerStop) 
                {
                    // A timeout raises an exception rather than returning an empty array.
                    if (isReadTimeout) {
                        throw new Exception("Failure: Read Data Timeout.");
                    } 

                    try
                    {
                        int MaxCount = 0;
                        while (true)
                        {
                            if (sp.BytesToRead > 0)
                            {
                                MaxCount = 0;
                                int iCount = sp.BytesToRead;
                                byte[] temp = new byte[iCount];
                                sp.Read(temp, 0, iCount);
                                receiveList.AddRange(temp);
                            }
                            else 
                            {
                                if (isSCPI)
                                {
                                    // The list cannot be empty here, because the timer only stops
                                    // without a timeout once bytes were waiting, so the first pass
                                    // of this loop has already read a chunk.
                                    byte lastValue = receiveList[receiveList.Count - 1];
                                    // More than two bytes are required: a bare "\r\n" of 2 bytes
                                    // does not end the read, which then waits for more data or the
                                    // 500-poll limit.
                                    if ((lastValue == 0x0D || lastValue == 0x0A) && (receiveList.Count > 2))
                                    {
                                        return receiveList.ToArray();
                                    }

                                    // Fallback for text replies without a terminator: about 500 ms
                                    // of silence, or longer if Sleep(1) rounds up to the system
                                    // timer resolution.
                                    if ((++MaxCount) == 500) return receiveList.ToArray();
                             
                                }
                                else
                                {
                                    // Binary replies have no terminator, so about 5 ms of silence
                                    // is taken as the end.
                                    if((++MaxCount) == 5) return receiveList.ToArray();
                                }
                                Thread.Sleep(1);
                            } 
                        }
                    
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Failure:" + ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// Runs on each tick. If data is waiting, it stops the timer and releases ReadBytes;
        /// otherwise it counts the tick, and after ReadTimeoutTime empty ticks it releases the read
        /// as a timeout.
        /// </summary>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!isTimerEvent)
            {
                isTimerEvent = true;

                if (sp.BytesToRead > 0)
                {
                    count = 0;
                    timer.Enabled = false;
                    isTimerStop = true;
                    isTimerEvent = false;
                }
                else
                {
                    if ((++count) >= ReadTimeoutTime)
                    {
                        count = 0;
                        timer.Enabled = false;
                        isTimerStop = true;
                        isReadTimeout = true;
                    }
                    isTimerEvent = false;
                }
            }
        }

        /// <summary>
        /// Sets the polling period, which also scales the timeout: for example, 20 ms with
        /// ReadTimeoutTime 50 gives about 1 s.
        /// </summary>
        public void UpdateReceiveDelayTime(int ms)
        {
            timer.Interval = ms;
        }
    }
    #endregion

    #region Ethernet Region
    /// <summary>
    /// TCP transport. Every call uses the client and stream created by Open; Close releases and
    /// clears them, so a later Open connects again.
    /// </summary>
    public class BKEthernet : ICommunication
    {

        private NetworkStream myNetworkStream; //網路資料流
        private TcpClient myTcpClient; //Tcp網路
        private string myIP = string.Empty; //IP位址
        /// <summary>
        /// Number of 1 ms polls that CheckReceiveStatus makes for the first byte of a reply before
        /// ReadBytes gives up and returns null.
        /// </summary>
        public int TimeoutCount = 50;

        public BKEthernet(string IP)
        {
            myIP = IP;
        }

        public void Open()
        {
            try
            {
                if (myTcpClient == null)
                {
                    myTcpClient = new TcpClient();
                    // Connects to the fixed port 5025, the port registered for raw SCPI over TCP.
                    myTcpClient.Connect(myIP, 5025);
                    myNetworkStream = myTcpClient.GetStream();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public void Close()
        {
            try
            {
                myTcpClient.Close();
                myNetworkStream.Close();
                myTcpClient = null;
                myNetworkStream =  null;
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }

        }

        public void WriteBytes(byte[] data) {
            WriteBytes(data, 0, data.Length);
        }

        public void WriteBytes(byte[] data, int offset, int length) {

            try
            {
                // Drains whatever is already buffered, so the next read holds only the reply to
                // this write.
                if (myTcpClient.Available > 0) {
                    byte[] temp = new byte[myTcpClient.Available];
                    myNetworkStream.Read(temp, 0, myTcpClient.Available);
                }
                myNetworkStream.Write(data, offset, length);
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
    
        }

        public void WriteString(string data)
        {
            try
            {
                // Encoding.Default depends on the platform (the ANSI code page on .NET Framework),
                // and no terminator is appended.
                byte[] writeData = System.Text.Encoding.Default.GetBytes(data);
                WriteBytes(writeData, 0, writeData.Length);
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public string ReadString()
        {
            try
            {
                // If ReadBytes returned null because nothing arrived, GetString throws, so the
                // timeout surfaces here as a Failure exception.
                return System.Text.Encoding.Default.GetString(ReadBytes());
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns null when no data arrives within TimeoutCount polls. Otherwise it waits until
        /// the available count stays the same for 5 polls in a row, then reads exactly that many
        /// bytes. For example, 10 then 24 then 24 bytes restarts the count at the change to 24.
        /// </summary>
        public byte[] ReadBytes()
        {
            try
            {
                byte[] receiveByteData = null;
                if (CheckReceiveStatus()) {
                    int iavailable = myTcpClient.Available;
                    int i = 0;
                    while (i < 5) {

                        if (iavailable != myTcpClient.Available) {
                            iavailable = myTcpClient.Available;
                            i = 0;
                        }
                        i++;
                        Thread.Sleep(1);
                    }
                    receiveByteData = new byte[myTcpClient.Available];
                    myNetworkStream.Read(receiveByteData, 0, receiveByteData.Length);
                }
                return receiveByteData;
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        /// <summary>
        /// Counts from 1 and stops when the counter equals TimeoutCount, so the default of 50 means
        /// 50 sleeps of at least 1 ms before it reports no data.
        /// </summary>
        private bool CheckReceiveStatus()
        {
            int Timeout = 1;
            while (myTcpClient.Available == 0)
            {
                Thread.Sleep(1);
                if (Timeout == TimeoutCount) return false;
                Timeout++;
            }
            return true;
        }

        public string ReturnIP()
        {
            return myIP;
        }
    }
    #endregion

    /// <summary>
    /// Appends a CR LF line ending to a command string.
    /// </summary>
    public class StringUtil
    {
        public static string AddEndSign(string s)
        {
            return s + "\r\n";
        }

    }


    #region GPIB Region

    public class BKGPIB : ICommunication
    {
        /// <summary>
        /// UpdateTimeout casts these values directly onto the NI-488.2 TimeoutValue enum, so their
        /// order and numbers must stay aligned with that enum.
        /// </summary>
        public enum Timeout
        {
            None = 0,
            T10us = 1,
            T30us = 2,
            T100us = 3,
            T300us = 4,
            T1ms = 5,
            T3ms = 6,
            T10ms = 7,
            T30ms = 8,
            T100ms = 9,
            T300ms = 10,
            T1s = 11,
            T3s = 12,
            T10s = 13,
            T30s = 14,
            T100s = 15,
            T300s = 16,
            T1000s = 17
        }

        /// <summary>
        /// Created by Open and disposed and cleared by Close; every read and write goes through it.
        /// </summary>
        private NationalInstruments.NI4882.Device dev = null;

        private int boardID;
        public int BoardID { get { return boardID; } }

        private byte primaryAddress;
        public byte PrimaryAddress { get { return primaryAddress;  } }

        /// <summary>
        /// Only stores the address; no device is contacted until Open.
        /// </summary>
        public BKGPIB(int boardID, byte primaryAddress)
        {
            try
            {
                this.boardID = boardID;
                this.primaryAddress = primaryAddress;
            }
            catch (Exception ex)
            {
                throw new Exception("Faiiure: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the device only once and sets a 1 s I/O timeout. Any UpdateTimeout made before
        /// Open is therefore lost, and reopening after Close resets the timeout to 1 s.
        /// </summary>
        public void Open()
        {
            if (dev == null)
            {
                dev = new NationalInstruments.NI4882.Device(boardID, primaryAddress);
                dev.IOTimeout = NationalInstruments.NI4882.TimeoutValue.T1s;
            }
        }

        public void Close()
        {
            dev.Dispose();
            dev = null;
        }

        /// <summary>
        /// Raw byte writes are refused; GPIB traffic goes through WriteString.
        /// </summary>
        public void WriteBytes(byte[] data) {
            throw new NotSupportedException("Failure: WriteBytes is not supported over GPIB.");
        }

        public void WriteBytes(byte[] data, int offset, int length) {
            throw new NotSupportedException("Failure: WriteBytes is not supported over GPIB.");
        }

        public void WriteString(string data)
        {
            try
            {
                dev.Write(data);
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public string ReadString()
        {
            try
            {
                return dev.ReadString();
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        public byte[] ReadBytes()
        {
            try
            {
                return dev.ReadByteArray();
            }
            catch (Exception ex)
            {
                throw new Exception("Failure: " + ex.Message);
            }
        }

        /// <summary>
        /// Has no effect until Open has created the device.
        /// </summary>
        public void UpdateTimeout(Timeout t)
        {
            if (dev != null)
            {
                dev.IOTimeout = (NationalInstruments.NI4882.TimeoutValue)t;
            }
        }

    }
    #endregion


    /// <summary>
    /// The three transport kinds, matching the serial, GPIB and Ethernet classes above.
    /// </summary>
    public enum ConnectType { 
        COM,
        GPIB,
        Ethernet
    }
}
