/*
 * Holds the text commands sent over the 485 link to the host, its slave units and the PV
 * simulators as string constants, so every caller uses the same spelling. Constants ending in a
 * space are prefixes: the caller appends the argument, so SET_ADDR followed by a value gives "CADR
 * " and then that value. Constants ending in a question mark are queries that expect a reply. The
 * rest are complete commands, mostly on/off pairs that differ only in a trailing 1 or 0. The text
 * of every GLOBAL_ constant starts with G.
 */
namespace MPPT
{
    public class Cmd_485_SCPI
    {
        /// <summary>
        /// Unlike the short C-prefixed queries, this one uses the colon-separated SCPI path form.
        /// </summary>
        public const string GET_ADDR = "CONF:CHAI:ADD?";                  //获取主机/从机的485 地址          
        public const string SET_ADDR = "CADR ";                           //设置主机/从机的485 地址
        public const string GET_IDN = "CIDN?";                          //获取主机/从机/光伏模拟器的配置
        public const string GET_PMAX = "CMAXPOWER?";                       //获取模拟器可以模拟的最大功率
        public const string GET_PVSIM_PARM = "CPVPARM?";                      //获取模拟器实际输出的特征参数
        public const string SET_PVSIM_CURVE = "CPVCURV ";                     //设置模拟器模拟某条曲线

        public const string GLOBAL_SET_OUTPUT_ON = "GOUT 1";                        //设置外接模拟器的输出状态-打开
        public const string GLOBAL_SET_OUTPUT_OFF = "GOUT 0";                        //设置外接模拟器的输出状态-关闭
        public const string GLOBAL_PVSIM_CURVE = "GPVCURV ";                       //设置外接模拟器模拟某条IV曲线
        public const string GLOBAL_PVSIM_PARM = "GPVPARM ";                        //设置外接模拟器模拟某个功率点
        public const string GLOBAL_PVSIM_STATE_ON = "GPVSTATE 1";                     //设置外接模拟器的光伏模拟状态-开启
        public const string GLOBAL_PVSIM_STATE_OFF = "GPVSTATE 0";                     //设置外接模拟器的光伏模拟状态-关闭

        public const string GLOBAL_PVSIM_POW = "GPVPOW ";                         //设置外接模拟器模拟输出一个指定的功率
        /// <summary>
        /// The table constants differ in form: ARRAY and PARM end in a space and carry data, while
        /// START and STOP are complete commands with no argument.
        /// </summary>
        public const string GLOBAL_PVSIM_TABLE_ARRAY = "GPVTABARRAY ";                //设置模拟时间序列的关键点，启动时间序列后，模拟器开始下一个点对应的曲线
        public const string GLOBAL_PVSIM_TABLE_START = "GPVTABSTART";                //启动模拟时间序列    
        public const string GLOBAL_PVSIM_TABLE_PARM = "GPVTABPARM ";                //设置模拟时间序列的内容
        public const string GLOBAL_PVSIM_TABLE_STOP = "GPVTABSTOP";                 //停止模拟时间序列 


        public const string GECHO_ON = "GECHO 1";                           // 广播命令跨站返回开
        public const string GECHO_OFF = "GECHO 0";                          //广播命令跨站返回关

        public const string GLOBAL_GET_OUTPUTVI = "GDVC?";                       //获取模拟器实际输出端的电流电压值
        public const string GLOBAL_SET_GT = "GPVGT ";                          //设置外接模拟器 光伏模拟的辐照温度状态
        public const string GLOBAL_SET_VMPPMP = "GPVVMPPMP ";                     //设置外接模拟器 光伏模拟的VMP PMP状态
        /// <summary>
        /// Ends in a space like the other setters, so an argument must be appended before sending.
        /// </summary>
        public const string GLOBAL_SET_FM = "GPVFM ";
        public const string GLOBAL_GET_DEVICE_NUM = "GDEVICE?";                     //获取主机下挂的从机个数
        public const string GLOBAL_GET_CONNECTION_STATUS = "GCSTATUS?";                  //获取主机下挂从机的连接状态
        public const string GET_CURRENT_SOURCE = "SYS:CS?";                    //获取模拟器当前的模式


        public const string GLOBAL_SET_PARALLELMODE_OFF = "GPARALLELSTATE 0";       //设置主机并机模式关闭

        public const string GLOBAL_SET_CHAINMODE_ON = "GCHAINSTATE 1";          //设置主机级联模式打开
        public const string GLOBAL_SET_CHAINMODE_OFF = "GCHAINSTATE 0";          //设置主机级联模式关闭



        public const string GLOBAL_SET_GPVCTRLMOD = "GPVCTRLMOD ";              //设置主机用户自定义光伏模拟方式
        /// <summary>
        /// Has exactly the same text as GLOBAL_PVSIM_TABLE_PARM, so either constant produces the
        /// same command.
        /// </summary>
        public const string GLOBAL_SET_GPVTABPARM = "GPVTABPARM ";               //设置用户自定义光伏模拟的参数
        public const string GLOBAL_SET_GPVTABWCRC = "GPVTABWCRC ";                 //设置用户自定义光伏模拟的最后一个参数crc校验信息。
        /// <summary>
        /// This is a per-unit query with no argument, while GLOBAL_SET_GPVTABWCRC is a G-prefixed
        /// setter that needs an appended value.
        /// </summary>
        public const string GET_CPVTABQCRC = "CPVTABQCRC?";                     //获取最近一次用户自定义光伏模拟的crc校验信息


        /// <summary>
        /// Each of the five shadow setters below is a prefix that ends in a space and takes an
        /// appended argument.
        /// </summary>
        public const string GLOBAL_SET_GPVSHDNGT = "GPVSHDNGT ";              //设置阴影模式
        public const string GLOBAL_SET_GPVSHDPARM = "GPVSHDPARM ";              //设置单台设备阴影参数
        public const string GLOBAL_SET_GPVSHDPARALLELNUM = "GPVSHDPARALLELNUM ";     //设置并机台数
        public const string GLOBAL_SET_GPVSHDPARALLELPARM = "GPVSHDPARALLELPARM ";    //设置并机参数
        public const string GLOBAL_SET_GPVSHDSIMMOD = "GPVSHDSIMMOD ";            //设置输出模式

        public const string GET_CPVCSHDQE9 = "CPVCSHDQE9?";                    //获取一条E9阴影参数
    }
}
