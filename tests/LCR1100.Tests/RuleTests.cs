/*
 * xUnit facts for the rules beneath the jobs. They cover bilingual text selection, combo filling
 * by Aux, an offline start and the rewriting of damaged settings. They also cover each InitScpi
 * failure status, log files that do not match or are missing, and names and lists that follow the
 * setup. The rest check number formatting, Rdc logging and a failed log write. Most open Mainform
 * through Rig against a StandInMeter process; the first two use the helpers alone.
 */
using System.IO;
using System.Windows.Forms;
using General;
using Xunit;

namespace LCR1100.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void LocalText_GivesTheHalfOfTheCurrentLanguage()
        {
            // The registry language is shared, so it is set before each check and put back to
            // English at the end.
            ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
            Assert.Equal("FUNC", Local.Text("FUNC_功能"));
            Assert.Equal("Tips", Local.Text("提示_Tips"));
            // No underscore, so the text is returned unchanged.
            Assert.Equal("10kΩ [2]", Local.Text("10kΩ [2]"));
            // Neither half contains Chinese, so a path with an underscore stays whole.
            Assert.Equal("/tmp/a_b.csv", Local.Text("/tmp/a_b.csv"));
            ATINI.Reg.SetLCID(Local.LCID_CHINESE);
            Assert.Equal("功能", Local.Text("FUNC_功能"));
            Assert.Equal("提示", Local.Text("提示_Tips"));
            ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
        }

        [Fact]
        public void CBIAddItem_ListsInOrderAndSelectsByAux()
        {
            ComboBox cbi = new ComboBox();
            // The list shows each item's Text and selects the one whose Aux is "PARALLEL".
            General.Ctrl.CBIAddItem(cbi, Const.EQU, "PARALLEL");
            Assert.Equal(new object[] { "SER", "PAR" }, new object[] { cbi.Items[0], cbi.Items[1] });
            Assert.Equal(1, cbi.SelectedIndex);
            // Aux "10000" selects the item shown as "10kHz".
            General.Ctrl.CBIAddItem(cbi, Const.FREQ, "10000");
            Assert.Equal("10kHz", cbi.Text);
        }

        [Fact]
        public void Start_WithoutSavedPort_IsOfflineWithSetupDisabled()
        {
            using (Mainform f = Rig.Start(""))
            {
                Assert.Equal("Offline", Rig.Text(f, "lblSta"));
                Assert.Equal("Serial Port Not Found!", Rig.Text(f, "lblTip"));
                Assert.False(Rig.Get<ComboBox>(f, "ddlFuncSCtn").Enabled);
                Assert.False(Rig.Get<Button>(f, "btnCreateFile").Enabled);
            }
        }

        [Fact]
        public void Settings_DamagedFileIsWrittenAfresh()
        {
            // A file that fails to deserialize makes Load return null; the form is expected to
            // write a fresh file stamped with CONFIG_VER.
            File.WriteAllText(Rig.ConfigPath, "garbage settings");
            using (new Mainform())
            {
                Config cfg = new ATINI.BinFile(Rig.ConfigPath).Load() as Config;
                Assert.Equal(Const.CONFIG_VER, cfg.APP_VER);
            }

            // a real settings file with one byte of a text damaged
            Rig.SaveConfig("/dev/ttyUSB97");
            byte[] data = File.ReadAllBytes(Rig.ConfigPath);
            // ASCII decoding maps each byte to one character, so the character index of the port
            // string is also its byte offset.
            data[System.Text.Encoding.ASCII.GetString(data).IndexOf("/dev/ttyUSB97")] = 0xFF;
            File.WriteAllBytes(Rig.ConfigPath, data);
            using (new Mainform())
            {
                // After the damage the form is expected to leave the saved port empty.
                Assert.Equal("", ((Config)new ATINI.BinFile(Rig.ConfigPath).Load()).sComPort);
            }
        }

        [Fact]
        public void InitScpi_StatusForEachFault()
        {
            using (StandInMeter meter = new StandInMeter())
            {
                ATSCPI.ComPort port = new ATSCPI.ComPort();
                // An empty name fails configuration, giving CS_COM_ERROR.
                Assert.Equal(ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR, port.InitScpi("", 115200, 0));
                // A name that does not exist configures but fails to open, giving CS_COM_ERROR2.
                Assert.Equal(ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR2, port.InitScpi("/dev/ttyUSB98", 115200, 0));
                Assert.Equal(ATSCPI.ComPort.eCOM_STATUS.CS_COM_OK, port.InitScpi(StandInMeter.PORT, 115200, 0));
                // A frozen meter keeps the port but never answers, so *IDN? times out after 500
                // ms.
                meter.Signal("STOP");
                Assert.Equal(ATSCPI.ComPort.eCOM_STATUS.CS_COM_ERROR3, port.InitScpi(StandInMeter.PORT, 115200, 0));
                // Setting reads fall back to "error", and value reads fall back to "".
                Assert.Equal("error", port.GetFunc828());
                Assert.Equal("", port.GetMainValue828());
                // Resumed so that the TERM sent on Dispose is acted on; a stopped process holds
                // other signals until it is continued.
                meter.Signal("CONT");
                // Closes the port before the meter process ends.
                port.m_port.Close();
            }
        }

        [Fact]
        public void InitDataGV_MismatchAndMissingFile()
        {
            // A log file from another model is expected to show "file mismatch" and keep Start
            // disabled.
            string sOther = Rig.TempFile("Model:,XYZ-200,APP Version:,Ver1.00\nNo.,TIME\n");
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, sOther))
            {
                Assert.Equal("file mismatch", Rig.Text(f, "lblFileName"));
                Assert.False(Rig.Get<Button>(f, "btnStart").Enabled);

                // A path that does not exist is expected to empty the grid after reconnecting; any
                // message box is dismissed.
                f.g_Config.sPath = sOther + ".gone";
                Rig.Answer(() => Rig.Click(f, "btnReconnect"));
                Assert.Equal("File Not Founded", Rig.Text(f, "lblFileName"));
                Assert.Empty(Rig.Get<DataGridView>(f, "dataGV").Columns);
            }
        }

        [Fact]
        public void Names_SeriesParallelAndRangeListFollowTheSetup()
        {
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                // Parallel mode is expected to switch names to the p forms; R-X has no series or
                // parallel forms.
                Rig.Pick(f, "ddlEquSCtn", "PAR");
                Assert.Equal("Cp", Rig.Text(f, "lblMainName"));
                Rig.Pick(f, "ddlFuncSCtn", "L-R");
                Assert.Equal(new[] { "Lp", "Rp" }, new[] { Rig.Text(f, "lblMainName"), Rig.Text(f, "lblSubName") });
                Rig.Pick(f, "ddlFuncSCtn", "R-X");
                Assert.Equal(new[] { "R", "X" }, new[] { Rig.Text(f, "lblMainName"), Rig.Text(f, "lblSubName") });

                // The range list is expected to follow the frequency: RANGE_CUT at 50kHz, the full
                // RANGE at 1kHz.
                Rig.Pick(f, "ddlFreqSCtn", "50kHz");
                Assert.Equal(Const.RANGE_CUT.Length, Rig.Get<ComboBox>(f, "ddlRangeSCtn").Items.Count);
                Rig.Pick(f, "ddlFreqSCtn", "1kHz");
                Assert.Equal(Const.RANGE.Length, Rig.Get<ComboBox>(f, "ddlRangeSCtn").Items.Count);
                Rig.Pick(f, "ddlSpeedSCtn", "FAST");
                // FAST is expected to shorten the reading interval to 300 ms.
                Assert.Equal(300, Rig.Get<Timer>(f, "timerMeas").Interval);
            }
        }

        [Fact]
        public void Reading_ShortNumbersShowWithFixedDecimals()
        {
            using (new StandInMeter("R=100"))
            using (Mainform f = Rig.Start(StandInMeter.PORT))
            {
                Rig.Pick(f, "ddlFuncSCtn", "R-X");
                Rig.Tick(f);
                // Readings are expected with fixed decimals: two for the main value and four for
                // the sub value.
                Assert.Equal("100.00", Rig.Text(f, "lblMainValue"));
                Assert.Equal("0.0000", Rig.Text(f, "lblSubValue"));
            }
        }

        [Fact]
        public void Rdc_OutOfLimitLogsSevenFieldsWithOR()
        {
            string sCsv = Rig.TempFile("Model:,LCR-1100\nNo.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB\n");
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, sCsv))
            {
                // With the default component list, Rdc is expected to read out of range. The main
                // value shows dashes, the sub value is hidden, and the log line has seven fields
                // ending in "OR OHM".
                Rig.Pick(f, "ddlFuncSCtn", "Rdc");
                Rig.Click(f, "btnStart");
                Rig.Tick(f);
                Assert.Equal("------", Rig.Text(f, "lblMainValue"));
                Assert.False(Rig.Get<Label>(f, "lblSubValue").Visible);
                string[] fields = File.ReadAllLines(sCsv)[2].Split(',');
                Assert.Equal(7, fields.Length);
                Assert.Equal("OR OHM", fields[6]);
            }
        }

        [Fact]
        public void Logging_WriteErrorStopsWithMessage()
        {
            using (new StandInMeter())
            using (Mainform f = Rig.Start(StandInMeter.PORT, Rig.TempFile("Model:,LCR-1100\nNo.,TIME,FREQ,LEVEL,EQU,FUNC,MAIN,SUB\n")))
            {
                Rig.Click(f, "btnStart");
                // Pointing the log path at a directory makes the next write fail; the message box
                // is recorded and logging must stop.
                f.g_Config.sPath = Path.GetTempPath();
                var seen = Rig.Answer(() => Rig.Tick(f));
                Assert.StartsWith("An error occurred while writing the CSV file", seen[0]);
                Assert.False(Rig.Get<bool>(f, "recording"));
            }
        }
    }
}
