/*
 * xUnit facts, each following one user job from start to end. Rig.Start writes the settings and
 * opens Mainform, and a StandInMeter process answers on StandInMeter.PORT. Each test then reads
 * labels, combo boxes, grid rows, the CSV log and the saved settings through Rig's reflection
 * helpers. Modal boxes are answered with Rig.Answer, and timer ticks are driven directly with
 * Rig.Tick. The last two facts call the DES, MD5 and rounding helpers without a form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using General;
using Xunit;

namespace LCR1100.Tests
{
    /// <summary>
    /// One test a job of shared/jobs.md, through Mainform as Program creates it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A log file's two header lines, model and version first and then the eight column names;
        /// tests append data rows after it.
        /// </summary>
        const string HEADER = "Model:,LCR-1100,APP Version:,Ver1.00,File Create Time:,x\nNo.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB\n";

        [Fact]
        public void Job01_Start_OnlineFillsSetupAndReloadsLastFile()
        {
            string sCsv = Rig.TempFile(HEADER + "1,t,1kHz,1.0V,SER,C-D,100.00 nF,0.0003 \n");
            // The meter process starts before the form so the form's startup connection finds it;
            // disposal runs in reverse, form first.
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, sCsv))
            {
                Assert.Equal("Online", Rig.Text(f, "lblSta"));
                Assert.Equal("LCR-1100", Rig.Text(f, "lblModel"));
                Assert.EndsWith("REV A1.0", Rig.Text(f, "lblMeterRev"));
                Assert.Equal("APP VERSION: Ver1.00", Rig.Text(f, "lblRev"));
                // Waits past one second and pumps messages so the clock label has a chance to move
                // off zero.
                System.Threading.Thread.Sleep(1100);
                Application.DoEvents();
                Assert.NotEqual("00:00:00", Rig.Text(f, "lblTime"));
                Assert.Equal("C-D", Rig.Text(f, "ddlFuncSCtn"));
                Assert.Equal("1kHz", Rig.Text(f, "lblFreqCtnM"));
                Assert.True(Rig.Get<ComboBox>(f, "ddlFuncSCtn").Enabled);
                // The last file path from the settings is expected to be reloaded into the grid at
                // start.
                Assert.Equal("100.00 nF", Rig.Get<DataGridView>(f, "dataGV").Rows[0].Cells["MAIN"].Value);
            }
        }

        [Fact]
        public void Job02_LiveReading_ShowsValuesWithPrefix()
        {
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                // Calls the timer handler directly instead of waiting for the timer.
                Rig.Tick(f);
                // The default component list read in C-D series mode is expected to show as Cs,
                // with "100.00 nF" split into value and unit.
                Assert.Equal("Cs", Rig.Text(f, "lblMainName"));
                Assert.Equal("100.00", Rig.Text(f, "lblMainValue"));
                Assert.Equal("nF", Rig.Text(f, "lblMainUnit"));
                Assert.Equal("0.0003", Rig.Text(f, "lblSubValue"));
            }
        }

        [Fact]
        public void Job03_MeasSetup_SendsEachChoice()
        {
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                // The form's own port is used to read the settings back from the meter.
                ATSCPI.ComPort port = f.g_ComPort;
                Rig.Pick(f, "ddlFuncSCtn", "Z-θd");
                Rig.Pick(f, "ddlLevelSCtn", "0.3V");
                Rig.Pick(f, "ddlEquSCtn", "PAR");
                Rig.Pick(f, "ddlSpeedSCtn", "SLOW");
                Rig.Pick(f, "ddlFreqSCtn", "100kHz");
                // Each pick is expected to reach the meter as its Aux string, e.g. "Z-θd" as
                // "Z-thd", "PAR" as "PARALLEL" and "100kHz" as "100000".
                Assert.Equal(new[] { "Z-thd", "0.3V", "PARALLEL", "SLOW", "100000" },
                             new[] { port.GetFunc828(), port.GetLevel828(), port.GetEqu828(), port.GetAper828(), port.GetFreq828() });
                Assert.Equal("Z-θd", Rig.Text(f, "lblFuncCtnM"));
                Assert.Equal("100kHz", Rig.Text(f, "lblFreqCtnM"));
                // SLOW is expected to give a 1000 ms reading interval.
                Assert.Equal(1000, Rig.Get<Timer>(f, "timerMeas").Interval);
                // At 100kHz the range box is expected to offer the RANGE_CUT list.
                Assert.Equal(Const.RANGE_CUT.Length, Rig.Get<ComboBox>(f, "ddlRangeSCtn").Items.Count);

                // Turning auto range off and on again is expected to show AUTO with the range then
                // read from the meter.
                Rig.Get<CheckBox>(f, "ckAutoRange").Checked = false;
                Rig.Get<CheckBox>(f, "ckAutoRange").Checked = true;
                Assert.Equal("AUTO [" + port.GetRang828() + "]", Rig.Text(f, "lblRangeCtnM"));
            }
        }

        [Fact]
        public void Job04_CreateLogFile_WritesHeaderAndBuildsGrid()
        {
            string sCsv = Rig.TempFile();
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                // The save dialog is answered with sCsv.
                Rig.Answer(() => Rig.Click(f, "btnCreateFile"), sFile: sCsv);
                string[] lines = File.ReadAllLines(sCsv);
                // The creation time varies, so only the start of the first line is checked.
                Assert.StartsWith("Model:,LCR-1100,APP Version:,Ver1.00,", lines[0]);
                Assert.Equal("No.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB", lines[1]);
                Assert.Equal(sCsv, Rig.Text(f, "lblFileName"));
                Assert.Equal(8, Rig.Get<DataGridView>(f, "dataGV").Columns.Count);
                Assert.True(Rig.Get<Button>(f, "btnStart").Enabled);
            }
        }

        [Fact]
        public void Job05_OpenLogFile_LoadsRows()
        {
            string sCsv = Rig.TempFile(HEADER + "1,t,1kHz,1.0V,SER,R-X,100.00 OHM,0.0000 OHM\n2,t,1kHz,1.0V,SER,R-X,OR OHM,0.0000 OHM\n");
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                Rig.Answer(() => Rig.Click(f, "btnOpenFile"), sFile: sCsv);
                DataGridView grid = Rig.Get<DataGridView>(f, "dataGV");
                Assert.Equal("OR OHM", grid.Rows[1].Cells["MAIN"].Value);
                Assert.Equal(sCsv, f.g_Config.sPath);
            }
        }

        [Fact]
        public void Job06_LogReadings_OneRowAndLinePerTick()
        {
            string sCsv = Rig.TempFile(HEADER);
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, sCsv))
            {
                // Starting a log is expected to lock the setup and reconnect controls.
                Rig.Click(f, "btnStart");
                Assert.False(Rig.Get<ComboBox>(f, "ddlFuncSCtn").Enabled);
                Assert.False(Rig.Get<Button>(f, "btnReconnect").Enabled);
                Rig.Tick(f);
                Rig.Tick(f);
                string[] lines = File.ReadAllLines(sCsv);
                // Two header lines plus one line for each of the two ticks.
                Assert.Equal(4, lines.Length);
                Assert.EndsWith(",1kHz,1.0V,SER,C-D,100.00 nF,0.0003   ", lines[3]);
                // Rows are numbered from 1, so the second reading is numbered 2.
                Assert.StartsWith("2,", lines[3]);
                // Index 6 is the MAIN column, since No., TIME, FREQ, LEVEL, EQU and FUNC come
                // first.
                Assert.Equal("100.00 nF", Rig.Get<DataGridView>(f, "dataGV").Rows[1].Cells[6].Value);

                // A second click stops logging, so the next tick writes no line.
                Rig.Click(f, "btnStart");
                Rig.Tick(f);
                Assert.Equal(4, File.ReadAllLines(sCsv).Length);
                Assert.True(Rig.Get<ComboBox>(f, "ddlFuncSCtn").Enabled);
            }
        }

        [Fact]
        public void Job07_ConnectAndDisconnect()
        {
            using (new StandInMeter())
            using (Mainform f = Rig.Start(""))
            {
                Assert.Equal("Offline", Rig.Text(f, "lblSta"));
                Rig.Click(f, "btnRefresh");
                Rig.Get<ComboBox>(f, "cbiPorts").Text = StandInMeter.PORT;
                Rig.Click(f, "btnReconnect");
                Assert.Equal("Online", Rig.Text(f, "lblSta"));
                // A successful connect is expected to save the port into the settings file.
                Assert.Equal(StandInMeter.PORT, ((Config)new ATINI.BinFile(Rig.ConfigPath).Load()).sComPort);

                // The confirmation box is answered Yes.
                var seen = Rig.Answer(() => Rig.Click(f, "btnDisconnect"), DialogResult.Yes);
                Assert.Contains("disconnect the meter", seen.Single());
                Assert.False(f.g_ComPort.m_port.IsOpen);
                Assert.Equal("---", Rig.Text(f, "lblFuncCtnM"));
                Assert.False(Rig.Get<Timer>(f, "timerMeas").Enabled);
                Assert.False(Rig.Get<Button>(f, "btnStart").Enabled);
            }
        }

        [Fact]
        public void Job08_MeterLost_AfterThreeEmptyReadings()
        {
            using (StandInMeter meter = new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                // Ending the meter process leaves the port open but with no replies.
                meter.Dispose();
                // Two silent readings are expected to show no message and keep the status Online;
                // the third reports the loss.
                Assert.Empty(Rig.Answer(() => { Rig.Tick(f); Rig.Tick(f); }));
                Assert.Equal("Online", Rig.Text(f, "lblSta"));
                var seen = Rig.Answer(() => Rig.Tick(f));
                Assert.Equal("Instrument has been disconnected", seen.Single());
                Assert.Equal("Offline", Rig.Text(f, "lblSta"));
                Assert.False(Rig.Get<ComboBox>(f, "ddlFuncSCtn").Enabled);
            }
        }

        [Fact]
        public void Job09_Language_SwitchesEveryText()
        {
            // The meter process is given another model here, and with it the language box is
            // expected to be shown.
            using (new StandInMeter(sModel: "AT810"))
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                Assert.True(Rig.Get<ComboBox>(f, "cbiLangs").Visible);
                // Index 0 is expected to switch every text to Chinese and to store LCID_CHINESE in
                // both the registry and the settings.
                Rig.Get<ComboBox>(f, "cbiLangs").SelectedIndex = 0;
                Assert.Equal("功能", Rig.Text(f, "lblFuncM"));
                Assert.Equal("串联", Rig.Text(f, "lblEquCtnM"));
                Assert.Equal(Local.LCID_CHINESE, ATINI.Reg.GetLCID());
                Assert.Equal(Local.LCID_CHINESE, f.g_Config.Language);

                // in a user's pick the commit handler runs while the registry holds the old language
                ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
                // Calls the commit handler directly with the combo box as sender; the message is
                // expected to say the change applies after restart.
                var seen = Rig.Answer(() => Rig.Call(f, "cbiLangs_SelectionChangeCommitted", "cbiLangs"));
                Assert.Contains("after restart", seen.Single());
                Rig.Get<ComboBox>(f, "cbiLangs").SelectedIndex = 1;
                Assert.Equal("FUNC", Rig.Text(f, "lblFuncM"));
            }
        }

        [Fact]
        public void Job10_Close_ConfirmsWhileLoggingAndUnlocksKeypad()
        {
            string sCsv = Rig.TempFile(HEADER);
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, sCsv))
            {
                Rig.Click(f, "btnStart");
                // Cancel at the close confirmation while logging is expected to keep the form open
                // and logging.
                Rig.Answer(f.Close, DialogResult.Cancel);
                Assert.True(f.Visible);
                Assert.True(Rig.Get<bool>(f, "recording"));

                // A marker value shows whether the settings are saved on close.
                f.g_Config.sSn = "kept";
                Rig.Answer(f.Close, DialogResult.OK);
                // The port is written directly because Query is private; the expected "OFF" reply
                // means closing unlocked the keypad.
                f.g_ComPort.m_port.WriteLine("SYST:KEYL?");
                Assert.Equal("OFF", f.g_ComPort.m_port.ReadLine());
                Assert.Equal("kept", ((Config)new ATINI.BinFile(Rig.ConfigPath).Load()).sSn);
            }
        }

        [Fact]
        public void Job11_Settings_CreatedThenOlderVersionRestamped()
        {
            // Without a settings file, constructing the form is expected to write one.
            File.Delete(Rig.ConfigPath);
            using (Mainform f = new Mainform())
            {
                Assert.True(File.Exists(Rig.ConfigPath));
            }
            // Settings stamped with an older version are expected to be rewritten with CONFIG_VER
            // while keeping the port.
            Rig.SaveConfig("/dev/ttyUSB97", "", "Ver1.00");
            using (Mainform f = new Mainform())
            {
                Config cfg = (Config)new ATINI.BinFile(Rig.ConfigPath).Load();
                Assert.Equal(Const.CONFIG_VER, cfg.APP_VER);
                Assert.Equal("/dev/ttyUSB97", cfg.sComPort);
            }
        }

        [Fact]
        public void Job12_DesAndMd5_RoundTrip()
        {
            // Text encryption must round-trip with the same key.
            string sCipher = CDesEncryptor.Encrypt("LCR-1100 meter", "key");
            Assert.NotEqual("LCR-1100 meter", sCipher);
            Assert.Equal("LCR-1100 meter", CDesEncryptor.Decrypt(sCipher, "key"));
            // This key is expected to give "-1" instead of a cipher text.
            Assert.Equal("-1", CDesEncryptor.Encrypt("other", "密钥"));

            // File encryption works through static paths and keys, so each one is set before its
            // call.
            string sPlain = Rig.TempFile("No.,TIME\n1,t\n"), sEnc = Rig.TempFile(), sDec = Rig.TempFile();
            CDesEncryptor.InputFilePath = sPlain;
            CDesEncryptor.OutFilePath = sEnc;
            CDesEncryptor.EncryptKey = "12345678";
            CDesEncryptor.FileDesEncrypt();
            CDesEncryptor.InputFilePath = sEnc;
            CDesEncryptor.OutFilePath = sDec;
            CDesEncryptor.DecryptKey = "12345678";
            CDesEncryptor.FileDesDecrypt();
            Assert.NotEqual(File.ReadAllBytes(sPlain), File.ReadAllBytes(sEnc));
            Assert.Equal("No.,TIME\n1,t\n", File.ReadAllText(sDec));
            // A decrypt with the wrong key must not leave sEnc open; the exclusive open below
            // would throw if a handle remained.
            CDesEncryptor.DecryptKey = "87654321";
            CDesEncryptor.FileDesDecrypt();
            File.Open(sEnc, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

            // MD5 also uses static input and output strings; inputs that differ in one letter must
            // hash differently.
            CDesEncryptor.InputString = "abc";
            new CDesEncryptor().MD5Encrypt();
            string sHash = CDesEncryptor.OutString;
            CDesEncryptor.InputString = "abd";
            new CDesEncryptor().MD5Encrypt();
            Assert.NotEqual(sHash, CDesEncryptor.OutString);
        }

        [Fact]
        public void Job13_NumberHelpers_GiveTheirCommentedResults()
        {
            // Retain is expected to keep the given count of significant figures: 12.3456 to 3
            // gives 12.3, 1234.5678 to 3 gives 1230, and 0 stays 0.
            Assert.Equal(12.3, Mainform.Retain(12.3456, 3));
            Assert.Equal(0.012, Mainform.Retain(0.0123456, 2));
            Assert.Equal(1230, Mainform.Retain(1234.5678, 3));
            Assert.Equal(0, Mainform.Retain(0, 3));
            // RetainBef is expected to return a string padded to that many significant digits,
            // e.g. 12 to 4 gives "12.00".
            Assert.Equal("0.01200", Mainform.RetainBef(0.012, 4));
            Assert.Equal("12.00", Mainform.RetainBef(12, 4));
        }
    }
}
