/*
 * Drives a desktop window for an LCR meter reached over a serial port. At start it loads a binary
 * settings file, opens the saved port, reads six measurement settings from the instrument, and
 * fills the setup lists and display labels from them. A timer then polls the main and secondary
 * values and formats them with a unit prefix. While logging is on, each reading is appended both
 * to the grid and to the CSV file whose path the settings hold. Each setup list sends its change
 * straight to the instrument and updates its g_s field, and those fields later decide the range
 * list and the p/s name suffix. StartUp must follow InitializeComponent, and the reconnect button
 * reruns it whole.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using General;
using SplashScreen;


namespace LCR1100
{
    public partial class Mainform : Form
    {
        //////////////////////////////////////////////////////////////////////////////////////////////////////////
        // private code start here

        public string g_sFunc       = string.Empty;
        /// <summary>
        /// These strings hold the instrument's last reported or last sent settings. Other methods
        /// compare them with literal replies such as "error", "PARALLEL", "SLOW", "FAST", "50000"
        /// and "100000", so they keep the instrument's spelling rather than the list captions.
        /// </summary>
        public string g_sFreq       = string.Empty;
        public string g_sLevel      = string.Empty;
        public string g_sRange      = string.Empty;
        public string g_sEqu        = string.Empty;
        public string g_sSpeed      = string.Empty;
        /// <summary>
        /// Built in IniFileReset from the executable's folder and Const.G_SetupFileName; every save
        /// of g_Config goes through it.
        /// </summary>
        private General.ATINI.BinFile		        g_ConfigFile = null;        // 设置文件

        /// <summary>
        /// Used once, at the end of StartUp, to bring the main window to the front after the splash
        /// screen closes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private extern static bool SetForegroundWindow(IntPtr hWnd);        // 强制将窗口置于前端

        /// <summary>
        /// Single link to the instrument, shared by StartUp, the timer, the setup handlers and both
        /// disconnect paths, including its m_port.
        /// </summary>
        public ATSCPI.ComPort					    g_ComPort   = new ATSCPI.ComPort();
        /// <summary>
        /// IniFileReset replaces this with the loaded settings. When no file exists yet, this first
        /// instance is the one ResetConfig writes.
        /// </summary>
        public Config   							g_Config    = new Config();

        /// <summary>
        /// Set in StartUp when the model reply does not begin with "AT"; passed to the splash
        /// screen.
        /// </summary>
        private bool							    g_bODM      = false;            // check is ODM version
        /// <summary>
        /// Counts consecutive timer ticks whose main reading came back empty. Any non-empty reading
        /// resets it, and reaching 3 calls MachineDisconnected.
        /// </summary>
        private int                                 disconnectCount = 0;
        /// <summary>
        /// True while logging. While it is set, the timer writes each reading, FormClosing asks
        /// before exiting, and Localizable shows the STOP caption.
        /// </summary>
        private bool                                recording   = false;
        /// <summary>
        /// True only after StartUp read all six settings without an "error" reply. It gates the
        /// START LOG button once a file is chosen, and decides whether a language change reruns
        /// InitControls.
        /// </summary>
        private bool                                bSyncOk     = false;

        // initialize
        // 初始化模块
        public Mainform()
        {
            // IniFileReset runs before InitializeComponent because it touches only the settings.
            // StartUp needs both the loaded settings and the created controls, so it comes last.
            IniFileReset();                                         // 初始化设置文件
            InitializeComponent();
            StartUp();                                              // 软件启动
        }

        public void StartUp()
        {
            // StartUp also runs from btnReconnect_Click, so the counter and the logging flag are
            // cleared each time.
            disconnectCount = 0;
            recording  = false;
            // 启动界面
            Splash.ShowSplashScreen(Const.APP_VER, 4);
            Splash.SetLogo(Properties.Resources.gw_app_icon1);

            // Lets the splash screen paint before the sleeps below block this thread.
            System.Windows.Forms.Application.DoEvents();        // 强制系统立即执行所有挂起的消息
            Splash.SetStatus("Starting...._载入设置...");
            System.Threading.Thread.Sleep(500);

            // 查询串口
            CtrlStatusByCom(false);
            Splash.SetStatus("Checking Instruments..._与仪器建立通讯...");                      // 设置启动界面
            g_ComPort.EnumPorts();

            lblRev.Text = Local.Text("APP VERSION: _软件版本：") + Const.APP_VER;

            bool bMeterReady = false;
            // CheckComReady only checks that the saved port name appears among the enumerated
            // ports; InitScpi below is what talks to the port.
            if (!CheckComReady())
            {
                PrintTip("Serial Port Not Found!_未找到通讯端口！", System.Drawing.Color.Red);
                Splash.Append(lblTip.Text);
                lblMeterRev.Text = Local.Text("Instrument Version: NOT READY_未查找到仪器型号");
            }
            else
            {                                      // init 仪器
                ATSCPI.ComPort.eCOM_STATUS eStatus;
                // The returned status picks the version label and splash message, and UpdateStatus
                // then sets the online or offline bar from the same value.
                eStatus = g_ComPort.InitScpi(g_Config.sComPort, g_Config.nBaud, 0);
                switch (eStatus)
                {
                    case ATSCPI.ComPort.eCOM_STATUS.CS_COM_OK:

                        string sName = ATMeter.Meter.GetName(g_ComPort.m_sModel);

                        // The language list is offered by default. A model reply not beginning
                        // with "AT" marks the ODM case, and one that also contains "LCR-1" gets
                        // its own icon, forced English and a hidden language list.
                        g_bODM = false;
                        cbiLangs.Enabled = true;
                        cbiLangs.Visible = true;
                        lblLanguage.Visible = true;
                        // 是ODM机型
                        if (g_ComPort.m_sModel.Substring(0, 2) != "AT")
                        {
                            g_bODM = true;

                            if (g_ComPort.m_sModel.Contains("LCR-1"))
                            {
                                this.Icon = LCR1100.Properties.Resources.gw;
                                ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
                                g_Config.Language = Local.LCID_ENGLISH;
                                cbiLangs.Enabled = false;
                                cbiLangs.Visible = false;
                                lblLanguage.Visible = false;
                            }
                        }
                        else
                        {
                            this.Icon = LCR1100.Properties.Resources.AB_32;
                        }
                        Splash.UpdateMeterInfo(g_ComPort.m_sModel, "", "", g_bODM);

                        bMeterReady = true;
                        lblMeterRev.Text = Local.Text("METER Version:_仪器版本： ") + " " + g_ComPort.m_sMeterRev;
                        Splash.Append("OK");

                        break;
                    case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR:
                    case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR2:
                        lblMeterRev.Text = Local.Text("METER Version: NOT READY_仪器版本：尚未连接");
                        Splash.Append("Serial Port Cannot be Open_串行口无法打开");
                        break;
                    case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR3:
                        lblMeterRev.Text = Local.Text("METER Version: NOT READY_仪器版本：尚未连接");
                        Splash.Append("Offline_脱机");
                        break;
                }
                UpdateStatus(eStatus);

            }
            // 3.唤醒并初始化控件
            System.Threading.Thread.Sleep(1000);
            // bSyncOk stays false unless the meter opened and SyncInstument returned exactly "ok";
            // everything below branches on it.
            bSyncOk = false;
            if (bMeterReady)
            {
                String bBuff;
                bBuff = SyncInstument();
                if (bBuff != "ok")
                {
                    bSyncOk = false;
                    lblModel.Text = "";
                    Splash.SetStatus("Fail to fetch info_获取数据失败");
                }
                else
                {
                    bSyncOk = true;
                    lblModel.Text = g_ComPort.m_sModel;
                }
            }

            if (bSyncOk)                                 // wakeup success
            {
                
                PrintTip("Fetching data..._正在获取数据...", System.Drawing.Color.Black);
                Splash.SetStatus(lblTip.Text);
                // Locks the instrument's front keys while the program controls it; both exit paths
                // in FormClosing send "OFF".
                g_ComPort.SetKeypadLock828("ON");

                InitControls();
                btnOpenFile.Enabled = true;
                // The polling period follows the speed reply: 1000 ms for "SLOW" and 300 ms
                // otherwise. For a reply of "SLOW" or "FAST" this matches the period
                // ddlSpeedSCtn_SelectedIndexChanged picks.
                if (g_sSpeed == "SLOW")
                {
                    timerMeas.Interval = 1000;
                }
                else
                {
                    timerMeas.Interval = 300;
                }
                timerMeas.Enabled = true;                           // 开启读值

                ddlFuncSCtn.Enabled = true;
                ddlFreqSCtn.Enabled = true;
                ddlLevelSCtn.Enabled = true;
                ddlRangeSCtn.Enabled = true;
                ddlSpeedSCtn.Enabled = true;
                ddlTolSCtn.Enabled = true;
                ddlEquSCtn.Enabled = true;
                ckAutoRange.Enabled = true;
                btnCreateFile.Enabled = true;

            }
            else                                                                // no meter connect
            {
                // Without a synced meter, the setup lists and file buttons stay disabled, so none
                // of their handlers can send a setting.
                btnStart.Enabled = false;
                timerMeas.Enabled = false;                                   // close reading

                Splash.SetStatus("METER ready_获取数据完成");
                Splash.SetStatus("Meter not ready_仪器未连接");
                               //禁用设定控件
                ddlFuncSCtn.Enabled = false;
                ddlFreqSCtn.Enabled = false;
                ddlLevelSCtn.Enabled = false;
                ddlRangeSCtn.Enabled = false;
                ddlSpeedSCtn.Enabled = false;
                ddlTolSCtn.Enabled = false;
                ddlEquSCtn.Enabled = false;
                ckAutoRange.Enabled = false;
                btnCreateFile.Enabled = false;

                btnOpenFile.Enabled = false;
            }

            // Item order matters: index 0 carries 2052 and index 1 carries 1033, and
            // cbiLangs_SelectedIndexChanged maps index 0 to Chinese and any other index to
            // English. Setting SelectedIndex below raises that handler, which stores the language
            // and runs Localizable.
            CbiItem cbiEN = new CbiItem(Local.Text("中文"), 2052);
            CbiItem cbiCN = new CbiItem(Local.Text("English"), 1033);
            cbiLangs.Items.Clear();
            cbiLangs.Items.Add(cbiEN);
            cbiLangs.Items.Add(cbiCN);
            if (g_Config.Language == Local.LCID_CHINESE)
            {
                cbiLangs.SelectedIndex = 0;
            }
            else
            {
                cbiLangs.SelectedIndex = 1;
            }


            // InitDataGV runs after bSyncOk is final, because it enables START LOG only for a
            // synced meter.
            InitDataGV();
            Localizable();

            if (bSyncOk)
            {
                Splash.SetStatus("Meter is ready_仪器获取数据完成");
            }

            System.Threading.Thread.Sleep(500);

            // 启动界面                   
            Splash.CloseForm();
            System.Threading.Thread.Sleep(500);
            // Brings the form forward once the splash is gone, so it does not stay behind other
            // windows.
            SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// Only START LOG and Disconnect follow the flag here; callers handle the remaining
        /// controls themselves.
        /// </summary>
        public void CtrlStatusByCom(bool bEn)                                       // 根据串口联机状态对控件进行使能并写软件状态栏
        {
            btnStart.Enabled      = bEn;
            btnDisconnect.Enabled = bEn;
            if (bEn)
            {
                lblSta.BackColor    = System.Drawing.Color.Green;
                lblSta.Text         = Local.Text("Online_已联机");
                lblTip.Text         = Local.Text("Ready_就绪");
                lblTip.BackColor    = System.Drawing.Color.Transparent;
            }
            else
            {
                lblSta.BackColor    = System.Drawing.Color.Red;
                lblSta.Text         = Local.Text("Offline_脱机");
                lblTip.Text         = Local.Text("Offline_脱机");
            }
        }

        /// <summary>
        /// Re-enumerates the ports before the check, so a device attached since the last scan is
        /// seen.
        /// </summary>
        private bool CheckComReady()
        {
            g_ComPort.EnumPorts();
            if (!InitSerialPort())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the saved port name with each enumerated name by exact, case-sensitive string
        /// equality; an empty list gives false.
        /// </summary>
        private bool InitSerialPort()
        {
            for (int i = 0; i < g_ComPort.sPortList.Count; i++)
            {
                if (g_Config.sComPort == g_ComPort.sPortList[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Translates the text, then swaps line breaks for spaces so the status-bar label stays on
        /// one line.
        /// </summary>
        public void PrintTip(string sTip, System.Drawing.Color ForeColor, int sOffDelay = 0)
        {
            lblTip.Text = Local.Text(sTip);
            lblTip.Text = lblTip.Text.Replace('\n', ' ');
            lblTip.ForeColor = ForeColor;
        }

        // 更新状态
        private void UpdateStatus(ATSCPI.ComPort.eCOM_STATUS eStatus)
        {
            // CS_COM_OK goes online. Each error status goes offline with its own red tip, and a
            // status not listed leaves the bar unchanged.
            switch (eStatus)
            {
                case ATSCPI.ComPort.eCOM_STATUS.CS_COM_OK:
                    {
                        CtrlStatusByCom(true);
                    }
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR:
                    {
                        CtrlStatusByCom(false);
                        PrintTip("Serial Port Created Fail!_通讯端口无法配置！", System.Drawing.Color.Red);
                    }
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR2:
                    {
                        CtrlStatusByCom(false);
                        PrintTip("Serial Port Created Fail!_通讯端口无法配置，是否已经打开？", System.Drawing.Color.Red);
                    }
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR3:
                    {
                        CtrlStatusByCom(false);
                        PrintTip("Instument not Found!_未发现仪器，是否已经联机？", System.Drawing.Color.Red);
                    }
                    break;
            }
        }


        /// <summary>
        /// Reads function, frequency, level, range, equivalent circuit and speed in that order,
        /// after a 200 ms pause. Each reply is stored in its g_s field even when another read
        /// fails. A single "error" reply makes the whole result an error text, and StartUp treats
        /// anything other than "ok" as a failed sync.
        /// </summary>
        private string SyncInstument()
        {                                            // 唤醒仪器并同步控件
            System.Threading.Thread.Sleep(200);                          // initialize CBIs

            g_sFunc      = g_ComPort.GetFunc828();                            
            g_sFreq      = g_ComPort.GetFreq828();     
            g_sLevel     = g_ComPort.GetLevel828();       
            g_sRange     = g_ComPort.GetRang828();      
            g_sEqu       = g_ComPort.GetEqu828();
            g_sSpeed     = g_ComPort.GetAper828();            

            if (g_sFunc == "error" || g_sFreq == "error" || g_sLevel == "error" || g_sRange == "error" || g_sEqu == "error" || g_sSpeed == "error")
            {
                return "ERROR:GetMachineError";
            }
            return "ok";
        }

        /// <summary>
        /// Fills every setup list from its Const table with the stored replies as selections, then
        /// copies the list captions into the display labels. It also asks the instrument for the
        /// auto-range state, which is why cbiLangs_SelectedIndexChanged runs it only when bSyncOk
        /// is true.
        /// </summary>
        private void InitControls()                     // 启动时初始化所有控件
        {
            cbiPorts.Items.Clear();
            foreach (string port in g_ComPort.sPortList)
            {
                cbiPorts.Items.Add(port);
            }

            cbiPorts.Text            = g_Config.sComPort;

            General.Ctrl.CBIAddItem(ddlFuncSCtn,  Const.FUNC, g_sFunc);
            General.Ctrl.CBIAddItem(ddlFreqSCtn,  Const.FREQ, g_sFreq);
            General.Ctrl.CBIAddItem(ddlLevelSCtn, Const.LEVEL, g_sLevel);
            General.Ctrl.CBIAddItem(ddlSpeedSCtn, Const.SPEED, g_sSpeed);
            General.Ctrl.CBIAddItem(ddlEquSCtn,   Const.EQU, g_sEqu);
            // At 50000 and 100000 the RANGE_CUT table is offered. The range handlers pick their
            // table from g_sFreq the same way, so the list and their lookups stay on one table.
            if(g_sFreq=="50000" || g_sFreq=="100000")
            {
                General.Ctrl.CBIAddItem(ddlRangeSCtn, Const.RANGE_CUT, g_sRange);
            }
            else
            {
                General.Ctrl.CBIAddItem(ddlRangeSCtn, Const.RANGE, g_sRange);
            }
            
            // Display names come from the function table entry at the selected index. Except for
            // the R-X pair, an L, C or R name gets "p" when g_sEqu is "PARALLEL" and "s"
            // otherwise, so "C" shows as "Cp" or "Cs". The function and equivalent-circuit
            // handlers repeat this rule.
            string mainName=Const.G_tFUNC[ddlFuncSCtn.SelectedIndex].MainName;
            string subName = Const.G_tFUNC[ddlFuncSCtn.SelectedIndex].SubName;
            if (!(mainName == "R" && subName == "X"))
            {
                if (mainName == "L" || mainName == "C" || mainName == "R")
                {
                    mainName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
                if (subName == "L" || subName == "C" || subName == "R")
                {
                    subName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
            }
            lblMainName.Text = mainName;
            lblSubName.Text = subName;
            double temp;
            // A numeric frequency is shown with the prefix FormatValue chooses and "Hz" appended;
            // a reply that does not parse shows "error".
            bool x=double.TryParse(g_sFreq, out temp);
            if (x)
            {
                char unit=' ';
                string strToWrite=FormatUnit.FormatValue(temp, ref unit, 2).ToString() + unit + "Hz";
                lblFreqCtnM.Text = strToWrite;
            }
            else
            {
                lblFreqCtnM.Text = "error";
            }
            // Setting Checked raises ckAutoRange_CheckedChanged when the value changes. That
            // handler sends the state back to the instrument and rereads the range when auto is
            // on.
            if (g_ComPort.GetAutoRange828()=="on")
            { ckAutoRange.Checked = true; }
            else
            { ckAutoRange.Checked = false; }
            // In auto mode the label shows the raw range reply in brackets; otherwise it shows the
            // selected list caption.
            lblRangeCtnM.Text = ckAutoRange.Checked ? "AUTO [" + g_sRange + "]" : ddlRangeSCtn.Text;
            lblFuncCtnM.Text  = ddlFuncSCtn.Text;
            lblLevelCtnM.Text = ddlLevelSCtn.Text;
            lblEquCtnM.Text   = ddlEquSCtn.Text;
            lblSpeedCtnM.Text = ddlSpeedSCtn.Text;



        }

        /// <summary>
        /// Keeps the settings file beside the executable. A missing file is first written from the
        /// default Config, then loaded. A loaded version different from Const.CONFIG_VER deletes
        /// the file and rewrites it from the loaded object with only its version updated. If
        /// loading yields no Config, reading APP_VER throws, and the catch saves a fresh default
        /// instead.
        /// </summary>
        private void IniFileReset()                             // 对设置文件公共变量初始化
        {
            string sPath       = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string sFullName   = sPath + @"\" + Const.G_SetupFileName;
            g_ConfigFile       = new ATINI.BinFile(sFullName);

            if (!g_ConfigFile.FileExist())
            {
                ResetConfig();
            }
            g_Config = g_ConfigFile.Load() as Config;

            try
            {
                if (g_Config.APP_VER != Const.CONFIG_VER)
                {
                    if (File.Exists(sFullName)) File.Delete(sFullName);
                    ResetConfig();
                }
            }
            catch
            {
                if (File.Exists(sFullName)) File.Delete(sFullName);
                g_Config = new Config();
                ResetConfig();
            }

        }

        /// <summary>
        /// Stamps the current settings with Const.CONFIG_VER and writes them through g_ConfigFile.
        /// </summary>
        private void ResetConfig()
        {
            g_Config.APP_VER      = Const.CONFIG_VER;
            g_ConfigFile.Save(g_Config);
        }

        /// <summary>
        /// Rebuilds the grid from the CSV at g_Config.sPath. The file needs at least two lines, and
        /// a second field on line one containing "LCR-1"; the header from btnCreateFile_Click puts
        /// the model there. Line two supplies the columns and later lines the rows. Any other
        /// outcome leaves the grid empty, shows the reason in lblFileName and disables START LOG.
        /// </summary>
        private void InitDataGV()
        {
            dataGV.Columns.Clear();
            dataGV.Rows.Clear();

            if (g_Config.sPath != "")
            {
                string ex;
                List<string[]> readResult = ReadCSV(g_Config.sPath, out ex);
                // ReadCSV returns null on a read error and passes its message out, which becomes
                // the file label.
                if (readResult == null)                                            // 如果识别文件时发生错误
                {
                    lblFileName.Text = Local.Text(ex);
                    btnStart.Enabled = false;
                }
                else
                {
                    if (readResult.Count >= 2)
                    {
                        if (readResult[0].Length > 1)
                        {
                            string machine = readResult[0][1];
                            if (machine.Contains("LCR-1"))
                            {
                                lblFileName.Text = g_Config.sPath;


                                // Each header field becomes a text column that shares the width. A
                                // file created here therefore gets eight columns from
                                // "No.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB".
                                foreach (string columnhead in readResult[1])
                                {
                                    DataGridViewColumn cl = new DataGridViewColumn();
                                    cl.HeaderText = columnhead;
                                    cl.Name = columnhead; //显示的列名和列宽
                                    cl.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                    cl.Resizable = DataGridViewTriState.True;// 适应 table
                                    cl.MinimumWidth = 60;

                                    cl.HeaderCell.Style.Font = new Font(new FontFamily("Arial"), 8, System.Drawing.FontStyle.Bold);

                                    DataGridViewCell cellTemplate = new DataGridViewTextBoxCell();                              //定义一种类型；
                                    cl.CellTemplate = cellTemplate;
                                    cellTemplate.Style.Font = new Font(new FontFamily("Arial"), 8);

                                    dataGV.Columns.Add(cl);
                                }


                                // Data rows start at index 2, so a new file holding only its two
                                // header lines yields columns and no rows.
                                for (int i = 2; i < readResult.Count; i++)
                                {
                                    dataGV.Rows.Add(readResult[i]);
                                }
                                // Logging is offered only when the file fits and a meter is
                                // synced.
                                if (bSyncOk == true)
                                btnStart.Enabled = true;
                                else
                                btnStart.Enabled = false;
                                return;
                            }
                        }
                    }

                    lblFileName.Text = Local.Text("file mismatch_文件不匹配");
                    btnStart.Enabled = false;
                }
            }
            else
            {
                lblFileName.Text = Local.Text("no files open_未打开任何文件");
                btnStart.Enabled = false;
            }
        }

        /// <summary>
        /// Reapplies all captions after a language change; each setup caption copies its display
        /// caption so both tabs match.
        /// </summary>
        private void Localizable()
        {
            tabControl1.TabPages[0].Text = Local.Text("Options_选项");
            tabControl1.TabPages[1].Text = Local.Text("File Management_文件设置");
            tabControl2.TabPages[0].Text = Local.Text("Meas Display_测量显示");
            tabControl2.TabPages[1].Text = Local.Text("Meas Setup_测量设置");
            lblLanguage.Text             = Local.Text("Language_语言设置");
            lblFuncM.Text                = Local.Text("FUNC_功能");
            lblFuncS.Text                = lblFuncM.Text;
            lblFreqM.Text                = Local.Text("FREQ_频率");
            lblFreqS.Text                = lblFreqM.Text;
            lblLevelM.Text               = Local.Text("LEVEL_电平");
            lblLevelS.Text               = lblLevelM.Text;
            lblSpeedM.Text               = Local.Text("SPEED_速度");
            lblSpeedS.Text               = lblSpeedM.Text;
            lblEquM.Text                 = Local.Text("EQU_等效");
            lblEquS.Text                 = lblEquM.Text;
            lblRangeM.Text                = Local.Text("RANGE_量程");
            lblRangeS.Text               = lblRangeM.Text;
            ckAutoRange.Text             = Local.Text("AUTO RANGE_自动量程");
            btnOpenFile.Text             = Local.Text("OpenFile_打开文件");
            btnCreateFile.Text           = Local.Text("CreateFile_新建文件");
            btnReconnect.Text            = Local.Text("Reconnect_重新连接");
            lblPort.Text                 = Local.Text("Ports_端口");
            btnRefresh.Text              = Local.Text("Refresh USB port_刷新");
            
            // The start button caption follows recording, so a rerun shows the action that a click
            // would take.
            if (recording == true)
            {
                btnStart.Text            = Local.Text("STOP LOG_结束记录");
            }
            else
            {
                btnStart.Text            = Local.Text("START LOG_开始记录");
            }          

        }

        /// <summary>
        /// Runs once a second from the designer's timer to show the wall-clock time.
        /// </summary>
        private void timerSys_Tick(object sender, EventArgs e)
        {
            lblTime.Text = System.DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// The chosen port is saved first, because StartUp opens the instrument from
        /// g_Config.sComPort and later runs start from it. StartUp then repeats the whole start
        /// sequence, splash screen included.
        /// </summary>
        private void btnReconnect_Click(object sender, EventArgs e)             // 点击重新连接按钮
        {
            g_Config.sComPort = cbiPorts.Text;
            g_ConfigFile.Save(g_Config);
            if (g_ComPort.SetPort(g_Config.sComPort, g_Config.nBaud))
            {
                g_ComPort.Open();
            }

            StartUp();
        }

        private void Mainform_FormClosing(object sender, FormClosingEventArgs e)                    //记录过程中关闭窗口
        {
            // While logging, closing needs confirmation, and cancelling sets e.Cancel to keep the
            // window. Each exit path unlocks the keypad and saves the settings before ExitThread.
            if (recording == true)
            {
                DialogResult r = MessageBox.Show(Local.Text("Data is being recorded, are you sure you want to close the window?_正在记录数据中,确定关闭窗口吗？"), Local.Text("Warning_警告"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (r == DialogResult.OK)
                {
                    g_ComPort.SetKeypadLock828("OFF");
                    g_ConfigFile.Save(g_Config);
                    System.Windows.Forms.Application.ExitThread();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                g_ComPort.SetKeypadLock828("OFF");

                g_ConfigFile.Save(g_Config);
                System.Windows.Forms.Application.ExitThread();
            }
        }

        // double Retain method，If the original value is greater than 1 or less than -1, 
        // it defines that the value is kept n decimal places after the decimal point divided 
        // by the multiple of 10. 
        // If the original value is between 1 and -1, the first digit not 0 after the decimal point will be preserved first, and then the decimal digit after this number will be taken n;
        // If the original value is 0, return 0
        public static double Retain(double d, int n)
        {
            if (d == 0)
                return 0;

            double result;
            if (d > 1 || d < -1)
            {
                // For |d| above 1, n loses the count of integer digits. For d = 1234.5 and n = 3,
                // Log10 ≈ 3.09, so n = 3 - 4 = -1.
                n -= (int)Math.Log10(Math.Abs(d)) + 1;
            }
            else
            {
                // For |d| up to 1, n gains the count of leading zeros after the point. For d =
                // 0.012345 and n = 2, Log10(81.0) ≈ 1.9, so n = 3 and the result is 0.012. Exactly
                // 1 or -1 lands here and comes back unchanged.
                n += (int)Math.Log10(1 / Math.Abs(d));
            }
            // A negative n means more integer digits than wanted, so the value is cut, not
            // rounded, to a multiple of 10^-n. 1234.5 becomes (int)123.45 × 10 = 1230, and n is
            // set to 0 for Math.Round.
            if (n < 0)
            {
                d = (int)(d / Math.Pow(10, 0 - n)) * Math.Pow(10, 0 - n);
                n = 0;
            }
            result = Math.Round(d, n);
            return result;
        }

        // RetainBef method，call double.ToString(G keeps n significand)
        public static string RetainBef(double bef, int digit)
        {
            // Formats with digit significant digits, then pads with zeros. For example, 1.5 with 3
            // gives "1.5", counted as "15", then padded to "1.50".
            string str = bef.ToString(string.Format("G{0}", digit));
            if (str.Contains("."))
            {
                int index = System.Text.RegularExpressions.Regex.Match(str, "([1-9])").Index;// Finds the index of the first non-0 digit
                string substr = str.Substring(index).Replace(".", "");                                       // Digits are kept after the first non-0 digit
                int substrlength = substr.Length;
                while (substrlength < digit)                                     // When the digits cannot reach the expected length, 0 is added at the end; otherwise, no 0 is added
                {
                    str += "0";
                    substrlength += 1;
                }
            }
            else                                                                 // When digits cannot reach the expected length, '.' is added at the end and then added as required 0
            {
                // With no point, a point is always appended, and zeros are added until the
                // original length reaches digit. 12 with 4 gives "12.00"; 123 with 3 gives "123.".
                int strlength = str.Length;
                str += ".";
                while (strlength < digit)
                {
                    str += "0";
                    strlength += 1;
                }
            }
            return str;
        }

        private void timerMeas_Tick(object sender, EventArgs e)
        {
            // Each tick reads the main value, and also the secondary one unless the function is
            // "Rdc" alone. It formats them for the display and, while logging, appends the same
            // text to the grid and the CSV file. Limits, units and log names come from the table
            // entry at the function list's current index.
            TFunc t=Const.G_tFUNC[ddlFuncSCtn.SelectedIndex]; 
                       
             lblTip.Text = Local.Text("Measuring_正在测量中");          
            char MainPrefix = ' ';
            char SubPrefix = ' ';                       

            try
            {
                String strReadMain = g_ComPort.GetMainValue828();
                // An empty reply counts toward the disconnect limit. Below 3, double.Parse of the
                // empty text throws, and the catch shows its message and ends the tick, so the
                // display keeps its last values.
                if (strReadMain == "")
                {
                    disconnectCount++;
                    if (disconnectCount == 3)                      //3次没有读值则视为仪器断开
                    {
                        MachineDisconnected();
                        return;
                    }
                }
                else
                {
                    disconnectCount = 0;
                }
                
                double MainValue = 0;
                MainValue = double.Parse(strReadMain);
                // Readings outside MainMin..MainMax show dashes, and the logging code turns dashes
                // into "OR" plus the log unit.
                if (MainValue>t.MainMax||MainValue<t.MainMin)
                {
                    lblMainValue.Text = "------";
                    lblMainUnit.Text = t.MainUnit??"";
                }
                else
                {
                    MainPrefix = t.MainMp; 
                    // FormatValue may change the prefix through ref. The log code reuses
                    // MainPrefix so the CSV unit matches the label. The shown text has four decimals,
                    // cut to its first six characters.
                    lblMainValue.Text = FormatUnit.FormatValue(MainValue, ref MainPrefix, 3).ToString("F4").Substring(0,6);
                    lblMainUnit.Text = MainPrefix.ToString() + t.MainUnit; 
                }
                
                // A single-value function moves the main row to y=45 and hides the secondary row.
                // Other functions put the main row back at y=10 and read the secondary value, with
                // the same range and prefix handling as the main value.
                if (t.MainName == "Rdc" && t.SubName == " ")
                {
                    lblMainName.Location = new Point(lblMainName.Location.X, 45); ;
                    lblMainValue.Location = new Point(lblMainValue.Location.X, 45);
                    lblMainUnit.Location = new Point(lblMainUnit.Location.X, 45); 
                    lblSubName.Visible = false;
                    lblSubValue.Visible = false;
                    lblSubUnit.Visible = false;
                }
                else
                {
                    lblMainName.Location = new Point(lblMainName.Location.X, 10); ;
                    lblMainValue.Location = new Point(lblMainValue.Location.X, 10);
                    lblMainUnit.Location = new Point(lblMainUnit.Location.X, 10); 
                    lblSubName.Visible = true;
                    lblSubValue.Visible = true;
                    lblSubUnit.Visible = true;
                    string strReadSub = g_ComPort.GetSubValue828();
                    double SubValue = double.Parse(strReadSub);
                    if (SubValue > t.SubMax || SubValue < t.SubMin)
                    {
                        lblSubValue.Text = "------";
                        lblSubUnit.Text = t.SubUnit ?? "";
                    }
                    else
                    {      
                        SubPrefix = t.SubMp;
                        lblSubValue.Text = FormatUnit.FormatValue(SubValue, ref SubPrefix, 3).ToString("F4").Substring(0, 6);
                        lblSubUnit.Text = SubPrefix.ToString() + t.SubUnit;
                    }
                }
            }
            catch (Exception ex)
            {
                // A read, parse or formatting failure only reports its message. Labels not yet
                // updated keep their last values, and nothing is logged this tick.
                lblTip.Text=ex.Message;
                return;
            }

            //forDataLogging
            if (recording == true)
            {
                if (t.MainName == "Rdc" && t.SubName == " ")
                {
                    // The grid's number column takes the row count before the add, and the file
                    // takes the count after the add less one, so both carry the same number. The
                    // time ends with hundredths of a second after a colon.
                    dataGV.Rows.Add(dataGV.Rows.Count, DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ff"),
                                        lblFreqCtnM.Text, lblLevelCtnM.Text, lblEquCtnM.Text,
                                        t.MainLogName, lblMainValue.Text== "------" ? "OR " + t.MainLogUnit : lblMainValue.Text + " " + MainPrefix.ToString() + t.MainLogUnit);
                    dataGV.FirstDisplayedScrollingRowIndex = dataGV.Rows.Count - 1;
                   
                    try
                    {
                        // The file is opened in append mode and closed for each reading. A write
                        // failure shows the error and clears recording, so later ticks stop
                        // logging.
                        using (StreamWriter sw = new StreamWriter(g_Config.sPath, true))    // 以追加模式打开文件
                        {
                            sw.WriteLine((dataGV.Rows.Count - 1).ToString() + "," + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ff") + "," +
                                        lblFreqCtnM.Text + "," + lblLevelCtnM.Text + "," + lblEquCtnM.Text + "," +
                                        t.MainLogName + "," + (lblMainValue.Text == "------" ? "OR " + t.MainLogUnit : lblMainValue.Text + " " + MainPrefix.ToString() + t.MainLogUnit));     // 写入数据
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("An error occurred while writing the CSV file_写入 CSV 文件时发生错误：") + ex.Message, Local.Text("ERROR_错误"));
                        recording = false;
                    }
                }
                else
                {
                    // Two-value functions log eight fields, matching the header; the Rdc branch
                    // above logs seven and leaves SUB empty.
                    dataGV.Rows.Add(dataGV.Rows.Count, DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ff"),
                                        lblFreqCtnM.Text, lblLevelCtnM.Text, lblEquCtnM.Text,
                                        t.MainLogName + "-" + t.SubLogName, lblMainValue.Text == "------" ? "OR " + t.MainLogUnit : lblMainValue.Text + " " + MainPrefix.ToString() + t.MainLogUnit, lblSubValue.Text == "------" ? "OR " + t.SubLogUnit : lblSubValue.Text + " " + SubPrefix.ToString() + t.SubLogUnit);
                    dataGV.FirstDisplayedScrollingRowIndex = dataGV.Rows.Count - 1;

                    try
                    {
                        using (StreamWriter sw = new StreamWriter(g_Config.sPath, true))    // 以追加模式打开文件
                        {
                            sw.WriteLine((dataGV.Rows.Count - 1).ToString() + "," + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ff") + "," +
                                        lblFreqCtnM.Text + "," + lblLevelCtnM.Text + "," + lblEquCtnM.Text + "," +
                                        t.MainLogName + "-" + t.SubLogName + "," + (lblMainValue.Text == "------" ? "OR " + t.MainLogUnit : lblMainValue.Text + " " + MainPrefix.ToString() + t.MainLogUnit) + "," +
                                        (lblSubValue.Text == "------" ? "OR " + t.SubLogUnit : lblSubValue.Text + " " + SubPrefix.ToString() + t.SubLogUnit));     // 写入数据
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("An error occurred while writing the CSV file_写入 CSV 文件时发生错误：") + ex.Message, Local.Text("ERROR_错误"));
                        recording = false;
                    }
                }
            }

        }

        /// <summary>
        /// Reached after three empty readings. It closes the port if one exists and stops polling
        /// before the modal message box, whose message loop would otherwise keep delivering ticks.
        /// It then ends logging and disables the controls that talk to the instrument, leaving
        /// Reconnect as the way back.
        /// </summary>
        private void MachineDisconnected()
        {
            if (g_ComPort.m_port != null)
            {
                g_ComPort.m_port.Close();
            }
            timerMeas.Stop();
            recording = false;

            btnCreateFile.Enabled = false;
            btnOpenFile.Enabled = false;
            ddlFuncSCtn.Enabled = false;
            ddlFreqSCtn.Enabled = false;
            ddlLevelSCtn.Enabled = false;
            ddlRangeSCtn.Enabled = false;
            ddlSpeedSCtn.Enabled = false;
            ddlTolSCtn.Enabled = false;
            ddlEquSCtn.Enabled = false;
            ckAutoRange.Enabled = false;
            btnCreateFile.Enabled = false;
            btnDisconnect.Enabled = false;
            btnStart.Text = Local.Text("START LOG_开始记录");
            btnStart.BackColor = System.Drawing.Color.LightGreen;
            btnStart.Enabled = false;

            lblSta.BackColor = System.Drawing.Color.Red;
            lblSta.Text = Local.Text("Offline_脱机");
            lblTip.Text = Local.Text("Instrument has been disconnected_仪器已经断开连接");
            MessageBox.Show(Local.Text("Instrument has been disconnected_仪器已经断开连接"), Local.Text("Warning_警告"));
        }

        /// <summary>
        /// Rebuilds the port list, keeping the saved port selected when it is still present and
        /// otherwise selecting the first. It connects nothing; Reconnect does that.
        /// </summary>
        private void bthRefresh_Click(object sender, EventArgs e)       //刷新USB
        {
            g_ComPort.EnumPorts();

            cbiPorts.Items.Clear();
            foreach (string port in g_ComPort.sPortList)
            {
                cbiPorts.Items.Add(port);
            }

            if (cbiPorts.Items.Count == 0)
            {
                string str= Local.Text("Serial Ports Not Ready！_未发现串口，请核对是否硬件已经就绪！");
                MessageBox.Show(str, Local.Text("Warning_警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CtrlStatusByCom(false);
                lblTip.Text = str;
            }
            else
            {
                if (cbiPorts.Items.Contains(g_Config.sComPort))
                {
                    cbiPorts.Text = g_Config.sComPort;
                }
                else
                {
                    cbiPorts.SelectedIndex = 0;
                }
                lblTip.Text = Local.Text("serial port found_发现了串口，请选择正确的串口进行联机！");
                lblTip.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// The list index is used directly as an index into Const.FREQ. After sending that entry's
        /// Aux value, the range list is rebuilt from the table the new frequency needs, reselecting
        /// g_sRange.
        /// </summary>
        private void ddlFreqSCtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblFreqCtnM.Text = ((ComboBox)sender).Text;
            g_ComPort.SetFreq828(Const.FREQ[((ComboBox)sender).SelectedIndex].Aux);
            g_sFreq = Const.FREQ[((ComboBox)sender).SelectedIndex].Aux;
            if (g_sFreq == "50000" || g_sFreq == "100000")
            {
                General.Ctrl.CBIAddItem(ddlRangeSCtn, Const.RANGE_CUT, g_sRange);
            }
            else
            {
                General.Ctrl.CBIAddItem(ddlRangeSCtn, Const.RANGE, g_sRange);
            }
            lblRangeCtnM.Text = ckAutoRange.Checked ? "AUTO [" + g_sRange + "]" : ddlRangeSCtn.Text;
        }

        /// <summary>
        /// Updates the display names, sends the function, then waits 200 ms before storing the Aux
        /// value. The timer reads its limits and units from this list's index, not from g_sFunc.
        /// </summary>
        private void ddlFuncSCtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            TFunc t=Const.G_tFUNC[((ComboBox)sender).SelectedIndex];
            string mainName = t.MainName;
            string subName = t.SubName;
            if (!(mainName == "R" && subName == "X"))
            {
                if (mainName == "L" || mainName == "C" || mainName == "R")
                {
                    mainName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
                if (subName == "L" || subName == "C" || subName == "R")
                {
                    subName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
            }
            lblMainName.Text = mainName;
            lblSubName.Text = subName;
            lblFuncCtnM.Text = ((ComboBox)sender).Text;
            g_ComPort.SetFunc828(Const.FUNC[((ComboBox)sender).SelectedIndex].Aux);
            System.Threading.Thread.Sleep(200);
            g_sFunc = Const.FUNC[((ComboBox)sender).SelectedIndex].Aux;
            
        }

        private void ddlLevelSCtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblLevelCtnM.Text = ((ComboBox)sender).Text;
            g_ComPort.SetLevel828(Const.LEVEL[((ComboBox)sender).SelectedIndex].Aux);
            g_sLevel = Const.LEVEL[((ComboBox)sender).SelectedIndex].Aux;
        }

        /// <summary>
        /// g_sEqu is updated before the names are rebuilt, because the p/s suffix is read from it.
        /// </summary>
        private void ddlEquSCtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblEquCtnM.Text = ((ComboBox)sender).Text;
            g_ComPort.SetEqu828(Const.EQU[((ComboBox)sender).SelectedIndex].Aux);
            g_sEqu = Const.EQU[((ComboBox)sender).SelectedIndex].Aux;

            TFunc t = Const.G_tFUNC[ddlFuncSCtn.SelectedIndex];
            string mainName = t.MainName;
            string subName = t.SubName;
            if (!(mainName == "R" && subName == "X"))
            {
                if (mainName == "L" || mainName == "C" || mainName == "R")
                {
                    mainName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
                if (subName == "L" || subName == "C" || subName == "R")
                {
                    subName += g_sEqu == "PARALLEL" ? "p" : "s";
                }
            }
            lblMainName.Text = mainName;
            lblSubName.Text = subName;

        }

        /// <summary>
        /// FAST polls every 300 ms and any other speed every 1000 ms.
        /// </summary>
        private void ddlSpeedSCtn_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSpeedCtnM.Text = ((ComboBox)sender).Text;
            g_ComPort.SetAper828(Const.SPEED[((ComboBox)sender).SelectedIndex].Aux);
            g_sSpeed = Const.SPEED[((ComboBox)sender).SelectedIndex].Aux;
            if (g_sSpeed == "FAST")
            {
                timerMeas.Interval = 300;
            }
            else
            {
                timerMeas.Interval = 1000;
            }
        }

        /// <summary>
        /// Raised by user clicks and also by code that sets Checked, such as InitControls and
        /// ddlRangeSCtn_SelectionChangeCommitted, so each of those also sends the state. Setting
        /// SelectedIndex in code does not raise SelectionChangeCommitted, so moving the list here
        /// sends no fixed range back.
        /// </summary>
        private void ckAutoRange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                g_ComPort.SetAutoRange828(((CheckBox)sender).Checked ? "ON" : "OFF");
                if (((CheckBox)sender).Checked == true)
                {
                    // The range is reread between a 500 ms and a 200 ms pause. For the index
                    // below: with 8 entries in RANGE and 6 in the list, a reply of "4" selects
                    // index 2.
                    System.Threading.Thread.Sleep(500);
                    g_sRange = g_ComPort.GetRang828();
                    System.Threading.Thread.Sleep(200);
                    // The range reply, less the ranges that RANGE_CUT leaves out, is the list
                    // index. A non-numeric reply or an index outside the list throws, and the
                    // empty catch leaves the range label unchanged.
                    ddlRangeSCtn.SelectedIndex = int.Parse(g_sRange) - (Const.RANGE.Length - ddlRangeSCtn.Items.Count);
                }
                lblRangeCtnM.Text = ((CheckBox)sender).Checked ? "AUTO [" + g_sRange + "]" : ddlRangeSCtn.Text;
            }
            catch { }
        }

        /// <summary>
        /// Raised only by a user choice. A manual range turns auto off on the instrument. Clearing
        /// the box then raises ckAutoRange_CheckedChanged, which sends "OFF" again when it was
        /// checked. The Aux comes from the table g_sFreq selects, and g_sRange is reread from the
        /// instrument.
        /// </summary>
        private void ddlRangeSCtn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            g_ComPort.SetAutoRange828("OFF");
            ckAutoRange.Checked = false;
            if(g_sFreq=="50000" || g_sFreq=="100000")
            {
                g_ComPort.SetRang828(Const.RANGE_CUT[((ComboBox)sender).SelectedIndex].Aux);
                g_sRange = g_ComPort.GetRang828();
            }
            else
            {
                g_ComPort.SetRang828(Const.RANGE[((ComboBox)sender).SelectedIndex].Aux);
                g_sRange = g_ComPort.GetRang828();
            }
            lblRangeCtnM.Text = ddlRangeSCtn.Text;
        }

        /// <summary>
        /// Writes the two header lines InitDataGV expects: the model as the second field of line
        /// one, and the eight column names on line two. The file is then checked on disk, stored as
        /// the current log path and loaded into the grid.
        /// </summary>
        private void btnCreateFile_Click(object sender, EventArgs e)        //创建csv 文件
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv File (*.csv)|*.csv";
            saveFileDialog.Title = "Save a CSV File";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)                     //显示对话框，如果点击了保存
            {
                if (saveFileDialog.FileName != "")
                {
                    try
                    {

                        FileStream fs = (FileStream)saveFileDialog.OpenFile();      // saveFileDialog.OpenFile() 方法创建一个文件流并返回，可以用来写入文件
                        // A write error here goes only to the console; the existence check below
                        // still decides success.
                        try
                        {
                            using (var writer = new StreamWriter(fs))
                            { 
                                writer.WriteLine("Model:," + g_ComPort.m_sModel + ",APP Version:," + Const.APP_VER + ",File Create Time:,"+DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"));
                                writer.WriteLine("No.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB");
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(Local.Text("Fail to write into csv file _写入 CSV 文件时发生错误：") + ex.Message);
                        }


                        fs.Close();

                        
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("Fail to create the file _文件创建失败"));
                    }
                 
                    if (System.IO.File.Exists(saveFileDialog.FileName))
                    {
                        lblFileName.Text = saveFileDialog.FileName;
                        g_Config.sPath = saveFileDialog.FileName;
                        InitDataGV();

                        if(bSyncOk == true)
                            btnStart.Enabled = true;
                        else
                            btnStart.Enabled = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("Fail to create the file _文件创建失败"));
                    }
                }

            }
        }

        /// <summary>
        /// The chosen file is read once through the dialog's stream to prove it opens. Only then is
        /// its path stored and the grid reloaded by InitDataGV, which reads the file again and
        /// decides whether it fits. On an error, the previous path stays in the settings.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)          //打开csv 文件
        {
            string fileContent = string.Empty;
            string filePath = string.Empty;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = "c:\\";                   // 存放数据的文件夹
                openFileDialog.Filter = "csv files (*.csv)|*.csv";          // 文件筛选器
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;                      // 储存数据文件的路径                    
                    try
                    {
                        //获取文件流
                         Stream fileStream = openFileDialog.OpenFile();
                        using (StreamReader reader = new StreamReader(fileStream))
                        {
                            fileContent = reader.ReadToEnd();
                        }
                        lblFileName.Text = filePath;
                        g_Config.sPath = filePath;
                        InitDataGV();
                        if (bSyncOk == true)
                            btnStart.Enabled = true;
                        else
                            btnStart.Enabled = false;
                    }
                    catch (IOException ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("Fail to open the file _打开文件失败") + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(Local.Text("Fail to open the file _打开文件失败") + ex.Message);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads all lines and splits each on every comma, with no quote handling, so a field
        /// holding a comma becomes two. On success the out text is null; on error it returns null
        /// with the out text set.
        /// </summary>
        private static List<string[]> ReadCSV(string filePath, out string Exception)      //读取CSV 文件
        {
            List<string[]> rows = new List<string[]>(); // 用于存储读取到的行数据

            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        string[] values = line.Split(',');
                        rows.Add(values);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so this catch must stay before
                // the IOException one.
                Console.WriteLine("文件未找到！");
                Exception = "File Not Founded_文件未找到";
                return null;
            }
            catch (IOException ex)
            {
                Console.WriteLine("IO 错误：" + ex.Message);
                Exception = ex.Message;
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("发生了一个错误：" + ex.Message);
                Exception = ex.Message;
                return null;
            }
            Exception = null;
            return rows;
        }

        /// <summary>
        /// Toggles logging. Starting locks the keypad and disables every control that changes
        /// settings, files, port or language, so the logged setup stays fixed; stopping re-enables
        /// them. timerMeas_Tick writes the rows.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)             //开始记录数据
        {
            if (recording == true)
            {
                recording = false;
                ((Button)sender).Text      = Local.Text("START LOG_开始记录");
                ((Button)sender).BackColor = System.Drawing.Color.LightGreen;

                ddlFuncSCtn.Enabled = true;
                ddlFreqSCtn.Enabled = true;
                ddlLevelSCtn.Enabled = true;
                ddlRangeSCtn.Enabled = true;
                ddlSpeedSCtn.Enabled = true;
                ddlTolSCtn.Enabled = true;
                ddlEquSCtn.Enabled = true;
                ckAutoRange.Enabled = true;
                btnCreateFile.Enabled = true;
                btnOpenFile.Enabled = true;
                cbiLangs.Enabled = true;
                btnRefresh.Enabled = true;
                cbiPorts.Enabled = true;
                btnReconnect.Enabled = true;
                btnDisconnect.Enabled = true;
            }
            else
            {
                recording = true;
                g_ComPort.SetKeypadLock828("ON");
                ((Button)sender).Text = Local.Text("STOP LOG_结束记录");
                ((Button)sender).BackColor = System.Drawing.Color.Tomato;

                ddlFuncSCtn.Enabled = false;
                ddlFreqSCtn.Enabled = false;
                ddlLevelSCtn.Enabled = false;
                ddlRangeSCtn.Enabled = false;
                ddlSpeedSCtn.Enabled = false;
                ddlTolSCtn.Enabled = false;
                ddlEquSCtn.Enabled = false;
                ckAutoRange.Enabled = false;
                btnRefresh.Enabled = false;
                btnCreateFile.Enabled = false;
                btnOpenFile.Enabled = false;
                cbiLangs.Enabled = false;
                cbiPorts.Enabled = false;
                btnReconnect.Enabled = false;
                btnDisconnect.Enabled = false;
            }
        }

        /// <summary>
        /// Index 0 means Chinese and any other index English. The choice goes to the registry and
        /// to the settings that FormClosing saves. InitControls reruns only for a synced meter,
        /// because it queries the instrument.
        /// </summary>
        private void cbiLangs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbiLangs.SelectedIndex == 0)
            {
                ATINI.Reg.SetLCID(Local.LCID_CHINESE);
                g_Config.Language = Local.LCID_CHINESE;
            }
            else
            {
                ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
                g_Config.Language = Local.LCID_ENGLISH;
            }
            if(bSyncOk==true)
            InitControls();                                     // re-init all ctrl
            Localizable();
        }

        /// <summary>
        /// Raised only by the user. No notice is shown when index 0 is picked while the registry
        /// already holds Chinese, or index 1 while it holds English; any other pick shows the
        /// restart notice.
        /// </summary>
        private void cbiLangs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex == 0 && ATINI.Reg.GetLCID() == Local.LCID_CHINESE)
            {
                // nothing to do
            }
            else
            {
                if (((ComboBox)sender).SelectedIndex == 1 && ATINI.Reg.GetLCID() == Local.LCID_ENGLISH)
                {
                    return;
                }
                else
                {
                    MessageBox.Show(Local.Text("语言切换完成，一些改动将在重启后更新_Language switching is complete, some changes will be updated after restart"), Local.Text("提示_Tips"));

                }
            }
        }

        private void dataGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnDisconnect_Click(object sender, EventArgs e)        //仪器断开连接
        {
            // After confirmation, closes the port and stops polling, then resets the setup
            // captions, display values and port box to dashes or empty. StartUp, run by Reconnect,
            // fills them again.
            DialogResult r = MessageBox.Show(Local.Text("Are you sure you want to disconnect the meter?_您确定要令仪器断开连接吗？"), Local.Text("Warning_警示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (r == DialogResult.Yes)
            {
                if (g_ComPort.m_port != null)
                {
                    g_ComPort.m_port.Close();
                }
                timerMeas.Stop();                                           // 停止读值, 重新连接时再开启
                btnStart.Enabled = false;

                cbiPorts.Text = "";
                lblFuncS.Text = "---";
                lblFreqS.Text = "---";
                lblLevelS.Text = "---";
                lblSpeedS.Text = "---";
                lblEquS.Text = "---";
                lblRangeS.Text = "---";
                lblRangeCtnM.Text = "---";
                lblFuncCtnM.Text = "---";
                lblLevelCtnM.Text = "---";
                lblEquCtnM.Text = "---";
                lblSpeedCtnM.Text = "---";
                lblFreqCtnM.Text = "---";
                lblMainValue.Text = "------";
                lblSubValue.Text = "------";
                btnDisconnect.Enabled = false;
                btnOpenFile.Enabled = false;
            }
        }
    }
}
