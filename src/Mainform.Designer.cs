namespace LCR1100
{
    partial class Mainform
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.DataGridView dataGV;

        private System.Windows.Forms.TabPage MeasSetup;

        private System.Windows.Forms.ComboBox ddlTolSCtn;

        private System.Windows.Forms.ComboBox ddlRangeSCtn;

        private System.Windows.Forms.ComboBox ddlEquSCtn;

        private System.Windows.Forms.ComboBox ddlSpeedSCtn;

        private System.Windows.Forms.ComboBox ddlBeepSCtn;

        private System.Windows.Forms.Label lblTolS;

        private System.Windows.Forms.Label lblBeepS;

        private System.Windows.Forms.ComboBox ddlNominalSCtn;

        private System.Windows.Forms.Label lblNominalS;

        private System.Windows.Forms.ComboBox ddlFuncSCtn;

        private System.Windows.Forms.ComboBox ddlFreqSCtn;

        private System.Windows.Forms.ComboBox ddlLevelSCtn;

        private System.Windows.Forms.ComboBox ddlCompSCtn;

        private System.Windows.Forms.Label lblCompS;

        private System.Windows.Forms.ComboBox ddlLCZSCtn;

        private System.Windows.Forms.Label lblLCZS;

        private System.Windows.Forms.Label lblSpeedS;

        private System.Windows.Forms.Label lblEquS;

        private System.Windows.Forms.Label lblRangeS;

        private System.Windows.Forms.Label lblLevelS;

        private System.Windows.Forms.Label lblFreqS;

        private System.Windows.Forms.Label lblFuncS;

        private System.Windows.Forms.TabPage MeasDisplay;

        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Label lblSpeedCtnM;

        private System.Windows.Forms.Label lblEquCtnM;

        private System.Windows.Forms.Label lblRangeCtnM;

        private System.Windows.Forms.Label lblLevelCtnM;

        private System.Windows.Forms.Label lblFreqCtnM;

        private System.Windows.Forms.Label lblFuncCtnM;

        private System.Windows.Forms.Label lblSpeedM;

        private System.Windows.Forms.Label lblEquM;

        private System.Windows.Forms.Label lblRangeM;

        private System.Windows.Forms.Label lblLevelM;

        private System.Windows.Forms.Label lblFreqM;

        private System.Windows.Forms.Label lblFuncM;

        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.Label lblSubUnit;

        private System.Windows.Forms.Label lblMainUnit;

        private System.Windows.Forms.Label lblSubValue;

        private System.Windows.Forms.Label lblMainValue;

        private System.Windows.Forms.Label lblSubName;

        private System.Windows.Forms.Label lblMainName;

        private System.Windows.Forms.TabControl tabControl2;

        private System.Windows.Forms.StatusStrip statusStrip1;

        private System.Windows.Forms.ToolStripStatusLabel lblTip;

        private System.Windows.Forms.ToolStripStatusLabel lblSta;

        private System.Windows.Forms.ToolStripStatusLabel lblModel;

        private System.Windows.Forms.ToolStripStatusLabel lblMeterRev;

        private System.Windows.Forms.ToolStripStatusLabel lblChs;

        private System.Windows.Forms.Timer timerSys;

        private System.Windows.Forms.ToolStripStatusLabel lblTime;

        private System.Windows.Forms.Timer timerMeas;

        private System.Windows.Forms.CheckBox ckAutoRange;

        private System.Windows.Forms.ToolStripStatusLabel lblRev;

        private System.Windows.Forms.TabPage FileSettingsPage;

        private System.Windows.Forms.Label lblFileName;

        private System.Windows.Forms.Button btnStart;

        private System.Windows.Forms.Button btnOpenFile;

        private System.Windows.Forms.Button btnCreateFile;

        private System.Windows.Forms.TabPage Options;

        private System.Windows.Forms.Label lblLanguage;

        private System.Windows.Forms.ComboBox cbiLangs;

        private System.Windows.Forms.Label lblPort;

        private System.Windows.Forms.Button btnReconnect;

        private System.Windows.Forms.Button btnRefresh;

        private System.Windows.Forms.ComboBox cbiPorts;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDisconnect;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
            panel1 = new System.Windows.Forms.Panel();
            dataGV = new System.Windows.Forms.DataGridView();
            MeasSetup = new System.Windows.Forms.TabPage();
            ckAutoRange = new System.Windows.Forms.CheckBox();
            ddlTolSCtn = new System.Windows.Forms.ComboBox();
            ddlRangeSCtn = new System.Windows.Forms.ComboBox();
            ddlEquSCtn = new System.Windows.Forms.ComboBox();
            ddlSpeedSCtn = new System.Windows.Forms.ComboBox();
            ddlBeepSCtn = new System.Windows.Forms.ComboBox();
            lblTolS = new System.Windows.Forms.Label();
            lblBeepS = new System.Windows.Forms.Label();
            ddlNominalSCtn = new System.Windows.Forms.ComboBox();
            lblNominalS = new System.Windows.Forms.Label();
            ddlFuncSCtn = new System.Windows.Forms.ComboBox();
            ddlFreqSCtn = new System.Windows.Forms.ComboBox();
            ddlLevelSCtn = new System.Windows.Forms.ComboBox();
            ddlCompSCtn = new System.Windows.Forms.ComboBox();
            lblCompS = new System.Windows.Forms.Label();
            ddlLCZSCtn = new System.Windows.Forms.ComboBox();
            lblLCZS = new System.Windows.Forms.Label();
            lblSpeedS = new System.Windows.Forms.Label();
            lblEquS = new System.Windows.Forms.Label();
            lblRangeS = new System.Windows.Forms.Label();
            lblLevelS = new System.Windows.Forms.Label();
            lblFreqS = new System.Windows.Forms.Label();
            lblFuncS = new System.Windows.Forms.Label();
            MeasDisplay = new System.Windows.Forms.TabPage();
            panel3 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            lblSpeedCtnM = new System.Windows.Forms.Label();
            lblEquCtnM = new System.Windows.Forms.Label();
            lblRangeCtnM = new System.Windows.Forms.Label();
            lblLevelCtnM = new System.Windows.Forms.Label();
            lblFreqCtnM = new System.Windows.Forms.Label();
            lblFuncCtnM = new System.Windows.Forms.Label();
            lblSpeedM = new System.Windows.Forms.Label();
            lblEquM = new System.Windows.Forms.Label();
            lblRangeM = new System.Windows.Forms.Label();
            lblLevelM = new System.Windows.Forms.Label();
            lblFreqM = new System.Windows.Forms.Label();
            lblFuncM = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            lblSubUnit = new System.Windows.Forms.Label();
            lblMainUnit = new System.Windows.Forms.Label();
            lblSubValue = new System.Windows.Forms.Label();
            lblMainValue = new System.Windows.Forms.Label();
            lblSubName = new System.Windows.Forms.Label();
            lblMainName = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            lblTip = new System.Windows.Forms.ToolStripStatusLabel();
            lblSta = new System.Windows.Forms.ToolStripStatusLabel();
            lblModel = new System.Windows.Forms.ToolStripStatusLabel();
            lblMeterRev = new System.Windows.Forms.ToolStripStatusLabel();
            lblRev = new System.Windows.Forms.ToolStripStatusLabel();
            lblChs = new System.Windows.Forms.ToolStripStatusLabel();
            lblTime = new System.Windows.Forms.ToolStripStatusLabel();
            timerSys = new System.Windows.Forms.Timer(components);
            timerMeas = new System.Windows.Forms.Timer(components);
            FileSettingsPage = new System.Windows.Forms.TabPage();
            lblFileName = new System.Windows.Forms.Label();
            btnStart = new System.Windows.Forms.Button();
            btnOpenFile = new System.Windows.Forms.Button();
            btnCreateFile = new System.Windows.Forms.Button();
            Options = new System.Windows.Forms.TabPage();
            lblLanguage = new System.Windows.Forms.Label();
            cbiLangs = new System.Windows.Forms.ComboBox();
            lblPort = new System.Windows.Forms.Label();
            btnReconnect = new System.Windows.Forms.Button();
            btnRefresh = new System.Windows.Forms.Button();
            cbiPorts = new System.Windows.Forms.ComboBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            btnDisconnect = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGV).BeginInit();
            MeasSetup.SuspendLayout();
            MeasDisplay.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            tabControl2.SuspendLayout();
            statusStrip1.SuspendLayout();
            FileSettingsPage.SuspendLayout();
            Options.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.Controls.Add(dataGV);
            panel1.Location = new System.Drawing.Point(343, 94);
            panel1.Margin = new System.Windows.Forms.Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(684, 502);
            panel1.TabIndex = 3;
            // 
            // dataGV
            // 
            dataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGV.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGV.Location = new System.Drawing.Point(0, 0);
            dataGV.Margin = new System.Windows.Forms.Padding(2);
            dataGV.Name = "dataGV";
            dataGV.RowHeadersWidth = 50;
            dataGV.RowTemplate.Height = 25;
            dataGV.Size = new System.Drawing.Size(684, 502);
            dataGV.TabIndex = 0;
            dataGV.CellContentClick += dataGV_CellContentClick;
            // 
            // MeasSetup
            // 
            MeasSetup.Controls.Add(ckAutoRange);
            MeasSetup.Controls.Add(ddlTolSCtn);
            MeasSetup.Controls.Add(ddlRangeSCtn);
            MeasSetup.Controls.Add(ddlEquSCtn);
            MeasSetup.Controls.Add(ddlSpeedSCtn);
            MeasSetup.Controls.Add(ddlBeepSCtn);
            MeasSetup.Controls.Add(lblTolS);
            MeasSetup.Controls.Add(lblBeepS);
            MeasSetup.Controls.Add(ddlNominalSCtn);
            MeasSetup.Controls.Add(lblNominalS);
            MeasSetup.Controls.Add(ddlFuncSCtn);
            MeasSetup.Controls.Add(ddlFreqSCtn);
            MeasSetup.Controls.Add(ddlLevelSCtn);
            MeasSetup.Controls.Add(ddlCompSCtn);
            MeasSetup.Controls.Add(lblCompS);
            MeasSetup.Controls.Add(ddlLCZSCtn);
            MeasSetup.Controls.Add(lblLCZS);
            MeasSetup.Controls.Add(lblSpeedS);
            MeasSetup.Controls.Add(lblEquS);
            MeasSetup.Controls.Add(lblRangeS);
            MeasSetup.Controls.Add(lblLevelS);
            MeasSetup.Controls.Add(lblFreqS);
            MeasSetup.Controls.Add(lblFuncS);
            MeasSetup.Location = new System.Drawing.Point(4, 24);
            MeasSetup.Margin = new System.Windows.Forms.Padding(2);
            MeasSetup.Name = "MeasSetup";
            MeasSetup.Padding = new System.Windows.Forms.Padding(2);
            MeasSetup.Size = new System.Drawing.Size(332, 509);
            MeasSetup.TabIndex = 1;
            MeasSetup.Text = "Meas Setup";
            MeasSetup.UseVisualStyleBackColor = true;
            // 
            // ckAutoRange
            // 
            ckAutoRange.AutoSize = true;
            ckAutoRange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            ckAutoRange.Location = new System.Drawing.Point(176, 47);
            ckAutoRange.Margin = new System.Windows.Forms.Padding(2);
            ckAutoRange.Name = "ckAutoRange";
            ckAutoRange.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ckAutoRange.Size = new System.Drawing.Size(100, 19);
            ckAutoRange.TabIndex = 33;
            ckAutoRange.Text = "AUTO RANGE";
            ckAutoRange.UseVisualStyleBackColor = true;
            ckAutoRange.CheckedChanged += ckAutoRange_CheckedChanged;
            // 
            // ddlTolSCtn
            // 
            ddlTolSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlTolSCtn.FormattingEnabled = true;
            ddlTolSCtn.Location = new System.Drawing.Point(241, 178);
            ddlTolSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlTolSCtn.Name = "ddlTolSCtn";
            ddlTolSCtn.Size = new System.Drawing.Size(77, 23);
            ddlTolSCtn.TabIndex = 31;
            ddlTolSCtn.Visible = false;
            // 
            // ddlRangeSCtn
            // 
            ddlRangeSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlRangeSCtn.FormattingEnabled = true;
            ddlRangeSCtn.Location = new System.Drawing.Point(236, 14);
            ddlRangeSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlRangeSCtn.Name = "ddlRangeSCtn";
            ddlRangeSCtn.Size = new System.Drawing.Size(82, 23);
            ddlRangeSCtn.TabIndex = 30;
            ddlRangeSCtn.SelectionChangeCommitted += ddlRangeSCtn_SelectionChangeCommitted;
            // 
            // ddlEquSCtn
            // 
            ddlEquSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlEquSCtn.FormattingEnabled = true;
            ddlEquSCtn.Location = new System.Drawing.Point(236, 80);
            ddlEquSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlEquSCtn.Name = "ddlEquSCtn";
            ddlEquSCtn.Size = new System.Drawing.Size(82, 23);
            ddlEquSCtn.TabIndex = 29;
            ddlEquSCtn.SelectedIndexChanged += ddlEquSCtn_SelectedIndexChanged;
            // 
            // ddlSpeedSCtn
            // 
            ddlSpeedSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlSpeedSCtn.FormattingEnabled = true;
            ddlSpeedSCtn.Location = new System.Drawing.Point(236, 112);
            ddlSpeedSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlSpeedSCtn.Name = "ddlSpeedSCtn";
            ddlSpeedSCtn.Size = new System.Drawing.Size(77, 23);
            ddlSpeedSCtn.TabIndex = 28;
            ddlSpeedSCtn.SelectedIndexChanged += ddlSpeedSCtn_SelectedIndexChanged;
            // 
            // ddlBeepSCtn
            // 
            ddlBeepSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlBeepSCtn.FormattingEnabled = true;
            ddlBeepSCtn.Location = new System.Drawing.Point(241, 145);
            ddlBeepSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlBeepSCtn.Name = "ddlBeepSCtn";
            ddlBeepSCtn.Size = new System.Drawing.Size(77, 23);
            ddlBeepSCtn.TabIndex = 27;
            ddlBeepSCtn.Visible = false;
            // 
            // lblTolS
            // 
            lblTolS.AutoSize = true;
            lblTolS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTolS.ForeColor = System.Drawing.Color.Black;
            lblTolS.Location = new System.Drawing.Point(181, 178);
            lblTolS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTolS.Name = "lblTolS";
            lblTolS.Size = new System.Drawing.Size(45, 15);
            lblTolS.TabIndex = 25;
            lblTolS.Text = "TOL(±)";
            lblTolS.Visible = false;
            // 
            // lblBeepS
            // 
            lblBeepS.AutoSize = true;
            lblBeepS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBeepS.ForeColor = System.Drawing.Color.Black;
            lblBeepS.Location = new System.Drawing.Point(181, 145);
            lblBeepS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblBeepS.Name = "lblBeepS";
            lblBeepS.Size = new System.Drawing.Size(37, 15);
            lblBeepS.TabIndex = 24;
            lblBeepS.Text = "BEEP";
            lblBeepS.Visible = false;
            // 
            // ddlNominalSCtn
            // 
            ddlNominalSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlNominalSCtn.FormattingEnabled = true;
            ddlNominalSCtn.Location = new System.Drawing.Point(85, 178);
            ddlNominalSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlNominalSCtn.Name = "ddlNominalSCtn";
            ddlNominalSCtn.Size = new System.Drawing.Size(77, 23);
            ddlNominalSCtn.TabIndex = 23;
            ddlNominalSCtn.Visible = false;
            // 
            // lblNominalS
            // 
            lblNominalS.AutoSize = true;
            lblNominalS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblNominalS.ForeColor = System.Drawing.Color.Black;
            lblNominalS.Location = new System.Drawing.Point(8, 178);
            lblNominalS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblNominalS.Name = "lblNominalS";
            lblNominalS.Size = new System.Drawing.Size(60, 15);
            lblNominalS.TabIndex = 22;
            lblNominalS.Text = "NOMINAL";
            lblNominalS.Visible = false;
            // 
            // ddlFuncSCtn
            // 
            ddlFuncSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlFuncSCtn.FormattingEnabled = true;
            ddlFuncSCtn.Location = new System.Drawing.Point(67, 15);
            ddlFuncSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlFuncSCtn.Name = "ddlFuncSCtn";
            ddlFuncSCtn.Size = new System.Drawing.Size(77, 23);
            ddlFuncSCtn.TabIndex = 21;
            ddlFuncSCtn.SelectedIndexChanged += ddlFuncSCtn_SelectedIndexChanged;
            // 
            // ddlFreqSCtn
            // 
            ddlFreqSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlFreqSCtn.FormattingEnabled = true;
            ddlFreqSCtn.Location = new System.Drawing.Point(67, 48);
            ddlFreqSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlFreqSCtn.Name = "ddlFreqSCtn";
            ddlFreqSCtn.Size = new System.Drawing.Size(77, 23);
            ddlFreqSCtn.TabIndex = 20;
            ddlFreqSCtn.SelectedIndexChanged += ddlFreqSCtn_SelectedIndexChanged;
            // 
            // ddlLevelSCtn
            // 
            ddlLevelSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlLevelSCtn.FormattingEnabled = true;
            ddlLevelSCtn.Location = new System.Drawing.Point(67, 80);
            ddlLevelSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlLevelSCtn.Name = "ddlLevelSCtn";
            ddlLevelSCtn.Size = new System.Drawing.Size(77, 23);
            ddlLevelSCtn.TabIndex = 19;
            ddlLevelSCtn.SelectedIndexChanged += ddlLevelSCtn_SelectedIndexChanged;
            // 
            // ddlCompSCtn
            // 
            ddlCompSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlCompSCtn.FormattingEnabled = true;
            ddlCompSCtn.Location = new System.Drawing.Point(85, 145);
            ddlCompSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlCompSCtn.Name = "ddlCompSCtn";
            ddlCompSCtn.Size = new System.Drawing.Size(77, 23);
            ddlCompSCtn.TabIndex = 18;
            ddlCompSCtn.Visible = false;
            // 
            // lblCompS
            // 
            lblCompS.AutoSize = true;
            lblCompS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCompS.ForeColor = System.Drawing.Color.Black;
            lblCompS.Location = new System.Drawing.Point(8, 145);
            lblCompS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblCompS.Name = "lblCompS";
            lblCompS.Size = new System.Drawing.Size(42, 15);
            lblCompS.TabIndex = 17;
            lblCompS.Text = "COMP";
            lblCompS.Visible = false;
            // 
            // ddlLCZSCtn
            // 
            ddlLCZSCtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlLCZSCtn.FormattingEnabled = true;
            ddlLCZSCtn.Location = new System.Drawing.Point(85, 112);
            ddlLCZSCtn.Margin = new System.Windows.Forms.Padding(2);
            ddlLCZSCtn.Name = "ddlLCZSCtn";
            ddlLCZSCtn.Size = new System.Drawing.Size(77, 23);
            ddlLCZSCtn.TabIndex = 16;
            ddlLCZSCtn.Visible = false;
            // 
            // lblLCZS
            // 
            lblLCZS.AutoSize = true;
            lblLCZS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLCZS.ForeColor = System.Drawing.Color.Black;
            lblLCZS.Location = new System.Drawing.Point(8, 112);
            lblLCZS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLCZS.Name = "lblLCZS";
            lblLCZS.Size = new System.Drawing.Size(64, 15);
            lblLCZS.TabIndex = 15;
            lblLCZS.Text = "AUTO LCZ";
            lblLCZS.Visible = false;
            // 
            // lblSpeedS
            // 
            lblSpeedS.AutoSize = true;
            lblSpeedS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSpeedS.ForeColor = System.Drawing.Color.Black;
            lblSpeedS.Location = new System.Drawing.Point(176, 112);
            lblSpeedS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSpeedS.Name = "lblSpeedS";
            lblSpeedS.Size = new System.Drawing.Size(45, 15);
            lblSpeedS.TabIndex = 14;
            lblSpeedS.Text = "SPEED";
            // 
            // lblEquS
            // 
            lblEquS.AutoSize = true;
            lblEquS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEquS.ForeColor = System.Drawing.Color.Black;
            lblEquS.Location = new System.Drawing.Point(176, 80);
            lblEquS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblEquS.Name = "lblEquS";
            lblEquS.Size = new System.Drawing.Size(31, 15);
            lblEquS.TabIndex = 13;
            lblEquS.Text = "EQU";
            // 
            // lblRangeS
            // 
            lblRangeS.AutoSize = true;
            lblRangeS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRangeS.ForeColor = System.Drawing.Color.Black;
            lblRangeS.Location = new System.Drawing.Point(176, 14);
            lblRangeS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblRangeS.Name = "lblRangeS";
            lblRangeS.Size = new System.Drawing.Size(46, 15);
            lblRangeS.TabIndex = 12;
            lblRangeS.Text = "RANGE";
            // 
            // lblLevelS
            // 
            lblLevelS.AutoSize = true;
            lblLevelS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLevelS.ForeColor = System.Drawing.Color.Black;
            lblLevelS.Location = new System.Drawing.Point(8, 80);
            lblLevelS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLevelS.Name = "lblLevelS";
            lblLevelS.Size = new System.Drawing.Size(43, 15);
            lblLevelS.TabIndex = 11;
            lblLevelS.Text = "LEVEL";
            // 
            // lblFreqS
            // 
            lblFreqS.AutoSize = true;
            lblFreqS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFreqS.ForeColor = System.Drawing.Color.Black;
            lblFreqS.Location = new System.Drawing.Point(8, 48);
            lblFreqS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFreqS.Name = "lblFreqS";
            lblFreqS.Size = new System.Drawing.Size(37, 15);
            lblFreqS.TabIndex = 10;
            lblFreqS.Text = "FREQ";
            // 
            // lblFuncS
            // 
            lblFuncS.AutoSize = true;
            lblFuncS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFuncS.ForeColor = System.Drawing.Color.Black;
            lblFuncS.Location = new System.Drawing.Point(8, 15);
            lblFuncS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFuncS.Name = "lblFuncS";
            lblFuncS.Size = new System.Drawing.Size(37, 15);
            lblFuncS.TabIndex = 9;
            lblFuncS.Text = "FUNC";
            // 
            // MeasDisplay
            // 
            MeasDisplay.Controls.Add(panel3);
            MeasDisplay.Location = new System.Drawing.Point(4, 24);
            MeasDisplay.Margin = new System.Windows.Forms.Padding(2);
            MeasDisplay.Name = "MeasDisplay";
            MeasDisplay.Padding = new System.Windows.Forms.Padding(2);
            MeasDisplay.Size = new System.Drawing.Size(332, 509);
            MeasDisplay.TabIndex = 0;
            MeasDisplay.Text = "Meas Display";
            MeasDisplay.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.AutoScroll = true;
            panel3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(lblSpeedCtnM);
            panel3.Controls.Add(lblEquCtnM);
            panel3.Controls.Add(lblRangeCtnM);
            panel3.Controls.Add(lblLevelCtnM);
            panel3.Controls.Add(lblFreqCtnM);
            panel3.Controls.Add(lblFuncCtnM);
            panel3.Controls.Add(lblSpeedM);
            panel3.Controls.Add(lblEquM);
            panel3.Controls.Add(lblRangeM);
            panel3.Controls.Add(lblLevelM);
            panel3.Controls.Add(lblFreqM);
            panel3.Controls.Add(lblFuncM);
            panel3.Controls.Add(panel4);
            panel3.Dock = System.Windows.Forms.DockStyle.Left;
            panel3.Font = new System.Drawing.Font("Berlin Sans FB", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3.Location = new System.Drawing.Point(2, 2);
            panel3.Margin = new System.Windows.Forms.Padding(2);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(328, 505);
            panel3.TabIndex = 12;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Bakbak One", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label1.Location = new System.Drawing.Point(6, 451);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(311, 36);
            label1.TabIndex = 15;
            label1.Text = "Please check APO set to \"OFF\".";
            // 
            // lblSpeedCtnM
            // 
            lblSpeedCtnM.AutoSize = true;
            lblSpeedCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSpeedCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblSpeedCtnM.Location = new System.Drawing.Point(226, 237);
            lblSpeedCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSpeedCtnM.Name = "lblSpeedCtnM";
            lblSpeedCtnM.Size = new System.Drawing.Size(48, 19);
            lblSpeedCtnM.TabIndex = 14;
            lblSpeedCtnM.Text = "---";
            // 
            // lblEquCtnM
            // 
            lblEquCtnM.AutoSize = true;
            lblEquCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEquCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblEquCtnM.Location = new System.Drawing.Point(226, 201);
            lblEquCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblEquCtnM.Name = "lblEquCtnM";
            lblEquCtnM.Size = new System.Drawing.Size(48, 19);
            lblEquCtnM.TabIndex = 13;
            lblEquCtnM.Text = "---";
            // 
            // lblRangeCtnM
            // 
            lblRangeCtnM.AutoSize = true;
            lblRangeCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRangeCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblRangeCtnM.Location = new System.Drawing.Point(226, 165);
            lblRangeCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblRangeCtnM.Name = "lblRangeCtnM";
            lblRangeCtnM.Size = new System.Drawing.Size(48, 19);
            lblRangeCtnM.TabIndex = 12;
            lblRangeCtnM.Text = "---";
            // 
            // lblLevelCtnM
            // 
            lblLevelCtnM.AutoSize = true;
            lblLevelCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLevelCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblLevelCtnM.Location = new System.Drawing.Point(79, 237);
            lblLevelCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLevelCtnM.Name = "lblLevelCtnM";
            lblLevelCtnM.Size = new System.Drawing.Size(48, 19);
            lblLevelCtnM.TabIndex = 11;
            lblLevelCtnM.Text = "---";
            // 
            // lblFreqCtnM
            // 
            lblFreqCtnM.AutoSize = true;
            lblFreqCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFreqCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblFreqCtnM.Location = new System.Drawing.Point(79, 201);
            lblFreqCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFreqCtnM.Name = "lblFreqCtnM";
            lblFreqCtnM.Size = new System.Drawing.Size(48, 19);
            lblFreqCtnM.TabIndex = 10;
            lblFreqCtnM.Text = "---";
            // 
            // lblFuncCtnM
            // 
            lblFuncCtnM.AutoSize = true;
            lblFuncCtnM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFuncCtnM.ForeColor = System.Drawing.Color.PaleGreen;
            lblFuncCtnM.Location = new System.Drawing.Point(79, 165);
            lblFuncCtnM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFuncCtnM.Name = "lblFuncCtnM";
            lblFuncCtnM.Size = new System.Drawing.Size(48, 19);
            lblFuncCtnM.TabIndex = 9;
            lblFuncCtnM.Text = "---";
            // 
            // lblSpeedM
            // 
            lblSpeedM.AutoSize = true;
            lblSpeedM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSpeedM.ForeColor = System.Drawing.Color.White;
            lblSpeedM.Location = new System.Drawing.Point(158, 237);
            lblSpeedM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSpeedM.Name = "lblSpeedM";
            lblSpeedM.Size = new System.Drawing.Size(65, 19);
            lblSpeedM.TabIndex = 8;
            lblSpeedM.Text = "SPEED";
            // 
            // lblEquM
            // 
            lblEquM.AutoSize = true;
            lblEquM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEquM.ForeColor = System.Drawing.Color.White;
            lblEquM.Location = new System.Drawing.Point(158, 201);
            lblEquM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblEquM.Name = "lblEquM";
            lblEquM.Size = new System.Drawing.Size(44, 19);
            lblEquM.TabIndex = 7;
            lblEquM.Text = "EQU";
            // 
            // lblRangeM
            // 
            lblRangeM.AutoSize = true;
            lblRangeM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRangeM.ForeColor = System.Drawing.Color.White;
            lblRangeM.Location = new System.Drawing.Point(158, 165);
            lblRangeM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblRangeM.Name = "lblRangeM";
            lblRangeM.Size = new System.Drawing.Size(67, 19);
            lblRangeM.TabIndex = 6;
            lblRangeM.Text = "RANGE";
            // 
            // lblLevelM
            // 
            lblLevelM.AutoSize = true;
            lblLevelM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLevelM.ForeColor = System.Drawing.Color.White;
            lblLevelM.Location = new System.Drawing.Point(14, 237);
            lblLevelM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblLevelM.Name = "lblLevelM";
            lblLevelM.Size = new System.Drawing.Size(62, 19);
            lblLevelM.TabIndex = 5;
            lblLevelM.Text = "LEVEL";
            // 
            // lblFreqM
            // 
            lblFreqM.AutoSize = true;
            lblFreqM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFreqM.ForeColor = System.Drawing.Color.White;
            lblFreqM.Location = new System.Drawing.Point(14, 201);
            lblFreqM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFreqM.Name = "lblFreqM";
            lblFreqM.Size = new System.Drawing.Size(54, 19);
            lblFreqM.TabIndex = 4;
            lblFreqM.Text = "FREQ";
            // 
            // lblFuncM
            // 
            lblFuncM.AutoSize = true;
            lblFuncM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFuncM.ForeColor = System.Drawing.Color.White;
            lblFuncM.Location = new System.Drawing.Point(14, 165);
            lblFuncM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFuncM.Name = "lblFuncM";
            lblFuncM.Size = new System.Drawing.Size(55, 19);
            lblFuncM.TabIndex = 3;
            lblFuncM.Text = "FUNC";
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Black;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(lblSubUnit);
            panel4.Controls.Add(lblMainUnit);
            panel4.Controls.Add(lblSubValue);
            panel4.Controls.Add(lblMainValue);
            panel4.Controls.Add(lblSubName);
            panel4.Controls.Add(lblMainName);
            panel4.Cursor = System.Windows.Forms.Cursors.IBeam;
            panel4.ForeColor = System.Drawing.SystemColors.ControlText;
            panel4.Location = new System.Drawing.Point(10, 12);
            panel4.Margin = new System.Windows.Forms.Padding(2);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(307, 144);
            panel4.TabIndex = 2;
            // 
            // lblSubUnit
            // 
            lblSubUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSubUnit.AutoSize = true;
            lblSubUnit.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubUnit.ForeColor = System.Drawing.Color.White;
            lblSubUnit.Location = new System.Drawing.Point(253, 73);
            lblSubUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSubUnit.Name = "lblSubUnit";
            lblSubUnit.Size = new System.Drawing.Size(43, 24);
            lblSubUnit.TabIndex = 5;
            lblSubUnit.Text = "MΩ";
            // 
            // lblMainUnit
            // 
            lblMainUnit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblMainUnit.AutoSize = true;
            lblMainUnit.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMainUnit.ForeColor = System.Drawing.Color.White;
            lblMainUnit.Location = new System.Drawing.Point(253, 12);
            lblMainUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblMainUnit.Name = "lblMainUnit";
            lblMainUnit.Size = new System.Drawing.Size(43, 24);
            lblMainUnit.TabIndex = 4;
            lblMainUnit.Text = "MΩ";
            // 
            // lblSubValue
            // 
            lblSubValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblSubValue.AutoSize = true;
            lblSubValue.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubValue.ForeColor = System.Drawing.Color.White;
            lblSubValue.Location = new System.Drawing.Point(80, 73);
            lblSubValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSubValue.Name = "lblSubValue";
            lblSubValue.Size = new System.Drawing.Size(120, 56);
            lblSubValue.TabIndex = 3;
            lblSubValue.Text = "------";
            // 
            // lblMainValue
            // 
            lblMainValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblMainValue.AutoSize = true;
            lblMainValue.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMainValue.ForeColor = System.Drawing.Color.White;
            lblMainValue.Location = new System.Drawing.Point(80, 12);
            lblMainValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblMainValue.Name = "lblMainValue";
            lblMainValue.Size = new System.Drawing.Size(120, 56);
            lblMainValue.TabIndex = 2;
            lblMainValue.Text = "------";
            // 
            // lblSubName
            // 
            lblSubName.AutoSize = true;
            lblSubName.Font = new System.Drawing.Font("Arial", 22.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubName.ForeColor = System.Drawing.Color.White;
            lblSubName.Location = new System.Drawing.Point(16, 73);
            lblSubName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblSubName.Name = "lblSubName";
            lblSubName.Size = new System.Drawing.Size(35, 35);
            lblSubName.TabIndex = 1;
            lblSubName.Text = "X";
            // 
            // lblMainName
            // 
            lblMainName.AutoSize = true;
            lblMainName.Font = new System.Drawing.Font("Arial", 22.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMainName.ForeColor = System.Drawing.Color.White;
            lblMainName.Location = new System.Drawing.Point(14, 12);
            lblMainName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblMainName.Name = "lblMainName";
            lblMainName.Size = new System.Drawing.Size(37, 35);
            lblMainName.TabIndex = 0;
            lblMainName.Text = "R";
            // 
            // tabControl2
            // 
            tabControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tabControl2.Controls.Add(MeasDisplay);
            tabControl2.Controls.Add(MeasSetup);
            tabControl2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabControl2.Location = new System.Drawing.Point(5, 70);
            tabControl2.Margin = new System.Windows.Forms.Padding(2);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(340, 537);
            tabControl2.TabIndex = 1;
            // 
            // statusStrip1
            // 
            statusStrip1.AutoSize = false;
            statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { lblTip, lblSta, lblModel, lblMeterRev, lblRev, lblChs, lblTime });
            statusStrip1.Location = new System.Drawing.Point(0, 598);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            statusStrip1.Size = new System.Drawing.Size(1030, 20);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // lblTip
            // 
            lblTip.MergeAction = System.Windows.Forms.MergeAction.Insert;
            lblTip.Name = "lblTip";
            lblTip.Size = new System.Drawing.Size(539, 15);
            lblTip.Spring = true;
            lblTip.Text = "Ready";
            lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSta
            // 
            lblSta.BackColor = System.Drawing.Color.Tomato;
            lblSta.Name = "lblSta";
            lblSta.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            lblSta.Size = new System.Drawing.Size(92, 15);
            lblSta.Text = "脱机";
            // 
            // lblModel
            // 
            lblModel.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            lblModel.Name = "lblModel";
            lblModel.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            lblModel.Size = new System.Drawing.Size(156, 15);
            lblModel.Text = "GetModelError";
            // 
            // lblMeterRev
            // 
            lblMeterRev.BackColor = System.Drawing.Color.Bisque;
            lblMeterRev.Name = "lblMeterRev";
            lblMeterRev.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            lblMeterRev.Size = new System.Drawing.Size(84, 15);
            lblMeterRev.Text = "MeterRev";
            // 
            // lblRev
            // 
            lblRev.BackColor = System.Drawing.Color.Bisque;
            lblRev.Name = "lblRev";
            lblRev.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            lblRev.Size = new System.Drawing.Size(96, 15);
            lblRev.Text = "AppVersion";
            // 
            // lblChs
            // 
            lblChs.ActiveLinkColor = System.Drawing.Color.Red;
            lblChs.BackColor = System.Drawing.Color.Transparent;
            lblChs.Name = "lblChs";
            lblChs.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            lblChs.Size = new System.Drawing.Size(89, 15);
            lblChs.Text = "Chs";
            lblChs.Visible = false;
            // 
            // lblTime
            // 
            lblTime.Name = "lblTime";
            lblTime.Size = new System.Drawing.Size(56, 15);
            lblTime.Text = "00:00:00";
            // 
            // timerSys
            // 
            timerSys.Enabled = true;
            timerSys.Interval = 1000;
            timerSys.Tick += timerSys_Tick;
            // 
            // timerMeas
            // 
            timerMeas.Interval = 500;
            timerMeas.Tick += timerMeas_Tick;
            // 
            // FileSettingsPage
            // 
            FileSettingsPage.Controls.Add(lblFileName);
            FileSettingsPage.Controls.Add(btnStart);
            FileSettingsPage.Controls.Add(btnOpenFile);
            FileSettingsPage.Controls.Add(btnCreateFile);
            FileSettingsPage.Location = new System.Drawing.Point(4, 24);
            FileSettingsPage.Margin = new System.Windows.Forms.Padding(2);
            FileSettingsPage.Name = "FileSettingsPage";
            FileSettingsPage.Padding = new System.Windows.Forms.Padding(2);
            FileSettingsPage.Size = new System.Drawing.Size(1022, 42);
            FileSettingsPage.TabIndex = 1;
            FileSettingsPage.Text = "File Management";
            FileSettingsPage.UseVisualStyleBackColor = true;
            // 
            // lblFileName
            // 
            lblFileName.AutoSize = true;
            lblFileName.Location = new System.Drawing.Point(179, 17);
            lblFileName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new System.Drawing.Size(0, 15);
            lblFileName.TabIndex = 3;
            // 
            // btnStart
            // 
            btnStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnStart.BackColor = System.Drawing.Color.LightGreen;
            btnStart.Enabled = false;
            btnStart.Location = new System.Drawing.Point(913, 8);
            btnStart.Margin = new System.Windows.Forms.Padding(2);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(102, 26);
            btnStart.TabIndex = 2;
            btnStart.Text = "START LOG";
            btnStart.UseVisualStyleBackColor = false;
            btnStart.Click += btnStart_Click;
            // 
            // btnOpenFile
            // 
            btnOpenFile.Location = new System.Drawing.Point(91, 9);
            btnOpenFile.Margin = new System.Windows.Forms.Padding(2);
            btnOpenFile.Name = "btnOpenFile";
            btnOpenFile.Size = new System.Drawing.Size(70, 27);
            btnOpenFile.TabIndex = 1;
            btnOpenFile.Text = "OpenFile";
            btnOpenFile.UseVisualStyleBackColor = true;
            btnOpenFile.Click += btnOpenFile_Click;
            // 
            // btnCreateFile
            // 
            btnCreateFile.Enabled = false;
            btnCreateFile.Location = new System.Drawing.Point(7, 9);
            btnCreateFile.Margin = new System.Windows.Forms.Padding(2);
            btnCreateFile.Name = "btnCreateFile";
            btnCreateFile.Size = new System.Drawing.Size(80, 27);
            btnCreateFile.TabIndex = 0;
            btnCreateFile.Text = "CreateFile";
            btnCreateFile.UseVisualStyleBackColor = true;
            btnCreateFile.Click += btnCreateFile_Click;
            // 
            // Options
            // 
            Options.Controls.Add(btnDisconnect);
            Options.Controls.Add(lblLanguage);
            Options.Controls.Add(cbiLangs);
            Options.Controls.Add(lblPort);
            Options.Controls.Add(btnReconnect);
            Options.Controls.Add(btnRefresh);
            Options.Controls.Add(cbiPorts);
            Options.Location = new System.Drawing.Point(4, 24);
            Options.Margin = new System.Windows.Forms.Padding(2);
            Options.Name = "Options";
            Options.Padding = new System.Windows.Forms.Padding(2);
            Options.Size = new System.Drawing.Size(1022, 42);
            Options.TabIndex = 0;
            Options.Text = "Options";
            Options.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
            lblLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new System.Drawing.Point(824, 14);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new System.Drawing.Size(63, 15);
            lblLanguage.TabIndex = 5;
            lblLanguage.Text = "Language";
            lblLanguage.Visible = false;
            // 
            // cbiLangs
            // 
            cbiLangs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cbiLangs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbiLangs.Enabled = false;
            cbiLangs.FormattingEnabled = true;
            cbiLangs.Location = new System.Drawing.Point(894, 11);
            cbiLangs.Name = "cbiLangs";
            cbiLangs.Size = new System.Drawing.Size(121, 23);
            cbiLangs.TabIndex = 4;
            cbiLangs.Visible = false;
            cbiLangs.SelectedIndexChanged += cbiLangs_SelectedIndexChanged;
            cbiLangs.SelectionChangeCommitted += cbiLangs_SelectionChangeCommitted;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPort.Location = new System.Drawing.Point(170, 14);
            lblPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(41, 16);
            lblPort.TabIndex = 3;
            lblPort.Text = "Ports";
            // 
            // btnReconnect
            // 
            btnReconnect.Location = new System.Drawing.Point(550, 10);
            btnReconnect.Margin = new System.Windows.Forms.Padding(2);
            btnReconnect.Name = "btnReconnect";
            btnReconnect.Size = new System.Drawing.Size(86, 25);
            btnReconnect.TabIndex = 2;
            btnReconnect.Text = "Reconnect";
            btnReconnect.UseVisualStyleBackColor = true;
            btnReconnect.Click += btnReconnect_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.Location = new System.Drawing.Point(12, 11);
            btnRefresh.Margin = new System.Windows.Forms.Padding(2);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(141, 22);
            btnRefresh.TabIndex = 1;
            btnRefresh.Text = "Refresh USB port";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += bthRefresh_Click;
            // 
            // cbiPorts
            // 
            cbiPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbiPorts.FormattingEnabled = true;
            cbiPorts.Location = new System.Drawing.Point(225, 11);
            cbiPorts.Margin = new System.Windows.Forms.Padding(2);
            cbiPorts.Name = "cbiPorts";
            cbiPorts.Size = new System.Drawing.Size(304, 23);
            cbiPorts.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(Options);
            tabControl1.Controls.Add(FileSettingsPage);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Margin = new System.Windows.Forms.Padding(2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1030, 70);
            tabControl1.TabIndex = 0;
            // 
            // btnDisconnect
            // 
            btnDisconnect.Location = new System.Drawing.Point(650, 9);
            btnDisconnect.Margin = new System.Windows.Forms.Padding(2);
            btnDisconnect.Name = "btnDisconnect";
            btnDisconnect.Size = new System.Drawing.Size(86, 25);
            btnDisconnect.TabIndex = 6;
            btnDisconnect.Text = "Disconnect";
            btnDisconnect.UseVisualStyleBackColor = true;
            btnDisconnect.Click += btnDisconnect_Click;
            // 
            // Mainform
            // 
            AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(1030, 618);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(tabControl2);
            Controls.Add(tabControl1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(2);
            Name = "Mainform";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            Text = "LCR-1100";
            FormClosing += Mainform_FormClosing;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGV).EndInit();
            MeasSetup.ResumeLayout(false);
            MeasSetup.PerformLayout();
            MeasDisplay.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            tabControl2.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            FileSettingsPage.ResumeLayout(false);
            FileSettingsPage.PerformLayout();
            Options.ResumeLayout(false);
            Options.PerformLayout();
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
