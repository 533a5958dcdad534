/*
 * Finds serial ports whose Windows device names match known meter drivers, then reads a block of
 * readings from the selected meter with one of two protocols, shows them in the grid and can save
 * them as a tab-separated text file. Type 1 devices get a single "F8" byte and stream 1200 bytes,
 * which TimerOld gathers every 100 ms. Type 2 devices are driven frame by frame: TimerNew sends
 * the identity check, then 3000 numbered read commands, and checks each 8-byte reply. TimerRxErr
 * and TimerChkErr resend after silence or a bad checksum. All state lives in form fields shared by
 * these timer handlers, which run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EPON
{
    public partial class SOLNORIA : Form
    {
        /// <summary>
        /// Commands are kept as upper-case "XX " hex text so they can be shown in TB_Tx and sent
        /// through HexStringToByteArray. The eighth byte is CheckSum of the first seven, e.g.
        /// CMD_CHK: 00+01+00+00+10+00+00 = 0x11. CMD_RPT keeps the trailing space because it is
        /// compared with received text.
        /// </summary>
        private String CMD_RPT = "00 01 00 00 00 02 00 03 ";
        private String CMD_CHK = "00 01 00 00 10 00 00 11";
        private String CMD_RD1 = "00 01 00 00 19 00 01 1B";
        /// <summary>
        /// Five-byte prefix, 15 characters with spaces, of every numbered read command.
        /// TimerNew_Tick appends a two-byte index and a checksum to it, and tests
        /// m_LastCmd.Substring(0, 15) against it to tell data replies from the identity reply.
        /// </summary>
        private String CMD_RDN = "00 01 00 00 19 ";

        /// <summary>
        /// Identity replies accepted after CMD_CHK, compared as ByteArrayToHexString text. They
        /// differ only in the third byte and the checksum, e.g. 3F+00+70+00+00+00+00 = 0xAF.
        /// </summary>
        private String VAL_EPM1 = "3F 00 70 00 00 00 00 AF ";
        private String VAL_EPM2 = "3F 00 71 00 00 00 00 B0 ";
        private String VAL_EPM3 = "3F 00 72 00 00 00 00 B1 ";
        private String VAL_EPM4 = "3F 00 73 00 00 00 00 B2 ";
        private String VAL_EPM5 = "3F 00 74 00 00 00 00 B3 ";
        private String VAL_EPM6 = "3F 00 75 00 00 00 00 B4 ";

        /// <summary>
        /// Substrings searched for in WMI Win32_PnPEntity names. The old-driver match decides type
        /// 1 in check_solnoria_type. Any other name that contains the port gives type 2.
        /// </summary>
        private String PONDRIVER_OLD = "USB-SERIAL CH340";
        private String PONDRIVER_NEW = "SOLNORIA OPM";
        private String DRIVER_GENERAL_COM = "COM";
        
        /// <summary>
        /// Culture marker tested by isSystemLan; a culture name containing it keeps the Chinese
        /// texts.
        /// </summary>
        private String strLanguage   = "zh";
        /// <summary>
        /// Limit shared by both retry counters: TimerNew and TimerChkErr resend while
        /// m_ErrCheckTimes stays below it, and TimerRxErr gives up once m_ErrSendTimes goes above
        /// it.
        /// </summary>
        private int MAX_ERRRESEND = 5;
        
        /// <summary>
        /// 0 until a port has been matched by check_solnoria_type, then 1 (old driver, streamed
        /// protocol) or 2 (framed protocol). It picks the buffer size, the port settings, the timer
        /// and the save/table routine.
        /// </summary>
        private int m_SolnoriaType = 0;
        private String m_PortNum = "";

        /// <summary>
        /// Count of bytes stored in m_RxHex so far; it is also the write offset for the next chunk
        /// and the progress bar value.
        /// </summary>
        private int m_RxBytes = 0;
        SerialPort m_SerialPort = new SerialPort();
        /// <summary>
        /// Raw received bytes, one per int. CheckSolnoriaType reallocates it to 1200 or 24000
        /// entries, so it must run before the array is cleared or filled.
        /// </summary>
        private int[] m_RxHex = new int[1];

        /// <summary>
        /// Counts watchdog periods with no data; it is reset only when the limit is passed.
        /// </summary>
        private int m_ErrSendTimes = 0;
        private int m_ErrCheckTimes = 0;
        private string m_finalstr1 = "";
        private string m_finalstr2 = "";
        private string m_finalstr3 = "";
        /// <summary>
        /// Set by either polling tick when bytes arrive and read by TimerRxErr_Tick to decide
        /// whether the last period was silent.
        /// </summary>
        private Boolean m_bReceived = false;
        /// <summary>
        /// Last command sent, in hex text; every resend path repeats it, and TimerNew_Tick uses it
        /// to tell what kind of reply it is waiting for.
        /// </summary>
        private String m_LastCmd = "";
        /// <summary>
        /// Number of the frame most recently requested; it runs from 1 (CMD_RD1) up to 3000.
        /// </summary>
        private int m_ReadIndex = 0;

        private Boolean m_bEnglish = false;
        private string m_FolderPath = "";
        private string m_strData2Write = "";

        /// <summary>
        /// Overlays four bytes on one float, so writing cdata1..cdata4 and reading fdata
        /// reinterprets them in the machine's byte order, with cdata1 at the lowest address.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SOLNORIA_DATA
        {
            [FieldOffset(0)]
            public float fdata;
            [FieldOffset(0)]
            public byte cdata1;
            [FieldOffset(1)]
            public byte cdata2;
            [FieldOffset(2)]
            public byte cdata3;
            [FieldOffset(3)]
            public byte cdata4;
        }
        private SOLNORIA_DATA Solnoria_Data;

        /// <summary>
        /// WMI class names; GetHarewareInfo turns a member's name straight into the query "select *
        /// from &lt;name&gt;".
        /// </summary>
        public enum HardwareEnum
        {
            // 硬件
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // MODEM 端口
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。
            // 操作系统
            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity,//all device
        }

        /// <summary>
        /// FormClosing is hooked before InitializeComponent, so it is in place before any
        /// designer-wired handler can run.
        /// </summary>
        public SOLNORIA()
        {
            this.FormClosing += new FormClosingEventHandler(EPON_FormClosing);
            InitializeComponent();
        }

        private void EPON_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit raises FormClosing on each open form again and has no guard
            // against being re-entered, so the closing it causes must not call it once more.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        /// <summary>
        /// Returns true, meaning use English, when the current culture name contains neither "zh"
        /// nor "ZH"; e.g. "zh-CN" gives false and "en-US" gives true.
        /// </summary>
        private bool isSystemLan()
        {
            string CurLan = Thread.CurrentThread.CurrentCulture.Name;
            if (CurLan.Contains(strLanguage) || CurLan.Contains(strLanguage.ToUpper()))
            {
                return false;
            }
            return true;
        }

        private void EPON_Load(object sender, EventArgs e)
        {
            // Saving stays disabled until a collection has filled the table.
            BN_SaveAs.Enabled = false;
            BN_Collect.Enabled = true;
            cb_port.Items.Clear();
            // SetTimer adds Tick handlers, so it must run only once per form or each tick would
            // fire its handler several times.
            SetTimer();

            m_bEnglish = isSystemLan();
            if (m_bEnglish)
            {
                // Only the UI culture and the texts set in code change; controls whose text comes
                // from resources keep the text applied in InitializeComponent.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                m_bEnglish = true;
                this.MN_Help.Text = "Help";
                this.MN_Hp_Help.Text = "Help";
                this.MN_Hp_About.Text = "About";
                this.BN_SaveAs.Text = "Save";
                this.BN_Collect.Text = "Data Collection";
                this.label1.Text = "Save as file path:";
                this.ColumnNo.HeaderText = "No.";
            }

            // The list is filled once at load; ports plugged in later do not appear until the form
            // is opened again.
            search_right_com_port();
            if (cb_port.Items.Count > 0)
                cb_port.SelectedIndex = 0;
        }
        public void SetTimer()
        {
            TimerOld.Interval = 100;
            TimerOld.Tick += new EventHandler(TimerOld_Tick);
            // Only the handlers and intervals are set here; the timers stay idle until a read
            // routine or an error path enables them.
            TimerNew.Interval = 10; //wait 10ms for buffer to ready
            TimerNew.Tick += new EventHandler(TimerNew_Tick);
            TimerChkErr.Interval = 100;
            TimerChkErr.Tick += new EventHandler(TimerChkErr_Tick);
            // Watchdog period: if no byte arrives within 500 ms, TimerRxErr_Tick counts a miss and
            // restarts the read.
            TimerRxErr.Interval = 500; 
            TimerRxErr.Tick += new EventHandler(TimerRxErr_Tick);
        }
        private bool isSystemWin10()
        {
            // Windows 10 reports major version 10 here only when the process carries a manifest
            // declaring it; otherwise the generic COM rule below is skipped.
            var os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 10)
            {
                return true;
            }
            return false;
        }
        private bool search_right_com_port()
        {
            bool found_port = false;
            
            // GetHarewareInfo returns null on any WMI failure, and an empty array when no device
            // has a Name.
            string[] strUSBnames = GetHarewareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            // No device list at all (WMI missing or failing) means no meter port either.
            if (strUSBnames == null)
                return found_port;
            Boolean win10_sys = isSystemWin10();
            string port;
            foreach (string strUSBname in strUSBnames)
            { 
                if (strUSBname.Contains(PONDRIVER_OLD))
                {
                    // Takes the text between the first '(' and the last ')', e.g. "USB-SERIAL
                    // CH340 (COM3)" gives "COM3".
                    port = strUSBname.Substring(((strUSBname.IndexOf('(')) + 1), (strUSBname.LastIndexOf(')') - (strUSBname.IndexOf('(')) - 1));
                    found_port = true;
                    cb_port.Items.Add(port);
                }
                else if (strUSBname.Contains(PONDRIVER_NEW))
                {
                    port = strUSBname.Substring(((strUSBname.IndexOf('(')) + 1), (strUSBname.LastIndexOf(')') - (strUSBname.IndexOf('(')) - 1));
                    found_port = true;
                    cb_port.Items.Add(port);
                }
                else if (win10_sys == true)
                {
                    // On Windows 10 any device whose name contains "COM" is also listed, since
                    // those meters may appear under a generic driver name.
                    if (strUSBname.Contains(DRIVER_GENERAL_COM))
                    {
                        port = strUSBname.Substring(((strUSBname.IndexOf('(')) + 1), (strUSBname.LastIndexOf(')') - (strUSBname.IndexOf('(')) - 1));
                        found_port = true;
                        cb_port.Items.Add(port);
                    }
                }
            }

            return found_port;
        }

        /// <summary>
        /// Sets m_SolnoriaType from the first device name that contains m_PortNum: 1 if it also
        /// holds the old-driver name, otherwise 2. If no name matches, the previous type is kept.
        /// </summary>
        private void check_solnoria_type()
        {
            string[] strUSBnames = GetHarewareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            foreach (string strUSBname in strUSBnames)
            {
                if (strUSBname.Contains(m_PortNum))
                {
                    if (strUSBname.Contains(PONDRIVER_OLD))
                    {
                        m_SolnoriaType = 1;
                    }
                    else
                    {
                        m_SolnoriaType = 2;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Reads one property from every instance of a WMI class. Instances whose property is null
        /// are skipped, and any exception yields null rather than a partial list.
        /// </summary>
        private static string[] GetHarewareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        if (hardInfo.Properties[propKey].Value != null)
                        {
                            string str = hardInfo.Properties[propKey].Value.ToString();
                            strs.Add(str);
                        }
                    }
                }
                return strs.ToArray();
            }
            catch
            {
                return null;
            }
            finally { strs = null; }
        }

        /// <summary>
        /// Treats target as a regular expression pattern and returns true if it matches anywhere in
        /// inString; an empty pattern or input gives false without running the regex.
        /// </summary>
        private Boolean MatchAString(string target, string inString)
        {
            if (target.Length != 0 && inString.Length != 0)
            {
                Regex reg = new Regex(target);
                Match ma = reg.Match(inString);
                if (ma.Success)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Closes any open port and sizes the progress bar and receive buffer for the detected
        /// type. Type 1 gets 1200 bytes, 100 records of 12, and type 2 gets 24000 bytes, 3000
        /// frames of 8. With no ports listed it shows a warning and closes the form.
        /// </summary>
        public void CheckSolnoriaType()
        {
            if (m_SerialPort.IsOpen)
                m_SerialPort.Close();

            if (cb_port.Items.Count > 0)
            {
                // cb_port.Text is the selected item, such as "COM3", as extracted by
                // search_right_com_port.
                m_PortNum = cb_port.Text;
                check_solnoria_type();
                if (m_SolnoriaType == 1)
                {
                    PB_Rx.Minimum = 1;
                    PB_Rx.Maximum = 1200;
                    m_RxHex = new int[1200];
                }
                else if (m_SolnoriaType == 2)
                {
                    PB_Rx.Minimum = 1;
                    PB_Rx.Maximum = 24000;
                    m_RxHex = new int[24000];
                }
            }
            else
            {
                if (m_bEnglish)
                    MessageBox.Show(this, "No serial port detected!",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(this, "未发现串口设备，请确认连接是否正确",
                                "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Close();
            }
        }

//-----------------------------------------------------------------------------
// Serial
//-----------------------------------------------------------------------------
        public void SetPortParam(String portNum)
        {
            // Old-protocol settings: 2400 baud, 8N1, 500 ms read and write timeouts.
            m_SerialPort.BaudRate = 2400;
            m_SerialPort.DataBits = 8;
            m_SerialPort.StopBits = System.IO.Ports.StopBits.One;
            m_SerialPort.Parity = Parity.None;
            m_SerialPort.WriteTimeout = 500;
            m_SerialPort.ReadTimeout = 500;
            if (m_SolnoriaType == 1)
                m_SerialPort.ReadBufferSize = 1200; //each reading = 12bits data * 100reading
            else if (m_SolnoriaType == 2)
                m_SerialPort.ReadBufferSize = 8;
            m_SerialPort.PortName = portNum;
        }
        public void SetPortParam2(String portNum)
        {
            // Framed-protocol settings: 9600 baud, 8N1, 100 ms timeouts; the 8-byte buffer matches
            // one reply frame.
            m_SerialPort.BaudRate = 9600;
            m_SerialPort.DataBits = 8;
            m_SerialPort.StopBits = System.IO.Ports.StopBits.One;
            m_SerialPort.Parity = Parity.None;
            m_SerialPort.WriteTimeout = 100;
            m_SerialPort.ReadTimeout = 100;
            if (m_SolnoriaType == 1)
                m_SerialPort.ReadBufferSize = 1200; //each reading = 12bits data * 100reading
            else if (m_SolnoriaType == 2)
                m_SerialPort.ReadBufferSize = 8;
            m_SerialPort.PortName = portNum;
        }
        /// <summary>
        /// Toggles the port. If it is open it only closes it. Otherwise it configures and opens it,
        /// empties the input buffer, sends the single byte 0xF8 and starts TimerOld to gather the
        /// 1200-byte reply.
        /// </summary>
        public void ReadOldSOLNORIA()
        {
            if (m_SerialPort.IsOpen)
                m_SerialPort.Close();
            else
            {
                try
                {
                    SetPortParam(m_PortNum);
                    m_SerialPort.Open();
                    m_SerialPort.DiscardInBuffer();

                    TB_Tx.Text = "F8";
                    TB_Rx.Text = "";
                    SendCommand(TB_Tx.Text);
                    TimerOld.Enabled = true;
                }
                catch (Exception ex)
                {
                    // On failure, such as a busy or missing port, the collect button is enabled
                    // again so the user can retry.
                    BN_Collect.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Toggles the port as ReadOldSOLNORIA does. When opening, it sends the identity query CMD_CHK
        /// first; TimerNew checks the reply before any data is requested.
        /// </summary>
        public void ReadNewSOLNORIA()
        {
            try
            {
                if (m_SerialPort.IsOpen)
                    m_SerialPort.Close();
                else
                {
                    SetPortParam2(m_PortNum);
                    m_SerialPort.Open();
                    m_LastCmd = CMD_CHK;
                    TB_Tx.Text = m_LastCmd;
                    TB_Rx.Text = "";
                    SendCommand(m_LastCmd);
                    TimerNew.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // TimerNew is restarted even after a failed open; it then finds no bytes (or no
                // port) and follows its error path.
                TimerNew.Enabled = true;
                BN_Collect.Enabled = true;
            }
        }

        /// <summary>
        /// Parses hex text in pairs after removing spaces, e.g. "00 19 1B" gives {0x00, 0x19,
        /// 0x1B}; each pair must be valid hex.
        /// </summary>
        private byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        /// <summary>
        /// Inverse of HexStringToByteArray: each byte becomes two upper-case hex digits plus a
        /// space, e.g. {0x3F, 0x0A} gives "3F 0A ".
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0')
                .PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// Does nothing when the port is closed, and write errors are swallowed, so a lost command
        /// shows up only as a missing reply later.
        /// </summary>
        public void SendCommand(String strCmd)
        {
            if ((m_SerialPort==null) || (!m_SerialPort.IsOpen))
            {
                return;
            }
            try
            {
                m_SerialPort.Write(HexStringToByteArray(strCmd), 0, HexStringToByteArray(strCmd).Length);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Sums the first seven bytes of a hex string in "XX " layout and returns the sum mod 256.
        /// E.g. "00 01 00 00 19 00 02 " sums to 0x1C. A sum of 300 exceeds 255 and returns 44. The
        /// input needs at least seven "XX " groups.
        /// </summary>
        public int CheckSum(string strData)
        {
            int Sum = 0;
            int SumCheck = 0; //the last bit is calc result
            string strTag = "";
            for (int i = 0; i < 7; i++) //Calculate the first 14 data
            {
                strTag = strData.Substring(0, 2); //One data
                Sum = int.Parse(strTag, System.Globalization.NumberStyles.HexNumber);
                SumCheck += Sum;
                if (i < 7)
                    strData = strData.Remove(0, 3); //remove 2 bytes + 1 space 
            }
            if (SumCheck - 255 > 0)
                return SumCheck % 256; //Exceed 255
            else
                return SumCheck;
        }

//-----------------------------------------------------------------------------
// Convert Data
//-----------------------------------------------------------------------------
        public void Data2TableOld()
        {
            // Fills the grid with 100 rows from the 1200-byte type 1 buffer. Each 12-byte record
            // holds three values of four bytes: a sign flag (1 means negative), tens, units and
            // tenths.
            int i = 0;
            int k = 0;
            double Datai = 0;
            double Data2 = 0;
            double Data3 = 0;
            TimerOld.Enabled = false;
            for (i = 0, k = 1; i < 1200; i += 12, k++)
            {
                // E.g. bytes 0,4,5,3 give 4*10 + 5 + 0.3 = 45.3, shown as "45.3dbm"; a first byte
                // of 1 makes it "-45.3dbm".
                Datai = m_RxHex[i + 1] * 10 + m_RxHex[i + 2] + (0.1 * m_RxHex[i + 3]);
                if (m_RxHex[i] == 1) //bit2 = 1
                    Datai = 0 - Datai;
                Data2 = m_RxHex[i + 5] * 10 + m_RxHex[i + 6] + (0.1 * m_RxHex[i + 7]);
                if (m_RxHex[i + 4] == 1) //bit6 = 1
                    Data2 = 0 - Data2;
                Data3 = m_RxHex[i + 9] * 10 + m_RxHex[i + 10] + (0.1 * m_RxHex[i + 11]);
                if (m_RxHex[i + 8] == 1) //bit1 = 1
                    Data3 = 0 - Data3;


                if (double.IsNaN(Datai))
                    m_finalstr1 = "NaN";
                else
                    m_finalstr1 = Datai.ToString("F1");
                m_finalstr1 = m_finalstr1 + "dbm";

                if (double.IsNaN(Data2))
                    m_finalstr2 = "NaN";
                else
                    m_finalstr2 = Data2.ToString("F1");
                m_finalstr2 = m_finalstr2 + "dbm";

                if (double.IsNaN(Data3))
                    m_finalstr3 = "NaN";
                else
                    m_finalstr3 = Data3.ToString("F1");
                m_finalstr3 = m_finalstr3 + "dbm";

                // Exactly 40.0 and -60.0 are shown as HI and LO instead of a number; the
                // comparison is on the formatted text, so it depends on the "F1" format.
                if (m_finalstr1 == "40.0dbm")
                    m_finalstr1 = "HI";
                else if (m_finalstr1 == "-60.0dbm")
                    m_finalstr1 = "LO";
                if (m_finalstr2 == "40.0dbm")
                    m_finalstr2 = "HI";
                else if (m_finalstr2 == "-60.0dbm")
                    m_finalstr2 = "LO";
                if (m_finalstr3 == "40.0dbm")
                    m_finalstr3 = "HI";
                else if (m_finalstr3 == "-60.0dbm")
                    m_finalstr3 = "LO";

                // Cells are filled by index in grid column order: number, then the three values in
                // record order.
                int rowIndex = DataGrid.Rows.Add();
                DataGrid.Rows[rowIndex].Cells[0].Value = k.ToString();
                DataGrid.Rows[rowIndex].Cells[1].Value = m_finalstr1;
                DataGrid.Rows[rowIndex].Cells[2].Value = m_finalstr2;
                DataGrid.Rows[rowIndex].Cells[3].Value = m_finalstr3;
            }
        }

        /// <summary>
        /// Builds a float from four consecutive buffer bytes through the overlay struct; the caller
        /// must keep i + 3 inside m_RxHex.
        /// </summary>
        public float GetFloatValue(int i)
        {
            Solnoria_Data.cdata1 = (byte)(m_RxHex[i]);
            Solnoria_Data.cdata2 = (byte)(m_RxHex[i + 1]);
            Solnoria_Data.cdata3 = (byte)(m_RxHex[i + 2]);
            Solnoria_Data.cdata4 = (byte)(m_RxHex[i + 3]);
            return Solnoria_Data.fdata;
        }

        /// <summary>
        /// Fills the grid with 1000 rows from the 24000-byte type 2 buffer. Each row spans three
        /// 8-byte frames, and each frame carries its float in bytes 2 to 5, hence offsets 2, 10 and
        /// 18.
        /// </summary>
        public void Data2TableNew()
        {
            int i = 0;
            int k = 0;
            float Datai = 0;
            float Data2 = 0;
            float Data3 = 0;
            // TimerNew is stopped first so no further poll runs while the grid is filled.
            TimerNew.Enabled = false;
            for (i = 0, k = 1; i < 24000; i += 24, k++)
            {
                Datai = GetFloatValue(i + 2);
                Data2 = GetFloatValue(i + 10);
                Data3 = GetFloatValue(i + 18);


                if (float.IsNaN(Datai))
                    m_finalstr1 = "NaN";
                else
                    m_finalstr1 = Datai.ToString("F2");
                m_finalstr1 = m_finalstr1 + " dbm";

                if (float.IsNaN(Data2))
                    m_finalstr2 = "NaN";
                else
                    m_finalstr2 = Data2.ToString("F2");
                m_finalstr2 = m_finalstr2 + " dbm";

                if (float.IsNaN(Data3))
                    m_finalstr3 = "NaN";
                else
                    m_finalstr3 = Data3.ToString("F2");
                m_finalstr3 = m_finalstr3 + " dbm";

                // Same HI/LO rule as the old format, but the text uses two decimals and a space
                // before "dbm".
                if (m_finalstr1 == "40.00 dbm")
                    m_finalstr1 = "HI";
                else if (m_finalstr1 == "-60.00 dbm")
                    m_finalstr1 = "LO";
                if (m_finalstr2 == "40.00 dbm")
                    m_finalstr2 = "HI";
                else if (m_finalstr2 == "-60.00 dbm")
                    m_finalstr2 = "LO";
                if (m_finalstr3 == "40.00 dbm")
                    m_finalstr3 = "HI";
                else if (m_finalstr3 == "-60.00 dbm")
                    m_finalstr3 = "LO";

                int rowIndex = DataGrid.Rows.Add();
                DataGrid.Rows[rowIndex].Cells[0].Value = k.ToString();
                DataGrid.Rows[rowIndex].Cells[1].Value = m_finalstr1;
                DataGrid.Rows[rowIndex].Cells[2].Value = m_finalstr2;
                DataGrid.Rows[rowIndex].Cells[3].Value = m_finalstr3;
            }
        }

//-----------------------------------------------------------------------------
        public void SaveAsDataOld(String filepath)
        {
            double Datai = 0;
            double Data2 = 0;
            double Data3 = 0;
            String StrNo = "";
            int i = 0,k=0;
            m_strData2Write = "     No.\t1310nm\t1490nm\t1550nm\r";
            for (i = 0, k = 1; i < 1200; i += 12, k++)
            {
                Datai = m_RxHex[i + 1] * 10 + m_RxHex[i + 2] + (0.1 * m_RxHex[i + 3]);
                if (m_RxHex[i] == 1) //bit2 = 1
                    Datai = 0 - Datai;
                Data2 = m_RxHex[i + 5] * 10 + m_RxHex[i + 6] + (0.1 * m_RxHex[i + 7]);
                if (m_RxHex[i + 4] == 1) //bit6 = 1
                    Data2 = 0 - Data2;
                Data3 = m_RxHex[i + 9] * 10 + m_RxHex[i + 10] + (0.1 * m_RxHex[i + 11]);
                if (m_RxHex[i + 8] == 1) //bit1 = 1
                    Data3 = 0 - Data3;

                    m_finalstr1 = Datai.ToString("F1");
                m_finalstr1 = m_finalstr1 + "dbm";
                
                    m_finalstr2 = Data2.ToString("F1");
                m_finalstr2 = m_finalstr2 + "dbm";
                
                    m_finalstr3 = Data3.ToString("F1");
                m_finalstr3 = m_finalstr3 + "dbm";

                if (m_finalstr1 == "40.0dbm")
                    m_finalstr1 = "HI";
                else if (m_finalstr1 == "-60.0dbm")
                    m_finalstr1 = "LO";
                if (m_finalstr2 == "40.0dbm")
                    m_finalstr2 = "HI";
                else if (m_finalstr2 == "-60.0dbm")
                    m_finalstr2 = "LO";
                if (m_finalstr3 == "40.0dbm")
                    m_finalstr3 = "HI";
                else if (m_finalstr3 == "-60.0dbm")
                    m_finalstr3 = "LO";
                
                // Row numbers run from 1 to 100, matching the grid's first column.
                StrNo = k.ToString("D");
                m_strData2Write = m_strData2Write + StrNo + "\t" +
                    m_finalstr1 + "\t" + m_finalstr2 + "\t" + m_finalstr3 + "\r" ;
            }
            // FileMode.Create truncates an existing file; the overwrite prompt belongs to the save
            // dialog.
            FileStream fileWrite = new FileStream(filepath, FileMode.Create);
            StreamWriter writer = new StreamWriter(fileWrite);
            writer.Write(m_strData2Write);
            writer.Flush();
            writer.Close();
            fileWrite.Close();

            // m_FolderPath must already be set, as BN_SaveAs_Click does before calling this
            // method.
            System.Diagnostics.Process.Start("explorer.exe", m_FolderPath); 
        }

        /// <summary>
        /// Type 2 version of SaveAsDataOld. It writes 1000 rows, reads floats from the same offsets
        /// as Data2TableNew and formats them with two decimals and " dbm".
        /// </summary>
        public void SaveAsDataNew(String filepath)
        {
            int i = 0, k = 0;
            double Datai = 0;
            double Data2 = 0;
            double Data3 = 0;
            String StrNo = "";
            m_strData2Write = "     No.\t1310nm\t1490nm\t1550nm\r";
            for (i = 0, k = 1; i < 24000; i += 24, k++)
            {
                Datai = GetFloatValue(i + 2);
                Data2 = GetFloatValue(i + 10);
                Data3 = GetFloatValue(i + 18);

                m_finalstr1 = Datai.ToString("F2");
                m_finalstr1 = m_finalstr1 + " dbm";

                m_finalstr2 = Data2.ToString("F2");
                m_finalstr2 = m_finalstr2 + " dbm";

                m_finalstr3 = Data3.ToString("F2");
                m_finalstr3 = m_finalstr3 + " dbm";

                if (m_finalstr1 == "40.00 dbm")
                    m_finalstr1 = "HI";
                else if (m_finalstr1 == "-60.00 dbm")
                    m_finalstr1 = "LO";
                if (m_finalstr2 == "40.00 dbm")
                    m_finalstr2 = "HI";
                else if (m_finalstr2 == "-60.00 dbm")
                    m_finalstr2 = "LO";
                if (m_finalstr3 == "40.00 dbm")
                    m_finalstr3 = "HI";
                else if (m_finalstr3 == "-60.00 dbm")
                    m_finalstr3 = "LO";

                StrNo = k.ToString("D");
                m_strData2Write = m_strData2Write + StrNo + "\t" +
                    m_finalstr1 + "\t" + m_finalstr2 + "\t" + m_finalstr3 + "\r";
            }
            FileStream fileWrite = new FileStream(filepath, FileMode.Create);
            StreamWriter writer = new StreamWriter(fileWrite);
            writer.Write(m_strData2Write);
            writer.Flush();
            writer.Close();
            fileWrite.Close();

            System.Diagnostics.Process.Start("explorer.exe", m_FolderPath);
        }

//-----------------------------------------------------------------------------
// Timer
//-----------------------------------------------------------------------------
        public void TimerOld_Tick(Object sender, EventArgs e)
        {
            // Runs every 100 ms while a type 1 read is active. It appends whatever bytes are
            // waiting to m_RxHex at offset m_RxBytes and finishes when the count is exactly 1200.
            int iBytes = 0;
            int j = 0;
            byte[] ByteArray;
            // The finish check runs on the tick after the last chunk arrives, so the table appears
            // up to one interval after the data.
            if (m_RxBytes == 1200)
            {
                // Closing the port first means a later watchdog restart opens it again, since
                // ReadOldSOLNORIA only closes an open port.
                m_SerialPort.Close();
                Data2TableOld();
                BN_SaveAs.Enabled = true;
                BN_Collect.Enabled = true;
            }
            else
            {
                iBytes = 0;
                try
                {
                    iBytes = m_SerialPort.BytesToRead;
                }
                catch (Exception)
                {
                    // If the port has gone away, polling stops; TimerRxErr then sees no data and
                    // handles the retry or the warning.
                    TimerOld.Enabled = false;                    
                }
                
                if (iBytes > 0)
                {
                    m_bReceived = true;
                    ByteArray = new byte[iBytes];
                    for (j = 0; j < iBytes; j++)
                    {
                        // Bytes are read one at a time; each ReadByte can wait up to the 500 ms
                        // read timeout if the count shrinks before it is read.
                        m_RxHex[j + m_RxBytes] = m_SerialPort.ReadByte();
                        ByteArray[j] = (byte)m_RxHex[j + m_RxBytes];                        
                    }
                    TB_Rx.Text += ByteArrayToHexString(ByteArray);
                    m_RxBytes += iBytes;
                    PB_Rx.Value = m_RxBytes;
                }
            }
        }

        /// <summary>
        /// Handles one poll of the framed protocol, 10 ms after each command. An 8-byte reply is
        /// treated as a resend request, a data frame or the identity reply, depending on its text
        /// and on m_LastCmd. Any other byte count, including none, counts as an error and the
        /// command is resent.
        /// </summary>
        public void TimerNew_Tick(Object sender, EventArgs e)
        {
            int iBytes = 0;
            int j = 0;
            int ChkSum = 0;
            int Putstr = 0;
            String Str_RcvData = "";
            // Stopped at once so each branch that wants another poll has to re-enable it; a branch
            // that leaves it off ends the polling.
            TimerNew.Enabled = false;
            try
            {
                iBytes = m_SerialPort.BytesToRead;
            }
            catch (Exception ex)
            {
                m_SerialPort.Close();
                TimerNew.Enabled = false;
            }
            // Exactly eight waiting bytes count as one frame; fewer or more go to the error
            // branch.
            if (iBytes == 8)
            {
                m_bReceived = true;
                byte[] ByteArray = new byte[8];
                int[] tempHex = new int[8];
                for (j = 0; j < iBytes; j++)    // 8 bytes of data
                {
                    tempHex[j] = m_SerialPort.ReadByte();
                    ByteArray[j] = (byte)tempHex[j];
                }
                Str_RcvData = ByteArrayToHexString(ByteArray);
                // A received frame is compared as upper-case "XX " text, trailing space included,
                // as CMD_RPT and the VAL_EPM values are written.
                if (String.Compare(Str_RcvData, CMD_RPT) == 0) //re-connected
                {
                    TB_Tx.Text = m_LastCmd;
                    SendCommand(m_LastCmd);
                    TimerNew.Enabled = true;
                }
                else if (String.Compare(m_LastCmd.Substring(0, 15), CMD_RDN) == 0)
                {
                    // The eighth byte starts at character 21, that is 7 bytes times 3 characters.
                    ChkSum = int.Parse(Str_RcvData.Substring(21, 2), System.Globalization.NumberStyles.HexNumber);
                    if (CheckSum(Str_RcvData) == ChkSum)  // Check the SOLNORIA check code is correct
                    {
                        m_ErrCheckTimes = 0;
                        // The frame is copied only after its checksum passes, so m_RxHex holds
                        // validated frames back to back at multiples of 8.
                        for (j = 0; j < 8; j++)// j means 1-byte of data
                            m_RxHex[j + m_RxBytes] = tempHex[j];

                        TB_Rx.Text += Str_RcvData;
                        m_RxBytes += iBytes;  // 8 bytes of data
                        PB_Rx.Value = m_RxBytes;
                        Console.WriteLine("m_ReadIndex = " + m_ReadIndex);
                        // Requests stay numbered: indexes up to 255 fit the low byte with "00" as
                        // the high byte. E.g. 1 goes to 2, and the command becomes "00 01 00 00 19
                        // 00 02 " plus checksum 1C.
                        if (m_ReadIndex < 255)
                        {
                            m_ReadIndex++;
                            Putstr = m_ReadIndex;
                            string Cmdn = Putstr.ToString("X2");
                            m_LastCmd = CMD_RDN + "00 " + Cmdn + " ";
                            String temp = m_LastCmd;
                            Putstr = CheckSum(m_LastCmd);
                            m_LastCmd = temp + Putstr.ToString("X2");
                            TB_Tx.Text = m_LastCmd;
                            SendCommand(m_LastCmd);
                            TimerNew.Enabled = true;
                        }
                        else if (m_ReadIndex >= 255 && m_ReadIndex < 3000)
                        {
                            // From 256 on, the index is split into high and low bytes. E.g. 256
                            // gives "0100", so the command becomes "00 01 00 00 19 01 00 " plus
                            // checksum 1B.
                            m_ReadIndex++;
                            Putstr = m_ReadIndex;
                            string Cmdn = Putstr.ToString("X4");
                            m_LastCmd = CMD_RDN + Cmdn.Substring(0, 2) + " " + Cmdn.Substring(2, 2) + " ";
                            String temp = m_LastCmd;
                            Putstr = CheckSum(m_LastCmd);
                            m_LastCmd = temp + Putstr.ToString("X2");
                            TB_Tx.Text = m_LastCmd;
                            SendCommand(m_LastCmd);
                            TimerNew.Enabled = true;
                        }
                        else if (m_ReadIndex == 3000)
                        {
                            // After frame 3000 m_RxBytes should be 3000 * 8 = 24000; only then is
                            // the port closed and the grid filled, and polling stops because
                            // TimerNew stays off.
                            if (m_RxBytes == 24000)
                            {
                                m_SerialPort.Close();                                    
                                m_RxBytes = 0;
                                Data2TableNew();
                                BN_SaveAs.Enabled = true;
                                BN_Collect.Enabled = true;
                            }
                        }

                    }
                    else
                    {
                        // Wrong check sum
                        TimerChkErr.Enabled = true;
                    }
                }
                else if (String.Compare(m_LastCmd, CMD_CHK) == 0)
                {
                    // The identity reply must equal one of the six accepted frames exactly; any
                    // other 8-byte reply closes the form.
                    if ((String.Compare(Str_RcvData, VAL_EPM1) == 0) ||
                        (String.Compare(Str_RcvData, VAL_EPM2) == 0) ||
                        (String.Compare(Str_RcvData, VAL_EPM3) == 0) ||
                        (String.Compare(Str_RcvData, VAL_EPM4) == 0) ||
                        (String.Compare(Str_RcvData, VAL_EPM5) == 0) ||
                        (String.Compare(Str_RcvData, VAL_EPM6) == 0))
                    {
                        TB_Rx.Text = "";
                        m_RxBytes = 0;
                        // Index 1 matches CMD_RD1, which asks for the first frame, so the first
                        // data reply bumps it to 2.
                        m_ReadIndex = 1;
                        m_LastCmd = CMD_RD1;
                        TB_Tx.Text = m_LastCmd;
                        SendCommand(m_LastCmd);
                        TimerNew.Enabled = true;
                    }
                    else
                    {
                        if (m_bEnglish)
                            MessageBox.Show(this, "Unkown device!",
                                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show(this, "未识别的仪表！",
                                        "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Close();
                    }
                }
            }
            else
            {
                // m_ErrCheckTimes is shared with TimerChkErr. Resends stop once it reaches
                // MAX_ERRRESEND in a row; a good data frame resets it.
                if (++m_ErrCheckTimes < MAX_ERRRESEND)
                {
                    TB_Rx.Text = "";
                    TB_Tx.Text = m_LastCmd;
                    SendCommand(m_LastCmd);
                    // Clearing the flag lets the watchdog count this resend as a miss if nothing
                    // arrives within its period.
                    m_bReceived = false;
                    TimerRxErr.Enabled = true;
                    TimerNew.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Watchdog that fires every 500 ms while enabled. If nothing has arrived since the flag
        /// was last cleared, it counts a miss. Past MAX_ERRRESEND misses it closes the port, warns
        /// the user and closes the form; otherwise it restarts the read for the current type.
        /// </summary>
        public void TimerRxErr_Tick(Object sender, EventArgs e)
        {
            // Disabled first and re-armed only in the retry branch, so a period in which data
            // arrived stops the watchdog.
            TimerRxErr.Enabled = false;
            if (m_bReceived == false)
            {
                // The counter is not reset on success, so misses add up across collections until
                // the limit is passed.
                if (++m_ErrSendTimes > MAX_ERRRESEND)
                {
                    m_ErrSendTimes = 0;
                    cb_port.Enabled = true;
                    m_SerialPort.Close();
                    if (m_bEnglish)
                        MessageBox.Show(this, "Please check the SOLNORIA power , or reconnect the USB line!",
                                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, "请确认仪表是否开机,或重新连接USB线!",
                                    "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Close();
                }
                else
                {
                    // Read*SOLNORIA closes the port if it is still open instead of sending. In that
                    // case the next watchdog tick reopens the port and resends.
                    TimerRxErr.Enabled = true;
                    TB_Rx.Text = "";
                    if (m_SolnoriaType == 1)
                        ReadOldSOLNORIA();
                    else if (m_SolnoriaType == 2)
                        ReadNewSOLNORIA();
                }
            }
        }

        /// <summary>
        /// Resends the last command after a checksum failure, while the shared error count is under
        /// MAX_ERRRESEND, and lets TimerNew read the reply.
        /// </summary>
        private void TimerChkErr_Tick(object sender, EventArgs e)
        {
            // Triggered from TimerNew_Tick with a 100 ms delay after a bad checksum. Once the
            // shared count reaches the limit, no resend is made and reading stalls until the
            // watchdog acts.
            TimerChkErr.Enabled = false;
            if (++m_ErrCheckTimes < MAX_ERRRESEND)
            {
                TB_Rx.Text = "";
                TB_Tx.Text = m_LastCmd;
                SendCommand(m_LastCmd);
                TimerNew.Enabled = true;
            }
        }

//-----------------------------------------------------------------------------
// Event
//-----------------------------------------------------------------------------
        private void BN_Collect_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled until a read finishes or a read routine fails to open the
            // port.
            BN_SaveAs.Enabled = false;
            BN_Collect.Enabled = false;

            // This must come before Array.Clear, because it reallocates m_RxHex for the detected
            // type.
            CheckSolnoriaType();
            cb_port.Enabled = false; //forbid user changing port in the middle of reading
            // The watchdog is armed before the first command so a silent meter is caught even if
            // nothing ever arrives.
            TimerRxErr.Enabled = true;
            m_bReceived = false;
            m_RxBytes = 0;
            // 1 rather than 0 because CheckSolnoriaType sets the bar's Minimum to 1.
            PB_Rx.Value = 1;
            TB_FilePath.Text = "";
            DataGrid.Rows.Clear(); 
            Array.Clear(m_RxHex, 0, m_RxHex.Length);

            // When the port matches no device entry, m_SolnoriaType keeps its last value, 0 on first
            // use, and nothing is read.
            if (m_SolnoriaType == 1)
            {
                TB_Rx.Text = "";
                ReadOldSOLNORIA();
            }
            else if (m_SolnoriaType == 2)
            {
                TB_Rx.Text = "";
                ReadNewSOLNORIA();
            }
        }

        private void BN_SaveAs_Click(object sender, EventArgs e)
        {
            // OverwritePrompt asks before replacing a file; AddExtension adds ".xls" when no
            // extension is typed with that filter selected. The content is tab-separated text
            // either way.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            if (m_bEnglish)
            {
                dialog.Title = "Save as";
                dialog.Filter = "Excel files (*.xls)|*.xls|All Files (*.*)| *.*";
            }
            else
            {
                dialog.Title = "另存为";
                dialog.Filter = "Excel 文件 (*.xls)|*.xls|全部文件 (*.*)| *.*";
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The folder is stored before saving because the save routines open it in Explorer
                // afterwards.
                m_FolderPath = Path.GetDirectoryName(dialog.FileName);
                TB_FilePath.Text = dialog.FileName;
                if (m_SolnoriaType == 1)
                    SaveAsDataOld(dialog.FileName);
                else if (m_SolnoriaType == 2)
                    SaveAsDataNew(dialog.FileName);
            }
        }

        private void Menu_LC_CN_Click(object sender, EventArgs e)
        {
            // Same texts as the English branch in EPON_Load, in Chinese; m_bEnglish also chooses
            // the language of message boxes and of the save dialog.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            m_bEnglish = false;
            this.MN_Help.Text = "帮助";
            this.MN_Hp_Help.Text = "帮助";
            this.MN_Hp_About.Text = "关于";
            this.BN_SaveAs.Text = "另存为";
            this.BN_Collect.Text = "数据采集";
            this.label1.Text = "另存为文件路径：";
            this.ColumnNo.HeaderText = "序号";
        }

        private void Menu_LC_EN_Click(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            m_bEnglish = true;
            this.MN_Help.Text = "Help";
            this.MN_Hp_Help.Text = "Help";
            this.MN_Hp_About.Text = "About";
            this.BN_SaveAs.Text = "Save";
            this.BN_Collect.Text = "Data Collection";
            this.label1.Text = "Save as file path:";
            this.ColumnNo.HeaderText = "No.";
        }

        private void MN_Hp_Help_Click(object sender, EventArgs e)
        {
            // The help file is looked up in the process's current directory, which need not be the
            // executable's folder; Process.Start throws if the file cannot be opened.
            string IE_PATH = Directory.GetCurrentDirectory();
            IE_PATH = Path.Combine(IE_PATH, "SOLNORIA HELP.CHM");
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = IE_PATH;
            proc.Start();
        }

        private void MN_Hp_About_Click(object sender, EventArgs e)
        {
            // The texts are fixed here and do not come from resources, so both languages must be
            // kept in step by hand.
            if (m_bEnglish)
                MessageBox.Show(this, "Version V1.0.15\n\nCopyright 2018", "About",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "版本号 V1.0.15\n\n版权所有 2018", "关于",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }
}
