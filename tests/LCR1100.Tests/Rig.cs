/*
 * Helpers shared by the facts. StandInMeter runs stubs/meter.py under python3 on the fixed PORT
 * and ends it on Dispose. Rig finds the directory holding that script, writes the settings file
 * and language that Mainform reads at start, and opens the form. It also reaches the form's
 * private controls and handlers by reflection. Answer closes modal boxes from a timer tick so that
 * actions which open them can return. Tests run one at a time, since they share PORT, the settings
 * file and the registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using General;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LCR1100.Tests
{
    /// <summary>
    /// The stand-in meter from stubs/ on a pty linked as PORT.
    /// </summary>
    sealed class StandInMeter : IDisposable
    {
        public const string PORT = "/dev/ttyUSB9";
        private readonly Process m_proc;

        public StandInMeter(string sComponent = "R=0.5,C=100n", string sModel = "LCR-1100")
        {
            // The component list and model go to the script on its command line.
            var psi = new ProcessStartInfo("python3", "\"" + Rig.Root + "/stubs/meter.py\" " + PORT + " " + sComponent + " --model " + sModel);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_proc = Process.Start(psi);
            // Blocks until the script prints its first line, so the port exists before any form
            // tries to open it.
            m_proc.StandardOutput.ReadLine();                   // the link is made
        }

        public void Signal(string sSignal)
        {
            // Sends a named signal through kill: TERM ends the process, STOP freezes it so the
            // port stays but nothing replies, and CONT resumes it.
            Process.Start("kill", "-" + sSignal + " " + m_proc.Id).WaitForExit();
        }

        public void Dispose()
        {
            // The exit check lets Dispose run twice, as when a test ends the meter early inside
            // its own using block.
            if (!m_proc.HasExited)
            {
                Signal("TERM");
                m_proc.WaitForExit();
            }
        }
    }

    /// <summary>
    /// Starts Mainform as Program does and reaches its controls, handlers and modal boxes.
    /// </summary>
    static class Rig
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The settings file lives in the directory of Application.ExecutablePath.
        /// </summary>
        public static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Const.G_SetupFileName);

        private static string FindRoot()
        {
            string s = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one directory at a time until stubs/meter.py is found. TrimEnd keeps a
            // trailing slash from turning GetDirectoryName into a no-op. Past the root,
            // GetDirectoryName returns null and Path.Combine throws.
            while (!File.Exists(Path.Combine(s, "stubs", "meter.py")))
            {
                s = Path.GetDirectoryName(s.TrimEnd('/'));
            }
            return s;
        }

        public static void SaveConfig(string sPort, string sPath = "", string sVer = null)
        {
            Config cfg = new Config();
            cfg.APP_VER = sVer ?? Const.CONFIG_VER;
            cfg.sComPort = sPort;
            cfg.sPath = sPath;
            new ATINI.BinFile(ConfigPath).Save(cfg);
            // Resets the language to English so every start sees English text.
            ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
        }

        public static Mainform Start(string sPort, string sPath = "")
        {
            SaveConfig(sPort, sPath);
            Mainform f = new Mainform();
            f.Show();
            // Pumps pending messages so the form's load and show handling finishes before the test
            // reads anything.
            Application.DoEvents();
            return f;
        }

        public static string TempFile(string sText = null)
        {
            string s = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // Without text no file is created, leaving the path for a dialog or the code under
            // test to create.
            if (sText != null)
            {
                File.WriteAllText(s, sText);
            }
            return s;
        }

        public static T Get<T>(Mainform f, string sName)
        {
            // Finds public or private instance fields; an unknown name gives a null FieldInfo and
            // then a NullReferenceException.
            return (T)typeof(Mainform).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        public static string Text(Mainform f, string sName)
        {
            object o = Get<object>(f, sName);
            // Reads Text by reflection, so any control type with a Text property works.
            return (string)o.GetType().GetProperty("Text").GetValue(o);
        }

        public static void Call(Mainform f, string sHandler, string sSender)
        {
            typeof(Mainform).GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { Get<object>(f, sSender), EventArgs.Empty });
        }

        // as the user does: brings the button's tab to the front and clicks it
        public static void Click(Mainform f, string sButton)
        {
            Button btn = Get<Button>(f, sButton);
            if (btn.Parent is TabPage page)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
            // PerformClick does nothing on a button that cannot be selected, which is why its tab
            // is brought forward first.
            btn.PerformClick();
        }

        public static void Tick(Mainform f)
        {
            typeof(Mainform).GetMethod("timerMeas_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        public static void Pick(Mainform f, string sBox, string sText)
        {
            ComboBox cbi = Get<ComboBox>(f, sBox);
            // IndexOf gives -1 for text that is not listed, which clears the selection.
            cbi.SelectedIndex = cbi.Items.IndexOf(sText);
        }

        /// <summary>
        /// Runs act and answers each modal box it opens: a message box with result, a file dialog
        /// with sFile. Returns the message texts seen.
        /// </summary>
        public static List<string> Answer(Action act, DialogResult result = DialogResult.OK, string sFile = null)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on this thread inside the modal box's own message loop,
            // so it can close boxes that act opened while act is still waiting.
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += (s, e) =>
                {
                    // Copies the open forms first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form d in new ArrayList(Application.OpenForms))
                    {
                        if (!d.Modal)
                        {
                            continue;
                        }
                        // A modal form with a private msgbox_text field is treated as a message
                        // box.
                        FieldInfo fi = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (fi != null)
                        {
                            seen.Add((string)fi.GetValue(d));
                            // Setting DialogResult on a modal form closes it with that answer.
                            d.DialogResult = result;
                        }
                        else
                        {
                            List<Control> ctls = d.Controls.Cast<Control>().ToList();
                            // Otherwise the form is taken for a file dialog: sFile goes into its
                            // first editable combo box, and then Save or Open is pressed.
                            ctls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                            ctls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                        }
                    }
                };
                // Ticks every 200 ms until the using block disposes the timer after act returns.
                timer.Start();
                act();
            }
            return seen;
        }
    }
}
