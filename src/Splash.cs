/*
 * A borderless, centered startup window kept as one static instance. It shows a logo, a version
 * line, a meter line, status text and a step progress bar. ShowSplashScreen must run first,
 * because the other static methods dereference g_Splash without a null check. Each setter calls
 * Refresh so its change paints at once, without waiting for the message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using General;

namespace SplashScreen
{
    /// <summary>
    /// 启动界面: 在界面线程上显示, 由 StartUp 调用 DoEvents 刷新
    /// </summary>
    public class Splash : Form
    {
        /// <summary>
        /// The single instance; CloseForm sets it back to null.
        /// </summary>
        private static Splash g_Splash = null;

        private PictureBox picLogo = new PictureBox();
        private Label lblVersion = new Label();
        private Label lblMeter = new Label();
        private Label lblStatus = new Label();
        private ProgressBar pbSteps = new ProgressBar();

        private Splash(string sVersion, int nSteps)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(400, 170);

            picLogo.SetBounds(10, 10, 48, 48);
            picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            lblVersion.SetBounds(70, 10, 320, 20);
            lblVersion.Text = sVersion;
            lblMeter.SetBounds(70, 35, 320, 20);
            lblStatus.SetBounds(10, 70, 380, 60);
            pbSteps.SetBounds(10, 140, 380, 16);
            pbSteps.Maximum = nSteps;                       // 启动步数
            Controls.AddRange(new Control[] { picLogo, lblVersion, lblMeter, lblStatus, pbSteps });
        }

        public static void ShowSplashScreen(string sVersion, int nSteps)
        {
            // Closes any earlier window so that only one exists.
            CloseForm();
            g_Splash = new Splash(sVersion, nSteps);
            g_Splash.Show();
            g_Splash.Refresh();
        }

        public static void SetLogo(Icon icon)
        {
            g_Splash.picLogo.Image = icon.ToBitmap();
            g_Splash.picLogo.Refresh();
        }

        // 新的状态行, 进度前进一步
        public static void SetStatus(string sStatus)
        {
            g_Splash.lblStatus.Text = Local.Text(sStatus);
            // The bar is clamped at its maximum: with nSteps 5, a sixth SetStatus changes the text
            // but leaves the bar at 5.
            if (g_Splash.pbSteps.Value < g_Splash.pbSteps.Maximum)
            {
                g_Splash.pbSteps.Value++;
            }
            g_Splash.lblStatus.Refresh();
            g_Splash.pbSteps.Refresh();
        }

        public static void Append(string sText)
        {
            // Adds to the current status line instead of starting a new step.
            g_Splash.lblStatus.Text += " " + Local.Text(sText);
            g_Splash.lblStatus.Refresh();
        }

        public static void UpdateMeterInfo(string sModel, string sSerial, string sRev, bool bODM)
        {
            // Trim drops spaces left by empty outer fields, e.g. ("M", "", "") gives "M"; an empty
            // middle field still leaves two spaces.
            g_Splash.lblMeter.Text = (sModel + " " + sSerial + " " + sRev).Trim();
            g_Splash.lblMeter.Refresh();
        }

        public static void CloseForm()
        {
            if (g_Splash != null)
            {
                g_Splash.Close();
                g_Splash.Dispose();
                g_Splash = null;
            }
        }
    }
}
