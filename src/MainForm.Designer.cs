namespace CAN_Reprogramming_Tool {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpTasks = new System.Windows.Forms.TableLayoutPanel();
            this.tlpProgrammingStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblProgrammingStatus = new System.Windows.Forms.Label();
            this.picProgrammingStatus = new System.Windows.Forms.PictureBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpConfig = new System.Windows.Forms.TabPage();
            this.gbReadFromCAN = new System.Windows.Forms.GroupBox();
            this.tlpRead = new System.Windows.Forms.TableLayoutPanel();
            this.picEDSFileStatus = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPCANChannel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numNodeID = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.programmerCOBIDOverwriteBtn = new System.Windows.Forms.Button();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.programmerCOBIDTextField = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.chargerCOBIDTextField = new System.Windows.Forms.TextBox();
            this.chargerCOBIDOverwriteBtn = new System.Windows.Forms.Button();
            this.btnDetectSettings = new System.Windows.Forms.Button();
            this.picDetectSettingsStatus = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.timeoutUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelectEDSFile = new System.Windows.Forms.Button();
            this.txtEDSFile = new System.Windows.Forms.TextBox();
            this.chargerSummary = new System.Windows.Forms.TabPage();
            this.webBrowser1 = new CAN_Reprogramming_Tool.MyWebBrowserCtrl();
            this.tpProgram = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gbSelectFile = new System.Windows.Forms.GroupBox();
            this.tlpFileGroupBox = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picSourceFileStatus = new System.Windows.Forms.PictureBox();
            this.btnSelectSourceFile = new System.Windows.Forms.Button();
            this.txtSelectedFile = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.picCRCFileStatus = new System.Windows.Forms.PictureBox();
            this.btnSelectCRCFile = new System.Windows.Forms.Button();
            this.txtCRCFile = new System.Windows.Forms.TextBox();
            this.txtProgrammingLog = new System.Windows.Forms.TextBox();
            this.tpUpload = new System.Windows.Forms.TabPage();
            this.gbDownload = new System.Windows.Forms.GroupBox();
            this.tlpGbUpload = new System.Windows.Forms.TableLayoutPanel();
            this.txtReadChargerLog = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.txtSaveFile = new System.Windows.Forms.TextBox();
            this.tpSecAuth = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.ExtDevAuthGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.ExtDevAuthTextBox = new System.Windows.Forms.TextBox();
            this.ExtDevAuthKeyRadioButton = new System.Windows.Forms.RadioButton();
            this.DefExtKeyRadioButton = new System.Windows.Forms.RadioButton();
            this.NoExtDeviceAuthRadioButton = new System.Windows.Forms.RadioButton();
            this.SecGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.NoAuthRadioButton = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.SecKeyTextBox = new System.Windows.Forms.TextBox();
            this.SecurityKeyRadioButton = new System.Windows.Forms.RadioButton();
            this.btnExecute = new System.Windows.Forms.Button();
            this.progProgram = new CAN_Reprogramming_Tool.NewProgressBar();
            this.connectionStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTasks.SuspendLayout();
            this.tlpProgrammingStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgrammingStatus)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpConfig.SuspendLayout();
            this.gbReadFromCAN.SuspendLayout();
            this.tlpRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEDSFileStatus)).BeginInit();
            this.gbSettings.SuspendLayout();
            this.tlpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeID)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDetectSettingsStatus)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutUpDown)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.chargerSummary.SuspendLayout();
            this.tpProgram.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbSelectFile.SuspendLayout();
            this.tlpFileGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSourceFileStatus)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCRCFileStatus)).BeginInit();
            this.tpUpload.SuspendLayout();
            this.gbDownload.SuspendLayout();
            this.tlpGbUpload.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tpSecAuth.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.ExtDevAuthGroup.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.SecGroup.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTasks
            // 
            this.tlpTasks.ColumnCount = 1;
            this.tlpTasks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTasks.Controls.Add(this.tlpProgrammingStatus, 0, 1);
            this.tlpTasks.Controls.Add(this.tcMain, 0, 0);
            this.tlpTasks.Controls.Add(this.btnExecute, 0, 3);
            this.tlpTasks.Controls.Add(this.progProgram, 0, 2);
            this.tlpTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTasks.Location = new System.Drawing.Point(3, 23);
            this.tlpTasks.Name = "tlpTasks";
            this.tlpTasks.RowCount = 4;
            this.tlpTasks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTasks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTasks.Size = new System.Drawing.Size(453, 592);
            this.tlpTasks.TabIndex = 6;
            // 
            // tlpProgrammingStatus
            // 
            this.tlpProgrammingStatus.ColumnCount = 2;
            this.tlpProgrammingStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgrammingStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpProgrammingStatus.Controls.Add(this.lblProgrammingStatus, 0, 0);
            this.tlpProgrammingStatus.Controls.Add(this.picProgrammingStatus, 1, 0);
            this.tlpProgrammingStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProgrammingStatus.Location = new System.Drawing.Point(3, 453);
            this.tlpProgrammingStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpProgrammingStatus.Name = "tlpProgrammingStatus";
            this.tlpProgrammingStatus.RowCount = 1;
            this.tlpProgrammingStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProgrammingStatus.Size = new System.Drawing.Size(447, 36);
            this.tlpProgrammingStatus.TabIndex = 9;
            // 
            // lblProgrammingStatus
            // 
            this.lblProgrammingStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProgrammingStatus.AutoSize = true;
            this.lblProgrammingStatus.Location = new System.Drawing.Point(204, 11);
            this.lblProgrammingStatus.Name = "lblProgrammingStatus";
            this.lblProgrammingStatus.Size = new System.Drawing.Size(0, 13);
            this.lblProgrammingStatus.TabIndex = 0;
            // 
            // picProgrammingStatus
            // 
            this.picProgrammingStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.picProgrammingStatus.Location = new System.Drawing.Point(412, 2);
            this.picProgrammingStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picProgrammingStatus.Name = "picProgrammingStatus";
            this.picProgrammingStatus.Size = new System.Drawing.Size(32, 32);
            this.picProgrammingStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picProgrammingStatus.TabIndex = 1;
            this.picProgrammingStatus.TabStop = false;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpConfig);
            this.tcMain.Controls.Add(this.chargerSummary);
            this.tcMain.Controls.Add(this.tpProgram);
            this.tcMain.Controls.Add(this.tpUpload);
            this.tcMain.Controls.Add(this.tpSecAuth);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(3, 2);
            this.tcMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(447, 447);
            this.tcMain.TabIndex = 4;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpConfig
            // 
            this.tpConfig.Controls.Add(this.gbReadFromCAN);
            this.tpConfig.Location = new System.Drawing.Point(4, 22);
            this.tpConfig.Name = "tpConfig";
            this.tpConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfig.Size = new System.Drawing.Size(439, 421);
            this.tpConfig.TabIndex = 2;
            this.tpConfig.Text = "Configuration";
            this.tpConfig.UseVisualStyleBackColor = true;
            // 
            // gbReadFromCAN
            // 
            this.gbReadFromCAN.Controls.Add(this.tlpRead);
            this.gbReadFromCAN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadFromCAN.Location = new System.Drawing.Point(3, 3);
            this.gbReadFromCAN.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.gbReadFromCAN.Name = "gbReadFromCAN";
            this.gbReadFromCAN.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbReadFromCAN.Size = new System.Drawing.Size(433, 415);
            this.gbReadFromCAN.TabIndex = 0;
            this.gbReadFromCAN.TabStop = false;
            this.gbReadFromCAN.Text = "Read From Charger";
            // 
            // tlpRead
            // 
            this.tlpRead.ColumnCount = 2;
            this.tlpRead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpRead.Controls.Add(this.picEDSFileStatus, 1, 1);
            this.tlpRead.Controls.Add(this.label4, 0, 0);
            this.tlpRead.Controls.Add(this.gbSettings, 0, 4);
            this.tlpRead.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tlpRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRead.Location = new System.Drawing.Point(3, 15);
            this.tlpRead.Name = "tlpRead";
            this.tlpRead.RowCount = 5;
            this.tlpRead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpRead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpRead.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpRead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRead.Size = new System.Drawing.Size(427, 398);
            this.tlpRead.TabIndex = 0;
            // 
            // picEDSFileStatus
            // 
            this.picEDSFileStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.picEDSFileStatus.Location = new System.Drawing.Point(395, 19);
            this.picEDSFileStatus.Margin = new System.Windows.Forms.Padding(0);
            this.picEDSFileStatus.Name = "picEDSFileStatus";
            this.picEDSFileStatus.Size = new System.Drawing.Size(32, 32);
            this.picEDSFileStatus.TabIndex = 3;
            this.picEDSFileStatus.TabStop = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "EDS Source File:";
            // 
            // gbSettings
            // 
            this.tlpRead.SetColumnSpan(this.gbSettings, 2);
            this.gbSettings.Controls.Add(this.tlpSettings);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(3, 68);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(421, 327);
            this.gbSettings.TabIndex = 7;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // tlpSettings
            // 
            this.tlpSettings.AutoSize = true;
            this.tlpSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSettings.ColumnCount = 3;
            this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpSettings.Controls.Add(this.label6, 1, 2);
            this.tlpSettings.Controls.Add(this.cmbPCANChannel, 1, 3);
            this.tlpSettings.Controls.Add(this.label7, 1, 4);
            this.tlpSettings.Controls.Add(this.numNodeID, 1, 5);
            this.tlpSettings.Controls.Add(this.label13, 1, 6);
            this.tlpSettings.Controls.Add(this.label14, 1, 8);
            this.tlpSettings.Controls.Add(this.tableLayoutPanel6, 1, 7);
            this.tlpSettings.Controls.Add(this.tableLayoutPanel7, 1, 9);
            this.tlpSettings.Controls.Add(this.btnDetectSettings, 1, 10);
            this.tlpSettings.Controls.Add(this.picDetectSettingsStatus, 2, 10);
            this.tlpSettings.Controls.Add(this.tableLayoutPanel11, 1, 1);
            this.tlpSettings.Controls.Add(this.tableLayoutPanel12, 1, 0);
            this.tlpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSettings.Location = new System.Drawing.Point(3, 16);
            this.tlpSettings.Name = "tlpSettings";
            this.tlpSettings.RowCount = 11;
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.841463F));
            this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.58537F));
            this.tlpSettings.Size = new System.Drawing.Size(415, 308);
            this.tlpSettings.TabIndex = 0;
            this.tlpSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpSettings_Paint);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "PCAN Channel";
            // 
            // cmbPCANChannel
            // 
            this.cmbPCANChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPCANChannel.FormattingEnabled = true;
            this.cmbPCANChannel.Location = new System.Drawing.Point(44, 84);
            this.cmbPCANChannel.Name = "cmbPCANChannel";
            this.cmbPCANChannel.Size = new System.Drawing.Size(326, 21);
            this.cmbPCANChannel.TabIndex = 3;
            this.cmbPCANChannel.TextChanged += new System.EventHandler(this.cmbPCANChannel_TextChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(44, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Charger Node ID";
            // 
            // numNodeID
            // 
            this.numNodeID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numNodeID.Location = new System.Drawing.Point(44, 138);
            this.numNodeID.Name = "numNodeID";
            this.numNodeID.Size = new System.Drawing.Size(326, 20);
            this.numNodeID.TabIndex = 5;
            this.numNodeID.ValueChanged += new System.EventHandler(this.numNodeID_ValueChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(44, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Programmer COBID";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 230);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Charger COBID";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.Controls.Add(this.programmerCOBIDOverwriteBtn, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(41, 189);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(332, 27);
            this.tableLayoutPanel6.TabIndex = 10;
            // 
            // programmerCOBIDOverwriteBtn
            // 
            this.programmerCOBIDOverwriteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.programmerCOBIDOverwriteBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.programmerCOBIDOverwriteBtn.Location = new System.Drawing.Point(249, 1);
            this.programmerCOBIDOverwriteBtn.Margin = new System.Windows.Forms.Padding(0);
            this.programmerCOBIDOverwriteBtn.Name = "programmerCOBIDOverwriteBtn";
            this.programmerCOBIDOverwriteBtn.Size = new System.Drawing.Size(83, 25);
            this.programmerCOBIDOverwriteBtn.TabIndex = 9;
            this.programmerCOBIDOverwriteBtn.Text = "Override";
            this.programmerCOBIDOverwriteBtn.UseVisualStyleBackColor = true;
            this.programmerCOBIDOverwriteBtn.Click += new System.EventHandler(this.programmerCOBIDOverwriteBtn_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.programmerCOBIDTextField, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(249, 27);
            this.tableLayoutPanel9.TabIndex = 12;
            // 
            // programmerCOBIDTextField
            // 
            this.programmerCOBIDTextField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.programmerCOBIDTextField.Location = new System.Drawing.Point(28, 3);
            this.programmerCOBIDTextField.Name = "programmerCOBIDTextField";
            this.programmerCOBIDTextField.Size = new System.Drawing.Size(218, 20);
            this.programmerCOBIDTextField.TabIndex = 8;
            this.programmerCOBIDTextField.TextChanged += new System.EventHandler(this.programmerCOBIDTextField_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "0x";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.chargerCOBIDOverwriteBtn, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(41, 243);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(332, 26);
            this.tableLayoutPanel7.TabIndex = 11;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.chargerCOBIDTextField, 1, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(249, 26);
            this.tableLayoutPanel10.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 6);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "0x";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chargerCOBIDTextField
            // 
            this.chargerCOBIDTextField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chargerCOBIDTextField.Location = new System.Drawing.Point(28, 3);
            this.chargerCOBIDTextField.Name = "chargerCOBIDTextField";
            this.chargerCOBIDTextField.Size = new System.Drawing.Size(218, 20);
            this.chargerCOBIDTextField.TabIndex = 9;
            this.chargerCOBIDTextField.TextChanged += new System.EventHandler(this.chargerCOBIDTextField_TextChanged);
            // 
            // chargerCOBIDOverwriteBtn
            // 
            this.chargerCOBIDOverwriteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chargerCOBIDOverwriteBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.chargerCOBIDOverwriteBtn.Location = new System.Drawing.Point(249, 0);
            this.chargerCOBIDOverwriteBtn.Margin = new System.Windows.Forms.Padding(0);
            this.chargerCOBIDOverwriteBtn.Name = "chargerCOBIDOverwriteBtn";
            this.chargerCOBIDOverwriteBtn.Size = new System.Drawing.Size(83, 25);
            this.chargerCOBIDOverwriteBtn.TabIndex = 10;
            this.chargerCOBIDOverwriteBtn.Text = "Override";
            this.chargerCOBIDOverwriteBtn.UseVisualStyleBackColor = true;
            this.chargerCOBIDOverwriteBtn.Click += new System.EventHandler(this.chargerCOBIDOverwriteBtn_Click);
            // 
            // btnDetectSettings
            // 
            this.btnDetectSettings.Location = new System.Drawing.Point(44, 272);
            this.btnDetectSettings.Name = "btnDetectSettings";
            this.btnDetectSettings.Size = new System.Drawing.Size(295, 32);
            this.btnDetectSettings.TabIndex = 12;
            this.btnDetectSettings.Text = "Detect Settings";
            this.btnDetectSettings.UseVisualStyleBackColor = true;
            this.btnDetectSettings.Click += new System.EventHandler(this.detectSettingsBtn_Click);
            // 
            // picDetectSettingsStatus
            // 
            this.picDetectSettingsStatus.Location = new System.Drawing.Point(376, 272);
            this.picDetectSettingsStatus.Name = "picDetectSettingsStatus";
            this.picDetectSettingsStatus.Size = new System.Drawing.Size(31, 32);
            this.picDetectSettingsStatus.TabIndex = 13;
            this.picDetectSettingsStatus.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.cmbBaudRate, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.timeoutUpDown, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(41, 27);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(332, 27);
            this.tableLayoutPanel11.TabIndex = 14;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Location = new System.Drawing.Point(10, 6);
            this.cmbBaudRate.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(145, 21);
            this.cmbBaudRate.TabIndex = 1;
            this.cmbBaudRate.TextChanged += new System.EventHandler(this.cmbBaudRate_TextChanged);
            // 
            // timeoutUpDown
            // 
            this.timeoutUpDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.timeoutUpDown.Location = new System.Drawing.Point(174, 7);
            this.timeoutUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.timeoutUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.timeoutUpDown.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.timeoutUpDown.Name = "timeoutUpDown";
            this.timeoutUpDown.Size = new System.Drawing.Size(150, 20);
            this.timeoutUpDown.TabIndex = 2;
            this.timeoutUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.timeoutUpDown.ValueChanged += new System.EventHandler(this.timeoutUpDown_ValueChanged);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(41, 0);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(332, 27);
            this.tableLayoutPanel12.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(169, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Timeout";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Baud Rate";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.Controls.Add(this.btnSelectEDSFile, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtEDSFile, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 22);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(389, 26);
            this.tableLayoutPanel8.TabIndex = 8;
            // 
            // btnSelectEDSFile
            // 
            this.btnSelectEDSFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectEDSFile.Location = new System.Drawing.Point(309, 0);
            this.btnSelectEDSFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectEDSFile.Name = "btnSelectEDSFile";
            this.btnSelectEDSFile.Size = new System.Drawing.Size(80, 26);
            this.btnSelectEDSFile.TabIndex = 6;
            this.btnSelectEDSFile.Text = "Browse";
            this.btnSelectEDSFile.UseVisualStyleBackColor = true;
            this.btnSelectEDSFile.TextChanged += new System.EventHandler(this.btnSelectEDSFile_Click);
            this.btnSelectEDSFile.Click += new System.EventHandler(this.btnSelectEDSFile_Click);
            // 
            // txtEDSFile
            // 
            this.txtEDSFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEDSFile.Location = new System.Drawing.Point(0, 3);
            this.txtEDSFile.Margin = new System.Windows.Forms.Padding(0);
            this.txtEDSFile.Name = "txtEDSFile";
            this.txtEDSFile.Size = new System.Drawing.Size(309, 20);
            this.txtEDSFile.TabIndex = 5;
            this.txtEDSFile.TextChanged += new System.EventHandler(this.txtEDSFile_TextChanged);
            // 
            // chargerSummary
            // 
            this.chargerSummary.Controls.Add(this.webBrowser1);
            this.chargerSummary.Location = new System.Drawing.Point(4, 22);
            this.chargerSummary.Name = "chargerSummary";
            this.chargerSummary.Padding = new System.Windows.Forms.Padding(3);
            this.chargerSummary.Size = new System.Drawing.Size(439, 421);
            this.chargerSummary.TabIndex = 4;
            this.chargerSummary.Text = "Charger Summary";
            this.chargerSummary.UseVisualStyleBackColor = true;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 3);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(433, 415);
            this.webBrowser1.TabIndex = 0;
            // 
            // tpProgram
            // 
            this.tpProgram.Controls.Add(this.tableLayoutPanel4);
            this.tpProgram.Location = new System.Drawing.Point(4, 22);
            this.tpProgram.Name = "tpProgram";
            this.tpProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tpProgram.Size = new System.Drawing.Size(439, 421);
            this.tpProgram.TabIndex = 0;
            this.tpProgram.Text = "Program";
            this.tpProgram.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.gbSelectFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtProgrammingLog, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(433, 415);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // gbSelectFile
            // 
            this.gbSelectFile.Controls.Add(this.tlpFileGroupBox);
            this.gbSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSelectFile.Location = new System.Drawing.Point(3, 2);
            this.gbSelectFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbSelectFile.Name = "gbSelectFile";
            this.gbSelectFile.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbSelectFile.Size = new System.Drawing.Size(427, 120);
            this.gbSelectFile.TabIndex = 1;
            this.gbSelectFile.TabStop = false;
            this.gbSelectFile.Text = "Select File to Program";
            // 
            // tlpFileGroupBox
            // 
            this.tlpFileGroupBox.ColumnCount = 2;
            this.tlpFileGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFileGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFileGroupBox.Controls.Add(this.label2, 0, 0);
            this.tlpFileGroupBox.Controls.Add(this.label3, 0, 2);
            this.tlpFileGroupBox.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tlpFileGroupBox.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tlpFileGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFileGroupBox.Location = new System.Drawing.Point(3, 15);
            this.tlpFileGroupBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpFileGroupBox.Name = "tlpFileGroupBox";
            this.tlpFileGroupBox.RowCount = 4;
            this.tlpFileGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFileGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFileGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFileGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFileGroupBox.Size = new System.Drawing.Size(421, 103);
            this.tlpFileGroupBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Source File:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "CRC File (Optional):";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Controls.Add(this.picSourceFileStatus, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectSourceFile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSelectedFile, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(415, 25);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // picSourceFileStatus
            // 
            this.picSourceFileStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.picSourceFileStatus.Location = new System.Drawing.Point(353, 2);
            this.picSourceFileStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picSourceFileStatus.Name = "picSourceFileStatus";
            this.picSourceFileStatus.Size = new System.Drawing.Size(59, 21);
            this.picSourceFileStatus.TabIndex = 2;
            this.picSourceFileStatus.TabStop = false;
            // 
            // btnSelectSourceFile
            // 
            this.btnSelectSourceFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectSourceFile.Location = new System.Drawing.Point(288, 2);
            this.btnSelectSourceFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectSourceFile.Name = "btnSelectSourceFile";
            this.btnSelectSourceFile.Size = new System.Drawing.Size(59, 21);
            this.btnSelectSourceFile.TabIndex = 3;
            this.btnSelectSourceFile.Text = "Browse";
            this.btnSelectSourceFile.UseVisualStyleBackColor = true;
            this.btnSelectSourceFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txtSelectedFile
            // 
            this.txtSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectedFile.Location = new System.Drawing.Point(3, 2);
            this.txtSelectedFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSelectedFile.Name = "txtSelectedFile";
            this.txtSelectedFile.Size = new System.Drawing.Size(279, 20);
            this.txtSelectedFile.TabIndex = 0;
            this.txtSelectedFile.TextChanged += new System.EventHandler(this.txtSelectedFile_TextChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel3.Controls.Add(this.picCRCFileStatus, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSelectCRCFile, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtCRCFile, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 74);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(415, 26);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // picCRCFileStatus
            // 
            this.picCRCFileStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.picCRCFileStatus.Location = new System.Drawing.Point(353, 12);
            this.picCRCFileStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picCRCFileStatus.Name = "picCRCFileStatus";
            this.picCRCFileStatus.Size = new System.Drawing.Size(59, 21);
            this.picCRCFileStatus.TabIndex = 5;
            this.picCRCFileStatus.TabStop = false;
            this.picCRCFileStatus.Visible = false;
            // 
            // btnSelectCRCFile
            // 
            this.btnSelectCRCFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelectCRCFile.Location = new System.Drawing.Point(288, 2);
            this.btnSelectCRCFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectCRCFile.Name = "btnSelectCRCFile";
            this.btnSelectCRCFile.Size = new System.Drawing.Size(59, 22);
            this.btnSelectCRCFile.TabIndex = 9;
            this.btnSelectCRCFile.Text = "Browse";
            this.btnSelectCRCFile.UseVisualStyleBackColor = true;
            this.btnSelectCRCFile.Click += new System.EventHandler(this.btnSelectCRCFile_Click);
            // 
            // txtCRCFile
            // 
            this.txtCRCFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCRCFile.Location = new System.Drawing.Point(3, 3);
            this.txtCRCFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCRCFile.Name = "txtCRCFile";
            this.txtCRCFile.Size = new System.Drawing.Size(279, 20);
            this.txtCRCFile.TabIndex = 6;
            this.txtCRCFile.TextChanged += new System.EventHandler(this.txtCRCFile_TextChanged);
            // 
            // txtProgrammingLog
            // 
            this.txtProgrammingLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProgrammingLog.Location = new System.Drawing.Point(3, 126);
            this.txtProgrammingLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtProgrammingLog.Multiline = true;
            this.txtProgrammingLog.Name = "txtProgrammingLog";
            this.txtProgrammingLog.ReadOnly = true;
            this.txtProgrammingLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgrammingLog.Size = new System.Drawing.Size(427, 287);
            this.txtProgrammingLog.TabIndex = 4;
            // 
            // tpUpload
            // 
            this.tpUpload.Controls.Add(this.gbDownload);
            this.tpUpload.Location = new System.Drawing.Point(4, 22);
            this.tpUpload.Name = "tpUpload";
            this.tpUpload.Padding = new System.Windows.Forms.Padding(3);
            this.tpUpload.Size = new System.Drawing.Size(439, 421);
            this.tpUpload.TabIndex = 1;
            this.tpUpload.Text = "Charger Log Download";
            this.tpUpload.UseVisualStyleBackColor = true;
            // 
            // gbDownload
            // 
            this.gbDownload.Controls.Add(this.tlpGbUpload);
            this.gbDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDownload.Location = new System.Drawing.Point(3, 3);
            this.gbDownload.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.gbDownload.Name = "gbDownload";
            this.gbDownload.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDownload.Size = new System.Drawing.Size(433, 415);
            this.gbDownload.TabIndex = 0;
            this.gbDownload.TabStop = false;
            this.gbDownload.Text = "Charger Log Path";
            // 
            // tlpGbUpload
            // 
            this.tlpGbUpload.ColumnCount = 1;
            this.tlpGbUpload.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGbUpload.Controls.Add(this.txtReadChargerLog, 0, 1);
            this.tlpGbUpload.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tlpGbUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGbUpload.Location = new System.Drawing.Point(3, 15);
            this.tlpGbUpload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpGbUpload.Name = "tlpGbUpload";
            this.tlpGbUpload.RowCount = 2;
            this.tlpGbUpload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpGbUpload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGbUpload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGbUpload.Size = new System.Drawing.Size(427, 398);
            this.tlpGbUpload.TabIndex = 0;
            // 
            // txtReadChargerLog
            // 
            this.txtReadChargerLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReadChargerLog.Location = new System.Drawing.Point(3, 38);
            this.txtReadChargerLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtReadChargerLog.Multiline = true;
            this.txtReadChargerLog.Name = "txtReadChargerLog";
            this.txtReadChargerLog.ReadOnly = true;
            this.txtReadChargerLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReadChargerLog.Size = new System.Drawing.Size(421, 358);
            this.txtReadChargerLog.TabIndex = 6;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.btnSaveAs, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtSaveFile, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(421, 30);
            this.tableLayoutPanel5.TabIndex = 7;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveAs.Location = new System.Drawing.Point(330, 2);
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(88, 26);
            this.btnSaveAs.TabIndex = 3;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // txtSaveFile
            // 
            this.txtSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaveFile.Location = new System.Drawing.Point(3, 5);
            this.txtSaveFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSaveFile.Name = "txtSaveFile";
            this.txtSaveFile.Size = new System.Drawing.Size(321, 20);
            this.txtSaveFile.TabIndex = 0;
            this.txtSaveFile.TextChanged += new System.EventHandler(this.txtSaveFile_TextChanged);
            // 
            // tpSecAuth
            // 
            this.tpSecAuth.Controls.Add(this.tableLayoutPanel13);
            this.tpSecAuth.Location = new System.Drawing.Point(4, 22);
            this.tpSecAuth.Name = "tpSecAuth";
            this.tpSecAuth.Size = new System.Drawing.Size(439, 421);
            this.tpSecAuth.TabIndex = 3;
            this.tpSecAuth.Text = "Security and Auth.";
            this.tpSecAuth.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.ExtDevAuthGroup, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.SecGroup, 0, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 4;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(439, 421);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // ExtDevAuthGroup
            // 
            this.ExtDevAuthGroup.Controls.Add(this.tableLayoutPanel15);
            this.ExtDevAuthGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtDevAuthGroup.Location = new System.Drawing.Point(3, 213);
            this.ExtDevAuthGroup.Name = "ExtDevAuthGroup";
            this.ExtDevAuthGroup.Size = new System.Drawing.Size(433, 99);
            this.ExtDevAuthGroup.TabIndex = 2;
            this.ExtDevAuthGroup.TabStop = false;
            this.ExtDevAuthGroup.Text = "External Device Auth.";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel17, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.DefExtKeyRadioButton, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.NoExtDeviceAuthRadioButton, 1, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(427, 80);
            this.tableLayoutPanel15.TabIndex = 1;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.77778F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel17.Controls.Add(this.ExtDevAuthTextBox, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.ExtDevAuthKeyRadioButton, 0, 0);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(106, 52);
            this.tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(195, 28);
            this.tableLayoutPanel17.TabIndex = 4;
            // 
            // ExtDevAuthTextBox
            // 
            this.ExtDevAuthTextBox.Enabled = false;
            this.ExtDevAuthTextBox.Location = new System.Drawing.Point(24, 3);
            this.ExtDevAuthTextBox.Name = "ExtDevAuthTextBox";
            this.ExtDevAuthTextBox.Size = new System.Drawing.Size(130, 20);
            this.ExtDevAuthTextBox.TabIndex = 3;
            // 
            // ExtDevAuthKeyRadioButton
            // 
            this.ExtDevAuthKeyRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ExtDevAuthKeyRadioButton.AutoSize = true;
            this.ExtDevAuthKeyRadioButton.Location = new System.Drawing.Point(3, 3);
            this.ExtDevAuthKeyRadioButton.Name = "ExtDevAuthKeyRadioButton";
            this.ExtDevAuthKeyRadioButton.Size = new System.Drawing.Size(14, 22);
            this.ExtDevAuthKeyRadioButton.TabIndex = 2;
            this.ExtDevAuthKeyRadioButton.TabStop = true;
            this.ExtDevAuthKeyRadioButton.UseVisualStyleBackColor = true;
            this.ExtDevAuthKeyRadioButton.CheckedChanged += new System.EventHandler(this.ExtDevAuthKeyRadioButton_CheckedChanged);
            // 
            // DefExtKeyRadioButton
            // 
            this.DefExtKeyRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.DefExtKeyRadioButton.AutoSize = true;
            this.DefExtKeyRadioButton.Location = new System.Drawing.Point(109, 29);
            this.DefExtKeyRadioButton.Name = "DefExtKeyRadioButton";
            this.DefExtKeyRadioButton.Size = new System.Drawing.Size(127, 20);
            this.DefExtKeyRadioButton.TabIndex = 2;
            this.DefExtKeyRadioButton.Text = "Default Customer Key";
            this.DefExtKeyRadioButton.UseVisualStyleBackColor = true;
            this.DefExtKeyRadioButton.CheckedChanged += new System.EventHandler(this.DefExtKeyRadioButton_CheckedChanged);
            // 
            // NoExtDeviceAuthRadioButton
            // 
            this.NoExtDeviceAuthRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.NoExtDeviceAuthRadioButton.AutoSize = true;
            this.NoExtDeviceAuthRadioButton.Checked = true;
            this.NoExtDeviceAuthRadioButton.Location = new System.Drawing.Point(109, 3);
            this.NoExtDeviceAuthRadioButton.Name = "NoExtDeviceAuthRadioButton";
            this.NoExtDeviceAuthRadioButton.Size = new System.Drawing.Size(181, 20);
            this.NoExtDeviceAuthRadioButton.TabIndex = 5;
            this.NoExtDeviceAuthRadioButton.TabStop = true;
            this.NoExtDeviceAuthRadioButton.Text = "No External Device Authorization";
            this.NoExtDeviceAuthRadioButton.UseVisualStyleBackColor = true;
            this.NoExtDeviceAuthRadioButton.CheckedChanged += new System.EventHandler(this.NoExtDeviceAuthRadioButton_CheckedChanged);
            // 
            // SecGroup
            // 
            this.SecGroup.Controls.Add(this.tableLayoutPanel14);
            this.SecGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecGroup.Location = new System.Drawing.Point(3, 108);
            this.SecGroup.Name = "SecGroup";
            this.SecGroup.Size = new System.Drawing.Size(433, 99);
            this.SecGroup.TabIndex = 3;
            this.SecGroup.TabStop = false;
            this.SecGroup.Text = "Programming Security";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.93573F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.06427F));
            this.tableLayoutPanel14.Controls.Add(this.NoAuthRadioButton, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel16, 1, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 3;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(427, 80);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // NoAuthRadioButton
            // 
            this.NoAuthRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.NoAuthRadioButton.AutoSize = true;
            this.NoAuthRadioButton.Checked = true;
            this.NoAuthRadioButton.Location = new System.Drawing.Point(109, 3);
            this.NoAuthRadioButton.Name = "NoAuthRadioButton";
            this.NoAuthRadioButton.Size = new System.Drawing.Size(61, 20);
            this.NoAuthRadioButton.TabIndex = 1;
            this.NoAuthRadioButton.TabStop = true;
            this.NoAuthRadioButton.Text = "NoAuth";
            this.NoAuthRadioButton.UseVisualStyleBackColor = true;
            this.NoAuthRadioButton.CheckedChanged += new System.EventHandler(this.NoAuthRadioButton_CheckedChanged);
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.77778F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel16.Controls.Add(this.SecKeyTextBox, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.SecurityKeyRadioButton, 0, 0);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(106, 26);
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(198, 26);
            this.tableLayoutPanel16.TabIndex = 3;
            // 
            // SecKeyTextBox
            // 
            this.SecKeyTextBox.Enabled = false;
            this.SecKeyTextBox.Location = new System.Drawing.Point(24, 3);
            this.SecKeyTextBox.Name = "SecKeyTextBox";
            this.SecKeyTextBox.Size = new System.Drawing.Size(130, 20);
            this.SecKeyTextBox.TabIndex = 4;
            // 
            // SecurityKeyRadioButton
            // 
            this.SecurityKeyRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.SecurityKeyRadioButton.AutoSize = true;
            this.SecurityKeyRadioButton.Location = new System.Drawing.Point(3, 3);
            this.SecurityKeyRadioButton.Name = "SecurityKeyRadioButton";
            this.SecurityKeyRadioButton.Size = new System.Drawing.Size(14, 20);
            this.SecurityKeyRadioButton.TabIndex = 2;
            this.SecurityKeyRadioButton.TabStop = true;
            this.SecurityKeyRadioButton.UseVisualStyleBackColor = true;
            this.SecurityKeyRadioButton.CheckedChanged += new System.EventHandler(this.SecurityKeyRadioButton_CheckedChanged);
            // 
            // btnExecute
            // 
            this.btnExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExecute.Location = new System.Drawing.Point(3, 538);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(447, 52);
            this.btnExecute.TabIndex = 6;
            this.btnExecute.Text = "Program";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // progProgram
            // 
            this.progProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progProgram.Location = new System.Drawing.Point(3, 493);
            this.progProgram.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progProgram.Name = "progProgram";
            this.progProgram.Size = new System.Drawing.Size(447, 41);
            this.progProgram.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progProgram.TabIndex = 7;
            // 
            // connectionStatus
            // 
            this.connectionStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.connectionStatus.AutoSize = true;
            this.connectionStatus.Location = new System.Drawing.Point(3, 7);
            this.connectionStatus.Name = "connectionStatus";
            this.connectionStatus.Size = new System.Drawing.Size(74, 13);
            this.connectionStatus.TabIndex = 16;
            this.connectionStatus.Text = "#connection#";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.tlpTasks, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.connectionStatus, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(459, 618);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 618);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MainForm";
            this.Text = "TorvaNo CAN Reprogramming Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tlpTasks.ResumeLayout(false);
            this.tlpProgrammingStatus.ResumeLayout(false);
            this.tlpProgrammingStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgrammingStatus)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpConfig.ResumeLayout(false);
            this.gbReadFromCAN.ResumeLayout(false);
            this.tlpRead.ResumeLayout(false);
            this.tlpRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEDSFileStatus)).EndInit();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tlpSettings.ResumeLayout(false);
            this.tlpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeID)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDetectSettingsStatus)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeoutUpDown)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.chargerSummary.ResumeLayout(false);
            this.tpProgram.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gbSelectFile.ResumeLayout(false);
            this.tlpFileGroupBox.ResumeLayout(false);
            this.tlpFileGroupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSourceFileStatus)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCRCFileStatus)).EndInit();
            this.tpUpload.ResumeLayout(false);
            this.gbDownload.ResumeLayout(false);
            this.tlpGbUpload.ResumeLayout(false);
            this.tlpGbUpload.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tpSecAuth.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.ExtDevAuthGroup.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.SecGroup.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.TextBox txtProgrammingLog;
        private System.Windows.Forms.TableLayoutPanel tlpTasks;
        private System.Windows.Forms.TableLayoutPanel tlpProgrammingStatus;
        private System.Windows.Forms.Label lblProgrammingStatus;
        private System.Windows.Forms.PictureBox picProgrammingStatus;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpProgram;
        private System.Windows.Forms.GroupBox gbSelectFile;
        private System.Windows.Forms.TableLayoutPanel tlpFileGroupBox;
        private System.Windows.Forms.TabPage tpUpload;
        private System.Windows.Forms.GroupBox gbDownload;
        private System.Windows.Forms.TableLayoutPanel tlpGbUpload;
        private System.Windows.Forms.TextBox txtSaveFile;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.TabPage tpConfig;
        private System.Windows.Forms.GroupBox gbReadFromCAN;
        private System.Windows.Forms.TableLayoutPanel tlpRead;
        private System.Windows.Forms.Button btnSelectEDSFile;
        private System.Windows.Forms.PictureBox picEDSFileStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEDSFile;
        private System.Windows.Forms.Button btnExecute;
        private NewProgressBar progProgram;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.TableLayoutPanel tlpSettings;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPCANChannel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numNodeID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox programmerCOBIDTextField;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox chargerCOBIDTextField;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picSourceFileStatus;
        private System.Windows.Forms.Button btnSelectSourceFile;
        private System.Windows.Forms.TextBox txtSelectedFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.PictureBox picCRCFileStatus;
        private System.Windows.Forms.Button btnSelectCRCFile;
        private System.Windows.Forms.TextBox txtCRCFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtReadChargerLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button programmerCOBIDOverwriteBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button chargerCOBIDOverwriteBtn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnDetectSettings;
        private System.Windows.Forms.PictureBox picDetectSettingsStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.NumericUpDown timeoutUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage chargerSummary;
        private MyWebBrowserCtrl webBrowser1;
        private System.Windows.Forms.TabPage tpSecAuth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.GroupBox ExtDevAuthGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TextBox ExtDevAuthTextBox;
        private System.Windows.Forms.RadioButton ExtDevAuthKeyRadioButton;
        private System.Windows.Forms.RadioButton DefExtKeyRadioButton;
        private System.Windows.Forms.RadioButton NoExtDeviceAuthRadioButton;
        private System.Windows.Forms.GroupBox SecGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.RadioButton NoAuthRadioButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TextBox SecKeyTextBox;
        private System.Windows.Forms.RadioButton SecurityKeyRadioButton;
        private System.Windows.Forms.Label connectionStatus;
    }
}
