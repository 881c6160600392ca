using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace CAN_Reprogramming_Tool {
    public partial class MainForm : Form {

        /* Class variables */
        public class CANProgrammingException : Exception { public CANProgrammingException(string message) : base(message) {} } // An exception for communicating errors to mark failures
        /// <summary>
        /// One EDS sub-entry. defaultValue stays 0 when the EDS gives none.
        /// </summary>
        public struct PDO {
            public string parameterName;
            public int defaultValue;
        }
        private const int TC_IDX_PROGRAM = 2;
        private const int TC_IDX_DOWNLOAD = 3;
        private const int TC_IDX_CONFIG = 0;
        private const int TC_IDX_SUMMARY = 1;
        private const int TC_IDX_SECAUTH = 4;
        static string PCAN_EXE_FILENAME = "CO_PCAN_DEMO.exe";
        /// <summary>
        /// Paths are built from the program's own folder, so Support and the utility are found
        /// wherever it is launched from.
        /// </summary>
        static string SUPPORT_DIR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support");
        static string PCAN_DEMO_FILEPATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PCAN_EXE_FILENAME);
        static string METADATA_DATAFORMATS_FILEPATH = Path.Combine(SUPPORT_DIR, "DataFormats.xml");
        static string METADATA_DATAFIELDS_FILEPATH = Path.Combine(SUPPORT_DIR, "DataFields.xml");
        static string METADATA_DATARECORDS_FILEPATH = Path.Combine(SUPPORT_DIR, "DataRecords.xml");
        static string METADATA_FIELDVALUEMAP_FILEPATH = Path.Combine(SUPPORT_DIR, "FieldValueMap.xml");

        private TabPage cachedSecAuthPage;
        /// <summary>
        /// Filled by ReadEDSFile. Keyed by the four-character object name, then by sub-index.
        /// </summary>
        Dictionary<string, Dictionary<int, PDO>> objectIDToSubIdxPDO = new Dictionary<string, Dictionary<int, PDO>>();
        Dictionary<string, string> objectIDToDescription = new Dictionary<string, string>();
        private string logFileTpl = @"\\fileserver.example\Vault\Software\Releases\IC CAN Reprogramming\logs\log_#USER#_#DATE#.txt";
        private Bitmap bitmap_Good = Properties.Resources.FileStatus_Good;
        private Bitmap bitmap_Bad = Properties.Resources.FileStatus_Bad;
        private Bitmap bitmap_Warning = Properties.Resources.FileStatus_Warning;
        /// <summary>
        /// Maps 0..35 to the characters 0-9 then A-Z for the part number fields.
        /// </summary>
        private Dictionary<uint, string> deviceTypeEncoding = new Dictionary<uint, string>{
            {0, "0"}, {1, "1"}, {2, "2"}, {3, "3"}, {4, "4"},
            {5, "5"}, {6, "6"}, {7, "7"}, {8, "8"}, {9, "9"},
            {10, "A"}, {11, "B"}, {12, "C"}, {13, "D"}, {14, "E"},
            {15, "F"}, {16, "G"}, {17, "H"}, {18, "I"}, {19, "J"},
            {20, "K"}, {21, "L"}, {22, "M"}, {23, "N"}, {24, "O"},
            {25, "P"}, {26, "Q"}, {27, "R"}, {28, "S"}, {29, "T"},
            {30, "U"}, {31, "V"}, {32, "W"}, {33, "X"}, {34, "Y"}, {35, "Z"}
            };
        /* GUI */
        public MainForm() {
            InitializeComponent();

            // Apply program version to the form title
            System.Diagnostics.FileVersionInfo VersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(
              System.Reflection.Assembly.GetExecutingAssembly().Location);
            string version = VersionInfo.ProductMajorPart + "." + VersionInfo.ProductMinorPart + "." + VersionInfo.ProductBuildPart;
            this.Text += " v" + version;

            // Defaults are applied before the EDS box is filled, so the values its change handler
            // takes from a saved EDS file stand.
            chargerCOBIDTextField.Text = "600";
            chargerCOBIDTextField.ReadOnly = true;
            programmerCOBIDTextField.Text = "580";
            programmerCOBIDTextField.ReadOnly = true;

            // Set saved file paths from last session's config file
            txtEDSFile.Text = Settings.values["EDSFilePath"];

            // Import baud rates from last session's config file
            foreach (int br in Settings.values["BaudRates"].Split(',').Select(x => Convert.ToInt32(x)).ToArray()) {
                cmbBaudRate.Items.Add(br);
            }
            // Set baud rate, pcan channel, node ID, and timeout from last session's config file
            cmbBaudRate.Text = Settings.values["BaudRate"];
            // Channel choices are fixed at 1 and 2. The saved channel text is then applied on top.
            int[] channels = new int[] { 1, 2 };
            cmbPCANChannel.DataSource = channels;
            cmbPCANChannel.Text = Settings.values["PCANChannel"];
            numNodeID.Value = Convert.ToInt32(Settings.values["NodeID"]);
            timeoutUpDown.Value = Convert.ToInt32(Settings.values["Timeout"]);

            ToolTip.SetToolTip(btnDetectSettings, "Finds a connection using the eds files in '" + SUPPORT_DIR + "'.");

            string vcRedistMessage = "The Required Package VC++ 2015 Redistribution (x86) does not appear to be installed.\nPlease download and install it from Microsoft: https://www.microsoft.com/en-ca/download/details.aspx?id=48145";

            // The VC++ runtime check looks under the installer dependency keys for a display name
            // containing Visual, C++, Redistributable and (x86). The word after C++ must be a year
            // of 2015 or later.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Installer\Dependencies");

            // A missing key and a missing match each show the message once. The second check is
            // guarded by key != null so the message does not appear twice.
            if (key == null) {
                MessageBox.Show(vcRedistMessage);
            }

            bool vcRedistInstalled = false;
            if (key != null) {
                foreach (var subKeyName in key.GetSubKeyNames()) {
                    if (vcRedistInstalled == false) {
                        RegistryKey subKey = key.OpenSubKey(subKeyName);
                        if (subKey.GetValueNames().Contains("DisplayName")) {
                            string[] DisplayNameArr = subKey.GetValue("DisplayName").ToString().Split(' ');
                            if (DisplayNameArr.Contains("Visual") && DisplayNameArr.Contains("C++") && DisplayNameArr.Contains("Redistributable") && DisplayNameArr.Contains("(x86)")) {
                                string year = DisplayNameArr[Array.IndexOf(DisplayNameArr, "C++") + 1];
                                int vcRedistInstalledYear = 0;
                                // if not evaluate, the year will remain 0
                                if (Int32.TryParse(year, out vcRedistInstalledYear) && vcRedistInstalledYear >= 2015) {
                                    vcRedistInstalled = true;
                                }
                            }
                        }
                        subKey.Close();
                    }

                }
                key.Close();
            }

            if (vcRedistInstalled == false && key != null) {
                MessageBox.Show(vcRedistMessage);
            }

            // The page is removed unless -internal is given, but a CRC file containing promptSec
            // can add it back.
            cachedSecAuthPage = tpSecAuth;
            if (!Environment.GetCommandLineArgs().Contains("-internal")) {
                this.tcMain.TabPages.Remove(tpSecAuth); // Does not open the internal messages file settings tab unless the "internal" keyword is used
            }

            if (Environment.GetCommandLineArgs().Contains("-logPath")) {
                // -logPath replaces the log file template, which may contain #USER# and #DATE#. If
                // it is the last argument, indexing past the end throws at startup.
                logFileTpl = Environment.GetCommandLineArgs()[Environment.GetCommandLineArgs().ToList().IndexOf("-logPath") + 1];
            }

        }
        private void MainForm_Load(object sender, EventArgs e) {
            // Builds the connection status and button state for the first tab at load. This runs a
            // bus query before the form is shown.
            tcMain_SelectedIndexChanged(null, null);
        }

        #region GUI Event Handlers

        /// <summary>
        /// PROGRAM TABPAGE
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e) {
            OpenFileDialog fileSelect = new OpenFileDialog();
            fileSelect.Filter = "TorvaNo BIN Container Files (.bin)|*.bin|All Files (*.*)|*.*";

            if (fileSelect.ShowDialog() == DialogResult.OK) {
                txtSelectedFile.Text = fileSelect.FileName;
                txtSelectedFile.Select(txtSelectedFile.Text.Length, 0);
            }
        }
        private void txtSelectedFile_TextChanged(object sender, EventArgs e) {
            // Set a default CRC Path for the file if one exists in the folder named 'crc_s.txt'
            string defaultCRCPath = GetDefaultCRCPath(txtSelectedFile.Text);
            txtCRCFile.Text = defaultCRCPath;
            UpdateProgramFileStatusIcons();

            // RequireAuth is only run on files that passed verification, so it only sees
            // well-formed bins.
            if (picSourceFileStatus.Image == bitmap_Good && RequireAuth(txtSelectedFile.Text)) {
                MessageBox.Show(" The specified CAN Programming File requires one of the following conditions: " + Environment.NewLine +
                                "  1) the software in the specified Programming File supports Self Authentication during Program(i.e.Software v6.4.1 or higher)." + Environment.NewLine +
                                "  2) the software in the charger already supports External Device Authenication(i.e.Software v6.3.0 or higher)." + Environment.NewLine + Environment.NewLine +
                                "If condition(1) is NOT met, the external device authentication key may be required to successfully program the file", "External Device Authentication Notification", MessageBoxButtons.OK);
                if (tcMain.TabPages.Contains(tpSecAuth)) {
                    tcMain.SelectTab(tpSecAuth);
                }
            }
        }

        private void btnSelectCRCFile_Click(object sender, EventArgs e) {
            OpenFileDialog fileSelect = new OpenFileDialog();
            fileSelect.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";

            if (fileSelect.ShowDialog() == DialogResult.OK) {
                txtCRCFile.Text = fileSelect.FileName;
                txtCRCFile.Select(txtCRCFile.Text.Length, 0);
            }
        }
        private void txtCRCFile_TextChanged(object sender, EventArgs e) {
            UpdateProgramFileStatusIcons();
            // The marker must be a whole line exactly equal to promptSec.
            if (File.Exists(txtCRCFile.Text) && File.ReadAllLines(txtCRCFile.Text).Contains("promptSec")) {
                MessageBox.Show("Please enter charger security key for programming.  If none is provided, the programming session may be rejected.", "Security Key Required", MessageBoxButtons.OK);
                if (!tcMain.TabPages.Contains(tpSecAuth)) {
                    tcMain.TabPages.Add(tpSecAuth);
                }
                tcMain.SelectTab(tpSecAuth);
                // Outside internal mode, only the security group is shown. Without the marker, the
                // page is removed again.
                if (!Environment.GetCommandLineArgs().Contains("-internal")) {
                    if (!SecGroup.Visible) {
                        SecGroup.Visible = true;
                    }
                    ExtDevAuthGroup.Visible = false;
                }
                return;
            } else if (!Environment.GetCommandLineArgs().Contains("-internal")) {
                if (tcMain.TabPages.Contains(tpSecAuth)) {
                    tcMain.TabPages.Remove(tpSecAuth);
                }
            }
        }


        /// <summary>
        /// CONFIG TABPAGE
        /// </summary>
        private void btnSelectEDSFile_Click(object sender, EventArgs e) {
            OpenFileDialog fileSelect = new OpenFileDialog();
            fileSelect.Filter = "EDS Files (.eds)|*.eds|All Files (*.*)|*.*";

            if (fileSelect.ShowDialog() == DialogResult.OK) {
                txtEDSFile.Text = fileSelect.FileName;
                txtEDSFile.Select(txtEDSFile.Text.Length, 0);
            }
        }
        private void txtEDSFile_TextChanged(object sender, EventArgs e) {
            LoadAndUpdateEDSFileStatus();
        }


        /// <summary>
        /// GLOBAL
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e) {
            List<int> nodeIds = new List<int>();
            List<string> nodeIdCombined = new List<string>();
            int tabSelection = tcMain.SelectedIndex;
            switch (tabSelection) {
                case TC_IDX_PROGRAM:
                    // if there is no good file, move to program tab 
                    if (picSourceFileStatus.Image != bitmap_Good) {
                        txtSelectedFile.Focus();
                        return;
                    }

                    nodeIds.Add(Convert.ToInt32(numNodeID.Value));
                    // Queries the configured node for how many sub-nodes follow it. Each sub-node
                    // entry, at sub-index 1..n, holds a node ID to add to the list.
                    string[] networkData = GetValueFromCharger(16512, 0, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));
                    if (networkData[1] != "Failed") {
                        // The count comes from the two reply bytes, least significant first,
                        // parsed as hex.
                        for (int k = 1; k <= Convert.ToUInt16(networkData[1] + networkData[0], 16); k++) {
                            string[] subNodeData = GetValueFromCharger(16512, k, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));

                            nodeIds.Add(Convert.ToInt32(subNodeData[1] + subNodeData[0], 16));
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // Check how many nodes are active
                    foreach (var nodeId in nodeIds) {
                        // A node is counted only if the CRC read's joined text lacks this marker.
                        // The marker is what a failed read produces after joining, with FAILED in
                        // front of the utility prompt.
                        if (GetChargerCRC(Convert.ToInt32(cmbBaudRate.Text), nodeId).IndexOf("FAILEDCO_PCAN_DEMO>") < 0) {
                            // If the path contains NodeID_<n>\, each active node gets a copy of
                            // the path with its own ID in that folder name.
                            Regex rgx = new Regex(@"(.+)(NodeID_)([0-9]+)(\\.+)");
                            Match match = rgx.Match(txtSelectedFile.Text);
                            if (match.Success) {
                                nodeIdCombined.Add(nodeId + "," + match.Groups[1] + match.Groups[2] + nodeId + match.Groups[4]);
                            } else {
                                nodeIdCombined.Add(nodeId + "," + txtSelectedFile.Text);
                            }
                        }
                    }
                    Cursor.Current = Cursors.Default;

                    // If there is only one node, sequentially program
                    // Otherwise, there are multiple nodees
                    if (nodeIdCombined.Count == 1) {
                        // Sequentially program the single node
                        ProgramFile();
                    } else if (nodeIdCombined.Count > 1) {
                        // Use parallel programming
                        ParallelProgForm parProg = new ParallelProgForm(this, nodeIdCombined);
                        parProg.ShowDialog();
                    }

                    break;

                case TC_IDX_DOWNLOAD:
                    nodeIds.Add(Convert.ToInt32(numNodeID.Value));
                    string[] downloadNetworkData = GetValueFromCharger(16512, 0, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));
                    if (downloadNetworkData[1] != "Failed") {
                        for (int k = 1; k <= Convert.ToUInt16(downloadNetworkData[1] + downloadNetworkData[0], 16); k++) {
                            string[] subNodeData = GetValueFromCharger(16512, k, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));

                            nodeIds.Add(Convert.ToInt32(subNodeData[1] + subNodeData[0], 16));
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // Check how many nodes are active
                    foreach (var nodeId in nodeIds) {
                        // If there is only one node there is no need to specify the node in the filename
                        // If there are multiple nodes, specify the nodeId in the filename
                        if (nodeIds.Count == 1) {
                            // The single-node entry holds the program file path, but the
                            // single-node download below reads txtSaveFile directly and ignores
                            // it.
                            nodeIdCombined.Add(nodeId + "," + txtSelectedFile.Text);
                        } else {
                            // With several nodes, each log file gets _<nodeId> before its
                            // extension. Example: log.bin becomes log_12.bin. The name must
                            // contain a dot.
                            nodeIdCombined.Add(nodeId + "," + txtSaveFile.Text.Substring(0, txtSaveFile.Text.LastIndexOf('.')) + "_" + nodeId + "." + txtSaveFile.Text.Substring(txtSaveFile.Text.LastIndexOf('.') + 1));
                        }
                    }
                    Cursor.Current = Cursors.Default;

                    // If there is only one node, download sequentially
                    // Otherwise, there are multiple nodees
                    if (nodeIdCombined.Count == 1) {
                        DownloadLogsFromCharger();
                    } else if (nodeIdCombined.Count > 1) {
                        ParallelChgLogForm parDownload = new ParallelChgLogForm(this, nodeIdCombined);
                        parDownload.ShowDialog();
                    }

                    break;
                case TC_IDX_SECAUTH:
                    tcMain.SelectTab(TC_IDX_PROGRAM);
                    break;
            }

        }
        private void RefreshConnectionStatusText() {
            List<int> nodeIds = new List<int>();

            int numNodes = 0;

            nodeIds.Add(Convert.ToInt32(numNodeID.Value));
            string[] networkData = GetValueFromCharger(16512, 0, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));
            if (networkData[1] != "Failed") {
                for (int k = 1; k <= Convert.ToUInt16(networkData[1] + networkData[0], 16); k++) {
                    string[] subNodeData = GetValueFromCharger(16512, k, 4, 1, Convert.ToInt32(cmbBaudRate.Text), Convert.ToInt32(numNodeID.Value), Convert.ToInt32(Settings.values["PCANChannel"]));

                    nodeIds.Add(Convert.ToInt32(subNodeData[1] + subNodeData[0], 16));
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            // Check how many nodes are active
            foreach (var nodeId in nodeIds) {
                if (GetChargerCRC(Convert.ToInt32(cmbBaudRate.Text), nodeId).IndexOf("FAILEDCO_PCAN_DEMO>") < 0) {
                    numNodes++;
                }
            }
            Cursor.Current = Cursors.Default;


            // Exactly one node counts as a single charger, and two or more are reported as
            // stackable.
            switch (numNodes) {
                case 0:
                    connectionStatus.Text = "No charger detected";
                    connectionStatus.ForeColor = Color.Red;
                    break;
                case 1:
                    connectionStatus.Text = "Connected to charger(s)";
                    connectionStatus.ForeColor = Color.Green;
                    break;
                default:
                    connectionStatus.Text = "Conencted to stackable charger";
                    connectionStatus.ForeColor = Color.Green;
                    break;

            }
        }


        private void btnSaveAs_Click(object sender, EventArgs e) {
            SaveFileDialog fileSelect = new SaveFileDialog();
            fileSelect.Filter = "Charger Log Binary File (*.bin)|*.bin";

            if (fileSelect.ShowDialog() == DialogResult.OK) {
                txtSaveFile.Text = fileSelect.FileName;
                txtSaveFile.Select(txtSaveFile.Text.Length, 0);
            }
        }


        private void tcMain_SelectedIndexChanged(object sender, EventArgs e) {
            // Every tab change queries the bus, including the summary tab, so switching tabs
            // blocks the UI while the utility runs.
            RefreshConnectionStatusText();
            switch (tcMain.SelectedIndex) {
                case TC_IDX_PROGRAM:
                case TC_IDX_SECAUTH:
                    btnExecute.Text = "Program";
                    btnExecute.Enabled = true;
                    progProgram.Visible = true;
                    tlpProgrammingStatus.Visible = true;
                    btnExecute.Visible = true;
                    break;
                case TC_IDX_DOWNLOAD:
                    btnExecute.Text = "Download Charger Log";
                    progProgram.Visible = false;
                    tlpProgrammingStatus.Visible = true;
                    btnExecute.Visible = true;
                    // Re-runs the save-path check so the button is enabled only when the folder
                    // exists.
                    txtSaveFile_TextChanged(null, null);
                    break;
                case TC_IDX_CONFIG:
                    progProgram.Visible = false;
                    btnExecute.Enabled = true;
                    tlpProgrammingStatus.Visible = false;
                    btnExecute.Visible = false;
                    break;
                case TC_IDX_SUMMARY:
                    progProgram.Visible = false;
                    btnExecute.Enabled = false;
                    tlpProgrammingStatus.Visible = false;
                    btnExecute.Visible = false;
                    LoadHtmlSummaryPage();
                    break;
            }
        }


        private void rbDownloadLogs_CheckedChanged(object sender, EventArgs e) {
            if (Path.GetExtension(txtSaveFile.Text).ToLower() != ".bin") {
                txtSaveFile.Text = Path.ChangeExtension(txtSaveFile.Text, ".bin");
            }
        }
        private void rbDownloadLifelog_CheckedChanged(object sender, EventArgs e) {
            if (Path.GetExtension(txtSaveFile.Text).ToLower() != ".bin") {
                txtSaveFile.Text = Path.ChangeExtension(txtSaveFile.Text, ".bin");
            }
        }
        private void rbDownloadCSV_CheckedChanged(object sender, EventArgs e) {
            if (Path.GetExtension(txtSaveFile.Text).ToLower() != ".csv") {
                txtSaveFile.Text = Path.ChangeExtension(txtSaveFile.Text, ".csv");
            }
        }


        /// <summary>
        /// Catches program close event and stores/saves config info
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            Settings.WriteToConfigFile();
        }


        /// <summary>
        /// Clears Detect Setting status message whenever CAN Baud Rate is changed
        /// </summary>
        private void cmbBaudRate_TextChanged(object sender, EventArgs e) {
            picDetectSettingsStatus.Image = null;
            // Editing the control writes straight into the settings. Background work reads
            // Settings.values, not the controls.
            Settings.values["BaudRate"] = cmbBaudRate.Text; // Setting value should only be set manually; if undone, settings value could be changed after it closes
        }


        /// <summary>
        /// Clears Detect Setting status message whenever PCAN Channel is changed
        /// </summary>
        private void cmbPCANChannel_TextChanged(object sender, EventArgs e) {
            picDetectSettingsStatus.Image = null;
            Settings.values["PCANChannel"] = cmbPCANChannel.Text; // Setting value should only be set manually; if undone, settings value could be changed after it closes
        }


        /// <summary>
        /// Clears Detect Setting status message whenever CAN Node ID is changed
        /// </summary>
        private void numNodeID_ValueChanged(object sender, EventArgs e) {
            picDetectSettingsStatus.Image = null;
            Settings.values["NodeID"] = numNodeID.Value.ToString(); // Setting value should only be set manually; if undone, settings value could be changed after it closes
        }


        #endregion

        #region File Programming GUI (Display) Methods

        /// <summary>
        /// Update software/CRC file status icons by verifying that the software/CRC files are valid
        /// </summary>
        private void UpdateProgramFileStatusIcons() {
            if (txtSelectedFile.Text != "") {
                // Verifies that the file to be programmed meets the decided upon standards
                string errorMsg;
                bool sourceFileVerified = VerifySoftwareFile(txtSelectedFile.Text, out errorMsg);
                ToolTip.SetToolTip(picSourceFileStatus, sourceFileVerified ? "File is verified and ready to be written." : errorMsg);

                // File is red if it doesn't exist, green if it exists and is verified, orange otherwise
                bool fileExists = File.Exists(txtSelectedFile.Text);
                // Red means missing, orange means present but failing the CRC or hardware check,
                // and green means ready. Verification queries the charger, so every path edit can
                // run the utility.
                picSourceFileStatus.Image = !fileExists ? bitmap_Bad : (sourceFileVerified ? bitmap_Good : bitmap_Warning);

                // Verifies that CRC file is present and selected
                bool hasCRCFilepath = txtCRCFile.Text != "";
                bool verifiedCRCFile = VerifyCRCFile(txtCRCFile.Text);
                ToolTip.SetToolTip(picCRCFileStatus, !hasCRCFilepath
                                                    ? "A CRC file is not specified. No CRC check will be performed after programming."
                                                    : (verifiedCRCFile
                                                        ? "This file will be used to perform a CRC check after programming."
                                                        : "This must be a .txt file containing CRC information for the file to be programmed. \nNo check will be performed."));

                // Warning if not selected, otherwise red if it doesn't verify, green if it does
                picCRCFileStatus.Image = !hasCRCFilepath ? bitmap_Warning : (verifiedCRCFile ? bitmap_Good : bitmap_Bad);

            } else {
                ToolTip.SetToolTip(picSourceFileStatus, "");
                picSourceFileStatus.Image = null;
                ToolTip.SetToolTip(picCRCFileStatus, "");
                picCRCFileStatus.Image = null;
            }
        }
        private void LoadAndUpdateEDSFileStatus() {
            if (txtEDSFile.Text != "") {
                // Verifies that EDS file is present and readable
                bool sourceFileSelected = File.Exists(txtEDSFile.Text);
                bool syntaxStatus = ReadEDSFile(txtEDSFile.Text);
                ToolTip.SetToolTip(picEDSFileStatus, !sourceFileSelected
                                                    ? "No file was specified or it is not a .eds file.\nCharger COBID and Programmer COBID are set to their default values."
                                                    : (syntaxStatus
                                                        ? "EDS file has been loaded."
                                                        : "This file could not be read. \nPlease ensure that this is a valid EDS file.\nCharger COBID and Programmer COBID are set to their default values."));

                // Red if the file does not exist, green if it was read, warning otherwise
                picEDSFileStatus.Image = !sourceFileSelected ? bitmap_Bad : (syntaxStatus ? bitmap_Good : bitmap_Warning);

                // The EDS path is saved only when the file was read. ReadEDSFile returns false
                // only when reading the file fails.
                if (syntaxStatus == true) {
                    Settings.values["EDSFilePath"] = txtEDSFile.Text;
                    if (objectIDToSubIdxPDO.ContainsKey("1200")) {
                        // If 0x1200s2 exists in the EDS file
                        if (objectIDToSubIdxPDO["1200"].ContainsKey(2)) {
                            // The EDS default values overwrite the displayed COB-IDs as uppercase
                            // hex with no 0x prefix, matching the fixed 0x label beside each box.
                            chargerCOBIDTextField.Text = objectIDToSubIdxPDO["1200"][2].defaultValue.ToString("X");
                            chargerCOBIDTextField.ReadOnly = true;
                        }

                        // If 0x1200s1 exists in the EDS file
                        if (objectIDToSubIdxPDO["1200"].ContainsKey(1)) {
                            programmerCOBIDTextField.Text = objectIDToSubIdxPDO["1200"][1].defaultValue.ToString("X");
                            programmerCOBIDTextField.ReadOnly = true;
                        }
                    }
                } else {
                    // Defaults
                    chargerCOBIDTextField.Text = "600";
                    chargerCOBIDTextField.ReadOnly = false;
                    programmerCOBIDTextField.Text = "580";
                    programmerCOBIDTextField.ReadOnly = false;
                }
            }
        }

        // Thread-safe "enabled" methods
        private delegate void SetControlEnabledCallback(Control control, bool bEnabled);
        private void SetControlEnabled(Control control, bool bEnabled) {
            if (this.InvokeRequired) {
                SetControlEnabledCallback d = new SetControlEnabledCallback(SetControlEnabled);
                this.BeginInvoke(d, new object[] { control, bEnabled });
            } else {
                control.Enabled = bEnabled;
            }
        }
        private delegate void AddTextToProgrammingLogCallback(string line);
        private void AddTextToProgrammingLog(string line) {
            if (this.InvokeRequired) {
                AddTextToProgrammingLogCallback d = new AddTextToProgrammingLogCallback(AddTextToProgrammingLog);
                this.BeginInvoke(d, new object[] { line });
            } else {
                if (!line.EndsWith(Environment.NewLine)) {
                    line += Environment.NewLine;
                }
                txtProgrammingLog.AppendText(line);
                // Write to log file
                try {
                    DateTime now = DateTime.Now;
                    string windowsUser = WindowsIdentity.GetCurrent().Name;
                    // Strips a DOMAIN\ prefix so the file name uses the bare user name.
                    if (windowsUser.IndexOf(@"\") >= 0) {
                        windowsUser = windowsUser.Substring(windowsUser.IndexOf(@"\") + 1);
                    }
                    string logFile = logFileTpl.Replace("#USER#", windowsUser);
                    logFile = logFile.Replace("#DATE#", now.ToString("yyyyMMdd"));
                    // One log file per user per day. A failure to write it is ignored, so the
                    // on-screen log still works off the share.
                    if (!File.Exists(logFile)) {
                        // Create a file to write to. 
                        File.CreateText(logFile).Close();
                    }
                    // This text is always added, making the file longer over time 
                    // if it is not deleted. 
                    using (StreamWriter sw = File.AppendText(logFile)) {
                        // Normalises line endings and collapses doubled newlines so each entry
                        // takes one line in the file.
                        string logText = line.Replace("\r\n", "\n").Replace("\n\n", "\n");
                        if (logText.EndsWith("\n")) sw.Write(logText);
                        else sw.WriteLine(logText);
                    }
                } catch (IOException) {
                } catch (UnauthorizedAccessException) {
                }
            }
        }
        private delegate void AddTextToChargerReadLogCallback(string line);
        private void AddTextToChargerReadLog(string line) {
            if (this.InvokeRequired) {
                AddTextToChargerReadLogCallback d = new AddTextToChargerReadLogCallback(AddTextToChargerReadLog);
                this.BeginInvoke(d, new object[] { line });
            } else {
                // Solves no newline character prefixing result value line
                int idxOfPrompt = line.IndexOf("CO_PCAN_DEMO>");
                if (idxOfPrompt != -1) {
                    line = line.Insert(idxOfPrompt, Environment.NewLine);
                }

                txtReadChargerLog.AppendText(line);
            }
        }
        private delegate void AddTaskProgressCallback(decimal progress, bool bProgramming);
        /// <summary>
        /// Sets the state of the progress bar in terms of how complete it is
        /// </summary>
        /// <param name="progress">Number that specifies how complete the set of tasks are [valid range: (0, 100)]</param>
        private void AddTaskProgress(decimal progress, bool bProgramming) {
            // Have to trigger corresponding update of UI elements through the main program thread
            if (this.InvokeRequired) {
                AddTaskProgressCallback d = new AddTaskProgressCallback(AddTaskProgress);
                this.BeginInvoke(d, new object[] { progress, bProgramming });
            } else {
                // AddValue adds to the bar's current value, and the status is then refreshed from
                // the bar's RealValue.
                progProgram.AddValue(progress);
                UpdateTaskStatus(progProgram.RealValue, bProgramming);
            }
        }
        private delegate void UpdateTaskStatusCallback(decimal progress, bool bProgramming);
        private void UpdateTaskStatus(decimal progress, bool bProgramming) {
            // Have to trigger corresponding update of UI elements through the main program thread
            if (this.InvokeRequired) {
                UpdateTaskStatusCallback d = new UpdateTaskStatusCallback(UpdateTaskStatus);
                this.BeginInvoke(d, new object[] { progress, bProgramming });
            } else {
                progProgram.SetValue(progress);
                // Update text status
                lblProgrammingStatus.Text = (progress != 100) ? (bProgramming ? "Programming" : "Download") + " in progress..." : (bProgramming ? "Programming" : "Download") + " completed!";
                // if we're done, indicate that
                picProgrammingStatus.Image = (progress != 100) ? null : Properties.Resources.FileStatus_Good;
            }
        }
        private delegate void DisplayProgressErrorCallback(string message);
        private void DisplayProgressError(string message) {
            // Have to trigger corresponding update of UI elements through the main program thread
            if (this.InvokeRequired) {
                DisplayProgressErrorCallback d = new DisplayProgressErrorCallback(DisplayProgressError);
                this.BeginInvoke(d, new object[] { message });
            } else {
                // Make sure we stop the timed progress
                progProgram.HaltTimedProgress();

                lblProgrammingStatus.Text = message;
                picProgrammingStatus.Image = Properties.Resources.FileStatus_Bad;
            }
        }
        private void ResetDisplayedProcess() {
            txtProgrammingLog.Clear();
            UpdateTaskStatus(0, true);
        }
        private string GetTextLogHeader(string header) { return Environment.NewLine + Environment.NewLine + " [ - - - - " + header + " - - - - ] " + Environment.NewLine + Environment.NewLine; }
        #endregion



        /**
        * <summary>Programming Operation #2: Starts the parallel CAN file programming process. </summary>
        * <param name="nodeIdToFilePath">Dictionary that maps nodeId to the file and CRC file paths </param>
        */
        public void ParallelProgramFile(Dictionary<int, Tuple<string, string>> nodeIdToFilePath) {
            ResetDisplayedProcess();

            BackgroundWorker bw = GetBackgroundWorker("ProgramParallel", null, null, nodeIdToFilePath);
            SetControlEnabled(btnExecute, false); // While bw is working, the user can't request another bw task
            bw.RunWorkerAsync();
        }
        public void ProgramFile() {
            ResetDisplayedProcess();

            // Create dictionary for single node to be used in ProgramFile(Dictionary<>)
            Dictionary<int, Tuple<string, string>> nodeIdToFilepath = new Dictionary<int, Tuple<string, string>>();
            // The CRC path is passed only when its icon is green. Otherwise it is empty, and the
            // CRC check after programming is skipped.
            nodeIdToFilepath.Add(Convert.ToInt32(Settings.values["NodeID"]), new Tuple<string, string>(txtSelectedFile.Text, picCRCFileStatus.Image == bitmap_Good ? txtCRCFile.Text : ""));
            ProgramFile(nodeIdToFilepath);

        }

        public void ProgramFile(Dictionary<int, Tuple<string, string>> nodeIdToFilePath) {
            ResetDisplayedProcess();

            BackgroundWorker bw = GetBackgroundWorker("Program", null, null, nodeIdToFilePath);
            SetControlEnabled(btnExecute, false); // While bw is working, the user can't request another bw task
            bw.RunWorkerAsync();
        }
        public void DownloadLogsFromCharger() {
            if (txtSaveFile.Text == "") {
                txtSaveFile.Focus();
                return;
            }
            BackgroundWorker bw = GetBackgroundWorker("Download_Logs", txtSaveFile.Text);
            SetControlEnabled(btnExecute, false); // While bw is working, the user can't request another bw task
            bw.RunWorkerAsync();
        }

        public void DownloadLogsFromCharger(Dictionary<int, Tuple<string, string>> nodeIdToFilePath) {
            if (txtSaveFile.Text == "") {
                txtSaveFile.Focus();
                return;
            }
            BackgroundWorker bw = GetBackgroundWorker("ParallelDownload_Logs", null, null, nodeIdToFilePath);
            SetControlEnabled(btnExecute, false); // While bw is working, the user can't request another bw task
            bw.RunWorkerAsync();
        }
        private void DownloadCSVFromCharger() {
            if (txtSaveFile.Text == "") {
                txtSaveFile.Focus();
                return;
            }
            BackgroundWorker bw = GetBackgroundWorker("Download_CSV", txtSaveFile.Text);
            SetControlEnabled(btnExecute, false); // While bw is working, the user can't request another bw task
            bw.RunWorkerAsync();
        }

        /**
         * <summary>Checks specified file to see if it is acceptable to be programmed to the charger.</summary>
         * <param name="strFileLocation">Filepath for the file to be uploaded.</param>
         * <param name="out errorMsg">Output string that specifies any errors from by the file cannot be uploaded.</param>
         * <returns>True if the file is acceptable to be uploaded. </returns>
         */
        private bool VerifySoftwareFile(string strFileLocation, out string errorMsg) {
            if (File.Exists(strFileLocation) && strFileLocation.EndsWith(".bin")) {
                if (!CRCCheckSoftwareFile(strFileLocation)) { errorMsg = "This file did not pass the CRC check. \nPlease ensure that this is a valid package file."; return false; }
                if (!HWCompatibilityCheckSoftwareFile(strFileLocation, out errorMsg)) { return false; }
                errorMsg = ""; return true;
            } else {
                errorMsg = "No file was specified or it is not a .bin file."; return false;
            }
        }
        /**
         * <summary>Checks specified file to see if it the overall CRC value is correct.</summary>
         * <param name="binFilepath">Filepath for the file to be uploaded.</param>
         * <returns>True if the file passes the overall CRC-16 check. </returns>
         * <seealso cref="CRC.CalcCRC.crc16_ccitt_table(byte[], long)">
         */
        private bool CRCCheckSoftwareFile(string binFilepath) {
            // Reads only the first record of the bin. Its first byte is the record length, and
            // that length counts the length byte itself, so recordSize - 1 bytes follow it.
            using (FileStream fs = new FileStream(binFilepath, FileMode.Open, FileAccess.Read)) {
                int recordSize = fs.ReadByte();
                // A zero length, or -1 for an empty file, would make the buffer below negative in
                // size, so the file is rejected outright.
                if (recordSize <= 0x00) { return false; }
                byte[] bytes = new byte[recordSize - 1];
                fs.Read(bytes, 0, recordSize - 1);
                fs.Close();

                try {
                    // Verify that the IC has indicated that the bin contains updated data
                    short dependent = BitConverter.ToInt16(bytes, 3);
                    short txType = 0x4;
                    if (dependent == txType) {
                        // Verify that the file is not corrupted
                        byte[] crcBytes = new byte[recordSize];
                        crcBytes[0] = (byte)recordSize;
                        // Copies recordSize - 3 body bytes, placing them at index 1 through
                        // recordSize - 3. Example: with recordSize 40, body bytes 0..36 land at
                        // crcBytes[1..37], and crcBytes[38] and [39] take the fillers.
                        System.Buffer.BlockCopy(bytes, 0, crcBytes, 1, recordSize - 3);
                        crcBytes[recordSize - 2] = 0xFF; // override TXID for CRC calc
                        crcBytes[recordSize - 1] = 0xFF; // override dependent for CRC calc
                        // The stored CRC is the last two body bytes, read little-endian.
                        ushort expectedCrc = BitConverter.ToUInt16(bytes, bytes.Length - 2);
                        ushort actualCrc = CRC.CalcCRC.crc16_ccitt_table(crcBytes, recordSize);
                        return expectedCrc == actualCrc;
                    }
                } catch (Exception) {
                    // do nothing; just fall through to return false
                }
            }
            return false;
        }
        private bool HWCompatibilityCheckSoftwareFile(string binFilepath, out string errorMsg) {
            int binHwVariant, binMaxMajorHwVersion, binMinMinorHwVersion, binMinMajorHwVersion, chgHwVariant, chgMajorHwVersion, chgMinorHwVersion;

            // Retrieve hardware information from bin file
            using (FileStream fs = new FileStream(binFilepath, FileMode.Open, FileAccess.Read))
            using (BinaryReader binReader = new BinaryReader(fs)) {
                try {
                    // Hardware fields are read at fixed offsets past the first record, measured
                    // from the start of the file. The variant is at recordSize + 6 and a four-byte
                    // version block is at recordSize + 32.
                    int recordSize = fs.ReadByte();
                    byte[] byte_hardwareVariant = new byte[1];
                    byte[] byte_minHardwareVersion = new byte[4];
                    binReader.BaseStream.Seek(recordSize + 6, SeekOrigin.Begin); binReader.Read(byte_hardwareVariant, 0, 1);
                    binHwVariant = byte_hardwareVariant[0];
                    binReader.BaseStream.Seek(recordSize + 32, SeekOrigin.Begin); binReader.Read(byte_minHardwareVersion, 0, 4);
                    // Within the four-byte block, byte 0 is compared as the highest allowed major
                    // version, byte 2 as the lowest minor version and byte 3 as the lowest major
                    // version. Byte 1 is not used.
                    binMaxMajorHwVersion = byte_minHardwareVersion[0];
                    binMinMinorHwVersion = byte_minHardwareVersion[2];
                    binMinMajorHwVersion = byte_minHardwareVersion[3];
                } catch (Exception e) {
                    Console.WriteLine(e.StackTrace);
                    errorMsg = "Error retrieving hardware information from bin file"; return false;
                }
            }

            // Retrieve hardware information from the charger
            try {
                string hexData = "";
                string hexRegex = "([0-9a-f]{2} )+";
                // The charger side is read through the external utility in mode 4, using the saved
                // baud rate, timeout and node ID rather than the live controls.
                string args = "-mode 4 -br " + Convert.ToInt32(Settings.values["BaudRate"]) + " -tout " + Convert.ToInt32(Settings.values["Timeout"]) + " -nodeId " + Convert.ToInt32(Settings.values["NodeID"]) + " -dsId 3";
                Process process = GetPCANExeProcess(args);
                // Only the last output line that looks like space-separated two-digit lowercase
                // hex is kept. Earlier matching lines are overwritten.
                process.OutputDataReceived += (o, e) => { if (e.Data != null && Regex.IsMatch(e.Data, hexRegex)) { hexData = e.Data; } };
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
                if (hexData != "") {
                    string[] hex = hexData.Split(' ');
                    // In the charger reply, token 0 is the variant, token 2 the major version and
                    // token 3 the minor version. Fewer than four tokens, or a non-hex token,
                    // throws and reports a charger read error.
                    chgHwVariant = Convert.ToInt32(hex[0], 16);
                    chgMajorHwVersion = Convert.ToInt32(hex[2], 16); //major version
                    chgMinorHwVersion = Convert.ToInt32(hex[3], 16); // minor version
                    Console.WriteLine(chgMajorHwVersion + "." + chgMinorHwVersion);
                } else {
                    // No hex line at all counts as a failed read, so the catch below produces the
                    // charger error message.
                    throw new Exception();
                }
            } catch (Exception) {
                errorMsg = "Error retrieving hardware information from charger"; return false;
            }

            if (chgHwVariant != binHwVariant) {
                errorMsg = "Bin hardware variant does not match charger hardware variant."; return false;
            } else if (chgMajorHwVersion > binMaxMajorHwVersion) {
                errorMsg = "Bin file does not support charger hardware version. \nBin file supports maximum hardware version up to: " + binMaxMajorHwVersion + "\nCharger hardware version: " + chgMajorHwVersion + "."; return false;
            } else if (chgMajorHwVersion < binMinMajorHwVersion || binMinMajorHwVersion == chgMajorHwVersion && chgMinorHwVersion < binMinMinorHwVersion) {
                errorMsg = "Bin file does not support charger hardware version. \nBin file supports minimum hardware version of: " + binMinMajorHwVersion + "." + binMinMinorHwVersion + "\nCharger hardware version: " + chgMajorHwVersion + "." + chgMinorHwVersion; return false;
            } else {
                errorMsg = ""; return true;
            }
        }
        private bool RequireAuth(string binFilepath) {
            // Without the AuthReqParams setting, no file ever requires authorisation and the file
            // is not opened.
            if (!Settings.values.ContainsKey("AuthReqParams")) {
                return false;
            }

            using (FileStream fs = new FileStream(binFilepath, FileMode.Open, FileAccess.Read)) {
                // Here record lengths are two bytes, little-endian, and include those two bytes.
                // The body that follows is therefore length - 2 bytes long.
                byte[] binContents = new byte[fs.ReadByte() + (fs.ReadByte() << 8) - 2];
                fs.Read(binContents, 0, binContents.Length);

                try {

                    // Get past data record 
                    bool dataRecordFound = false;
                    // Walks the records until one whose two-byte type at body offsets 2..3 equals
                    // 2. Type 4 records are skipped by reading the next header. Other types also
                    // skip the packed payload whose size is stored little-endian at body offsets
                    // 26..29.
                    while (!dataRecordFound) {
                        UInt16 dependent = (UInt16)((binContents[3] << 8) + (binContents[2]));
                        if (dependent == 4) {
                            binContents = new byte[fs.ReadByte() + (fs.ReadByte() << 8) - 2];
                            fs.Read(binContents, 0, binContents.Length);
                        } else if (dependent != 2) {
                            int packedSize = (binContents[29] << 24) + (binContents[28] << 16) + (binContents[27] << 8) + (binContents[26]);
                            fs.Position += packedSize;
                            // If a skip runs to or past the end of the file, no data record
                            // exists, and the answer is false.
                            if (fs.Length <= fs.Position) {
                                fs.Close();
                                return false;
                            }
                            binContents = new byte[fs.ReadByte() + (fs.ReadByte() << 8) - 2];
                            fs.Read(binContents, 0, binContents.Length);
                        } else {
                            dataRecordFound = true;
                        }
                    }

                    // Get contents of data tag
                    byte[] dataTag = new byte[fs.Length - fs.Position];
                    fs.Read(dataTag, 0, dataTag.Length);
                    fs.Close();

                    // Parse the COBS data tags
                    int idxOfCOBS = 0;
                    while (idxOfCOBS < dataTag.Length) {
                        int lengthOfCOBS = 0;
                        // Scans forward to the zero that ends this frame. A frame without an end
                        // zero runs off the array, throws, and is treated as not requiring auth.
                        while (dataTag[idxOfCOBS + lengthOfCOBS] != 0x00) {
                            lengthOfCOBS++;
                        }
                        int idxOfCobsContents = 0;
                        byte[] tag = new byte[lengthOfCOBS];
                        // Only enough of the frame is decoded to rebuild its first four bytes.
                        // Each COBS code byte gives the run length plus one, and a zero is
                        // restored after each run.
                        while (idxOfCobsContents < 4) {
                            int lengthOfTag = dataTag[idxOfCOBS + idxOfCobsContents] - 1;
                            for (int j = 0; j < lengthOfTag; j++) {
                                tag[idxOfCobsContents + j] = dataTag[idxOfCOBS + idxOfCobsContents + 1 + j];
                            }
                            idxOfCobsContents += lengthOfTag;
                            tag[idxOfCobsContents] = 0x00;
                            idxOfCobsContents++;
                        }
                        // Bytes 2..3 of the decoded tag form a little-endian index. It is
                        // compared, in decimal text, against the comma-separated AuthReqParams
                        // list.
                        UInt16 index = (UInt16)((tag[3] << 8) + (tag[2]));
                        if (Settings.values["AuthReqParams"].Split(',').Contains(Convert.ToString(index))) {
                            return true;
                        }
                        // The step moves past the frame and its end zero to the next frame.
                        idxOfCOBS = idxOfCOBS + lengthOfCOBS + 1;
                    }
                } catch (Exception) {
                }
            }
            return false;
        }


        /**
         * <summary>Checks specified file to see if it is acceptable to be used as a CRC file.</summary>
         * <param name="strFileLocation">Filepath for the file to be used as a CRC file.</param>
         * <returns>True if the file overall CRC value is discovered. </returns>
         */
        private bool VerifyCRCFile(string strFileLocation) {
            return (File.Exists(strFileLocation) && strFileLocation.EndsWith(".txt") && GetFileCRC(strFileLocation) != "");
        }


        /**
         * <summary>Finds a CRC file named 'crc_s.txt' in the folder of the source file. </summary>
         * <param name="sourceFileLocation">Filepath for the file to programmed to the charger.</param>
         * <returns>The filepath of the CRC file, or an empty string if none is found. </returns>
         */
        internal string GetDefaultCRCPath(string sourceFileLocation) {
            string defaultCRC = "crc_s.txt";
            if (File.Exists(sourceFileLocation)) {
                FileInfo fileInfo = new FileInfo(sourceFileLocation);
                FileInfo[] fileInfo_arr = fileInfo.Directory.GetFiles();
                foreach (FileInfo file in fileInfo_arr) {
                    if (file.Name == defaultCRC) {
                        return file.FullName;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// filepath is used only by the single download. The dictionary is used by the program and
        /// parallel modes.
        /// </summary>
        private BackgroundWorker GetBackgroundWorker(string strMode, string filepath, string crcFilepath = "", Dictionary<int, Tuple<string, string>> nodeIdtoPath = null) {
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            // Anything not starting with Download or ParallelDownload_Logs is labelled as
            // programming. Download_CSV has no handler here, so that worker does no work.
            bool bProgram = !(strMode.StartsWith("Download") || strMode.StartsWith("ParallelDownload_Logs"));

            // Program Function
            switch (strMode) {
                case "Program": bw.DoWork += GetBWSequencialFileProgramDoWorkHandler(nodeIdtoPath); break;
                case "ProgramParallel": bw.DoWork += GetBWFileProgramParallelDoWorkHandler(nodeIdtoPath); break;
                case "Download_Logs": bw.DoWork += GetDownloadLogsDoWorkHandler(filepath); break;
                case "ParallelDownload_Logs": bw.DoWork += GetParallelDownloadLogsDoWorkHandler(nodeIdtoPath); break;
            }

            // UI Stuff...
            bw.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e) {
                UpdateTaskStatus(e.ProgressPercentage, bProgram);
            };
            bw.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e) {
                // A CANProgrammingException thrown in the handlers reaches here as e.Error and its
                // message is shown. Otherwise the task is marked 100%.
                if (e.Error != null) {
                    DisplayProgressError(e.Error.Message);
                } else {
                    UpdateTaskStatus(100, bProgram);
                }

                // This always runs, so the button comes back after both success and failure.
                SetControlEnabled(btnExecute, true); // Allowing user to start another task
            };

            return bw;
        }

        /**
         * <summary>Creates doWorkEventHandler to be used in background worker that programs several chargers in parallel. The files are programmed using the PCANExe file included.</summary>
         * <param name="pNodeIdToPath">Dictionary that maps each nodeId to its file and CRC file.</param>
         * <returns>A doWorkEventHandler to be used in background worker that executes programming of the chargers.</returns>
         */
        private DoWorkEventHandler GetBWFileProgramParallelDoWorkHandler(Dictionary<int, Tuple<string, string>> pNodeIdToPath) {
            return delegate (object sender, DoWorkEventArgs e) {
                (sender as BackgroundWorker).ReportProgress(0);

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(pNodeIdToPath.Values.First().Item1);
                // The parallel path passes baud * 6 into the estimate, and the timed progress then
                // scales by the node count. The estimate is based on the first node's file size
                // only.
                int timeout = (int)CalcApproxTime(Convert.ToInt32(Settings.values["BaudRate"]) * 6, fileInfo.Length);
                progProgram.StartTimedProgress(timeout * pNodeIdToPath.Count, 90);

                bool programmingSucessful = false;
                try {
                    programmingSucessful = ProgramFileToParallelChargers(pNodeIdToPath);
                } finally {
                    // Halted in finally so that an exception from programming does not leave the
                    // bar moving.
                    progProgram.HaltTimedProgress();
                }

                // CRC check (find node id from first node)
                bool allMatch = true;
                if (programmingSucessful) {

                    // Wait for chargers to restart post program  
                    Thread.Sleep(20000);

                    string crcFilePath = pNodeIdToPath.Values.First().Item2;
                    if (crcFilePath != "") {
                        // The node to query is taken from the CRC file's nodeId line, not from the
                        // dictionary keys. Without such a line the saved NodeID is used.
                        string nodeId = GetNodeIDFromFile(crcFilePath);
                        if (nodeId == "") { nodeId = Settings.values["NodeID"]; }
                        if (nodeId != "") {
                            string[] networkData = GetValueFromCharger(16512, 0, 4, 1, Convert.ToInt32(Settings.values["BaudRate"]), Convert.ToInt32(nodeId), Convert.ToInt32(Settings.values["PCANChannel"]));
                            if (networkData[1] != "Failed") {
                                for (int k = 1; k <= Convert.ToUInt16(networkData[1] + networkData[0], 16); k++) {
                                    string[] subNodeData = GetValueFromCharger(16512, k, 4, 1, Convert.ToInt32(Settings.values["BaudRate"]), Convert.ToInt32(nodeId), Convert.ToInt32(Settings.values["PCANChannel"]));

                                    // Get the node Id from charger, check is that subnodes have the same crc value
                                    allMatch &= CheckFileCRCFromCharger(pNodeIdToPath.Values.First().Item2, Convert.ToInt32(subNodeData[1] + subNodeData[0], 16) + "");
                                }

                                // Check that the CRC of the main charger is good
                                allMatch &= CheckFileCRCFromCharger(pNodeIdToPath.Values.First().Item2, nodeId);
                            }

                        }

                        if (allMatch != true) {
                            // If the CRCs don't match, an exception message is thrown
                            throw new CANProgrammingException("CRC check failed.");
                        }
                    }
                }


            };
        }
        private DoWorkEventHandler GetParallelDownloadLogsDoWorkHandler(Dictionary<int, Tuple<string, string>> pNodeIdToPath) {
            return delegate (object sender, DoWorkEventArgs e) {
                (sender as BackgroundWorker).ReportProgress(0);
                // No timed progress is started for parallel downloads. Halting it is harmless
                // either way.
                try {
                    DownloadLogFromParallelChargers(pNodeIdToPath);
                } finally {
                    progProgram.HaltTimedProgress();
                }

            };
        }

        private DoWorkEventHandler GetBWSequencialFileProgramDoWorkHandler(Dictionary<int, Tuple<string, string>> pNodeIdToPath) {
            return delegate (object sender, DoWorkEventArgs e) {
                BackgroundWorker bw = sender as BackgroundWorker;
                for (int i = 0; i < pNodeIdToPath.Keys.Count; i++) {
                    // ElementAt walks the keys in the dictionary's enumeration order. That order
                    // is stable while the dictionary is not modified.
                    int nodeId = pNodeIdToPath.Keys.ElementAt(i);
                    string filepath = pNodeIdToPath[nodeId].Item1;
                    string crcFilepath = pNodeIdToPath[nodeId].Item2;
                    bw.ReportProgress(0);

                    // The serial number is read from the saved NodeID, not from the node being
                    // programmed in this loop.
                    string nodeSerialNum = GetChargerSerialNum();


                    AddTextToProgrammingLog(GetTextLogHeader("* Programming File to Charger " + nodeSerialNum + ", " + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + " *"));

                    // Start the progress bar
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filepath);
                    // The sequential path uses the plain saved baud rate in the estimate, unlike
                    // the parallel path's multiplier.
                    progProgram.StartTimedProgress((int)CalcApproxTime(Convert.ToInt32(Settings.values["BaudRate"]), fileInfo.Length), 90);

                    bool fileProgrammed = false;
                    try {
                        fileProgrammed = ProgramFileToCharger(nodeId + "", filepath);
                    } finally {
                        progProgram.HaltTimedProgress();
                    }

                    if (fileProgrammed) {
                        // Wait for charger to restart
                        Thread.Sleep(20000);

                        // Check that the computed CRC and charger CRC match
                        if (CheckFileCRCFromCharger(crcFilepath, nodeId + "") != true) {
                            // If the CRCs don't match, an exception message is thrown
                            throw new CANProgrammingException("CRC check failed.");
                        }
                    }
                }
            };
        }

        private double CalcApproxTime(int baudRate, double fileSize) {
            double offSet = 6.5; // Charger Node flash erase + boot + handshake
            // Estimated seconds for the transfer. Example: at 250 kbit/s, sqrt(1000/250) = 2, so
            // 1.65^2 * 1.45 ≈ 3.95. A 100000-byte file then gives (175000 - 50000) / 50000 * 3.95
            // ≈ 9.87. Adding the 6.5 offset and the 1.1 factor gives about 18 seconds.
            double logEquation = Math.Pow(1.65, Math.Sqrt(1000.0 / baudRate)) * 1450.0 / 1000; // equation that represents required programming time relative to baud.
            // Files under about 28.6 kB make this term negative, which shortens the estimate below
            // the offset.
            double sizeTime = (fileSize * 1.75 - 50000) / 50000.0 * logEquation;
            double transferTime = offSet + sizeTime;
            double tol = 1.1; // safety factor
            return transferTime * tol;
        }


        private bool DownloadLogFromParallelChargers(Dictionary<int, Tuple<string, string>> nodeIdToPath) {

            bool bSuccess = true;
            string strCallStr;

            strCallStr = "-mode 11" +
                        " -br " + Convert.ToInt32(Settings.values["BaudRate"]) +
                         " -tout " + timeoutUpDown.Value +
                         "  -channel " + Convert.ToInt32(Settings.values["PCANChannel"]);


            string keyWithFilePathValues = "";
            foreach (int key in nodeIdToPath.Keys) {
                // The format is nodeId|path| repeated for each node, with a trailing pipe, wrapped
                // in one quoted argument.
                keyWithFilePathValues += Convert.ToString(key) + "|" + nodeIdToPath[key].Item1 + "|";
            }

            // Insert args for each node ID and file
            strCallStr += " -nodeIdAndFile \"" + keyWithFilePathValues + "\"";


            // Call the programmer
            var process = GetPCANExeProcess(strCallStr);
            process.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToProgrammingLog(e.Data);
                    if (e.Data.Contains("Program End --") && e.Data.Contains("Failed")) {
                        bSuccess = false;
                    }
                }
            };
            AddTextToProgrammingLog("CallStr: " + strCallStr);
            process.Start();
            AddTextToProgrammingLog(GetTextLogHeader("Log Download"));
            process.BeginOutputReadLine();
            process.WaitForExit();

            if (!bSuccess) {
                throw new CANProgrammingException("Error during Log Download.");
            }
            return bSuccess;
        }


        private bool ProgramFileToParallelChargers(Dictionary<int, Tuple<string, string>> nodeIdToPath) {
            bool bSuccess = true;
            string strCallStr;
            // --- Parallel Programming ---

            string authStr = SecurityKeyRadioButton.Checked && SecKeyTextBox.Text != "" ? "-sec " + QuoteArgument(SecKeyTextBox.Text) + " " : "-noAuth ";
            string extDevAuthStr = NoExtDeviceAuthRadioButton.Checked ? "-skipUnhideParam " : ExtDevAuthKeyRadioButton.Checked && ExtDevAuthTextBox.Text != "" ? "-unhideKey " + QuoteArgument(ExtDevAuthTextBox.Text) + " " : "";
            strCallStr = "-mode 10 " +
                         authStr +
                         extDevAuthStr +
                         "-br " + Convert.ToInt32(Settings.values["BaudRate"]) +
                         " -tout " + timeoutUpDown.Value +
                         "  -channel " + Convert.ToInt32(Settings.values["PCANChannel"]);


            string keyWithFilePathValues = "";
            foreach (int key in nodeIdToPath.Keys) {
                keyWithFilePathValues += Convert.ToString(key) + "|" + nodeIdToPath[key].Item1 + "|";
            }

            // Insert args for each node ID and file
            strCallStr += " -nodeIdAndFile \"" + keyWithFilePathValues + "\"";


            // Call the programmer
            var process = GetPCANExeProcess(strCallStr);
            process.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToProgrammingLog(e.Data);
                    if (e.Data.Contains("Program End --") && e.Data.Contains("Failed")) {
                        bSuccess = false;
                    }
                }
            };
            AddTextToProgrammingLog("CallStr: " + HideKeysInCallStr(strCallStr, authStr, extDevAuthStr));
            process.Start();
            AddTextToProgrammingLog(GetTextLogHeader("Programming"));
            process.BeginOutputReadLine();
            process.WaitForExit();

            if (!bSuccess) {
                throw new CANProgrammingException("Error during programming.");
            }
            return bSuccess;
        }


        /**
         * <summary>Actual code executer for programming charger with file provided.</summary>
         */
        private bool ProgramFileToCharger(string nodeID, string filepath) {
            bool bSuccess = true;
            string strCallStr;
            // A security key is sent only when its option is chosen and the box is not empty.
            // Otherwise -noAuth is passed.
            string authStr = SecurityKeyRadioButton.Checked && SecKeyTextBox.Text != "" ? "-sec " + QuoteArgument(SecKeyTextBox.Text) + " " : "-noAuth ";
            // "No external auth" sends -skipUnhideParam, and a typed key sends -unhideKey. The
            // default-key option, or an empty custom key, adds nothing, which leaves the choice to
            // the utility's default.
            string extDevAuthStr = NoExtDeviceAuthRadioButton.Checked ? "-skipUnhideParam " : ExtDevAuthKeyRadioButton.Checked && ExtDevAuthTextBox.Text != "" ? "-unhideKey " + QuoteArgument(ExtDevAuthTextBox.Text) + " " : "";
            strCallStr = "-mode 0 " +
                         authStr +
                         extDevAuthStr +
                         "-br " + Convert.ToInt32(Settings.values["BaudRate"]) +
                         " -tout " + timeoutUpDown.Value +
                         " -nodeId " + Convert.ToInt32(nodeID) +
                            " -channel " + Convert.ToInt32(Settings.values["PCANChannel"]);

            // The path is quoted as typed and is not passed through QuoteArgument.
            strCallStr += " -f \"" + filepath + "\" ";

            // Call the programmer
            var process = GetPCANExeProcess(strCallStr);
            process.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToProgrammingLog(e.Data);
                    // Failure is detected only from the utility's text. The exit code is never
                    // read, so a run with no "Program End --" line counts as success.
                    if (e.Data.Contains("Program End --") && e.Data.Contains("Failed")) {
                        bSuccess = false;
                    }
                }
            };

            AddTextToProgrammingLog("CallStr: " + HideKeysInCallStr(strCallStr, authStr, extDevAuthStr));
            process.Start();
            AddTextToProgrammingLog(GetTextLogHeader("Programming"));
            process.BeginOutputReadLine();
            process.WaitForExit();

            if (!bSuccess) {
                throw new CANProgrammingException("Error during programming.");
            }
            return bSuccess;
        }

        /**
         * <summary>Wraps a value in quotes so it is passed to the programmer as a single argument.</summary>
         */
        private string QuoteArgument(string value) {
            // Embedded quotes are removed because they cannot be escaped here. Trailing
            // backslashes are doubled so the closing quote is not escaped by them. Example: ab\
            // becomes "ab\\".
            string arg = value.Replace("\"", "");
            if (arg.EndsWith("\\")) {
                arg += new string('\\', arg.Length - arg.TrimEnd('\\').Length);
            }
            return "\"" + arg + "\"";
        }

        /**
         * <summary>Returns the call string with the security and authentication keys hidden, for logging.</summary>
         */
        private string HideKeysInCallStr(string callStr, string authStr, string extDevAuthStr) {
            string hiddenCallStr = callStr;
            // The replaced text is the exact auth fragment built by the caller. The logged call
            // string therefore never shows the key, as long as the fragment still appears
            // unchanged in the call string.
            if (authStr.StartsWith("-sec ")) {
                hiddenCallStr = hiddenCallStr.Replace(authStr, "-sec \"****\" ");
            }
            if (extDevAuthStr.StartsWith("-unhideKey ")) {
                hiddenCallStr = hiddenCallStr.Replace(extDevAuthStr, "-unhideKey \"****\" ");
            }
            return hiddenCallStr;
        }

        /**
         * <summary>Checks that the charger has the same CRC value as specified by the location of the file of concern.</summary>
         * <param name="filepath">Filepath for the file to be verified.</param>
         * <return>True if the file CRC location of concern in the charger is the same value as the CRC value of the file. </return>
         */
        private bool CheckFileCRCFromCharger(string filepath, string oldNodeId) {
            AddTextToProgrammingLog(GetTextLogHeader("CRC Check"));

            if (filepath != "") {
                string fileCRC = GetFileCRC(filepath);
                string baudRate = GetBaudRateFromFile(filepath);
                if (baudRate == "") { baudRate = Settings.values["BaudRate"]; }
                string nodeId = GetNodeIDFromFile(filepath);
                if (nodeId == "") { nodeId = Settings.values["NodeID"]; }

                string oldNodeIdPrint = Convert.ToInt32(oldNodeId).ToString();
                string chargerCRCString = ""; // This is set below

                // Read the CRC using the old node id; if that fails, retry with the node id from the CRC file
                string[] data = GetValueFromCharger(8022, 1, 4, 2, Convert.ToInt32(baudRate), Convert.ToInt32(oldNodeId), Convert.ToInt32(Settings.values["PCANChannel"]));
                // A read counts as failed when the second token is the text Failed.
                if (data[1] == "Failed") {
                    oldNodeIdPrint = nodeId;
                    data = GetValueFromCharger(8022, 1, 4, 2, Convert.ToInt32(baudRate), Convert.ToInt32(nodeId), Convert.ToInt32(Settings.values["PCANChannel"]));
                }

                if (data[1] != "Failed") {
                    // The two CRC bytes arrive least significant first, so [1] + [0] gives the
                    // big-endian hex text that is compared with the file.
                    chargerCRCString = (data[1] + data[0]).ToUpper();
                }


                bool crcMatch = fileCRC == chargerCRCString;

                AddTextToProgrammingLog("NodeId:\t\t" + oldNodeIdPrint + Environment.NewLine +
                    "  File CRC:\t" + fileCRC + Environment.NewLine +
                    "  Charger CRC:\t" + chargerCRCString + Environment.NewLine +
                    (crcMatch ? "CRC Matched." : "CRC Mismatched.") + Environment.NewLine);

                return crcMatch;
            } else {
                AddTextToProgrammingLog("The CRC check was skipped due to either missing or invalid CRC file provided." + Environment.NewLine + "Programming was executed as normal.");
                return true;
            }
        }


        /**
         * <summary>Gets the CRC value from the specified file, using the 'expectedCRCSubstring' regular expression.</summary>
         * <param name="filepath">Filepath for the CRC file of concern.</param>
         * <return>The CRC value specified in the file. If none is found, an empty string is returned. </return>
         */
        private string GetFileCRC(string filepath) {
            // Only uppercase hex of one to four digits is accepted. When several matches exist,
            // the last one wins.
            string expectedCRCSubstring = @"overallCRC\(([0-9A-F]{1,4})\)";
            string fileCRC = "";

            using (StreamReader fileReader = new StreamReader(filepath)) {
                foreach (Match match in Regex.Matches(fileReader.ReadToEnd(), expectedCRCSubstring)) {
                    // Skip the 0-th value since its the full pattern matched (false positive)
                    if (match.Groups.Count > 1)
                        fileCRC = match.Groups[1].Captures[0].Value;
                }
                if (fileCRC.Length > 0) {
                    // The file value is left-padded to four digits to match the charger's two-byte
                    // reading. Example: "A3" becomes "00A3".
                    while (fileCRC.Length < 4) {
                        fileCRC = "0" + fileCRC;
                    }
                }
            }

            return fileCRC;
        }

        /**
         * <summary>Gets the nodeId value from the specified file, using the eds file syntax hard coded.</summary>
         * <param name="filepath">Filepath for the file of concern.</param>
         * <return>The nodeID value specified in the file. If none is found, an empty string is returned. </return>
         */
        private string GetNodeIDFromFile(string filepath) {
            string nodeId = "";

            if (File.Exists(filepath)) {
                using (StreamReader streamReader = new StreamReader(filepath)) {
                    while (streamReader.Peek() != -1) {
                        string crcStr = streamReader.ReadLine();
                        // The last line starting with nodeId wins. The value is the text between
                        // the first '(' and the next ')'. A line with no '(' or ')' throws.
                        if (crcStr.StartsWith("nodeId")) {
                            int left = crcStr.IndexOf('(');
                            int right = crcStr.IndexOf(')', left);
                            nodeId = crcStr.Substring(left + 1, right - left - 1);
                        }
                    }
                }
            }

            return nodeId;
        }

        /**
         * <summary>Gets the baudRate value from the specified file, using the eds file syntax hard coded.</summary>
         * <param name="filepath">Filepath for the file of concern.</param>
         * <return>The baudRate value specified in the file. If none is found, an empty string is returned. </return>
         */
        private string GetBaudRateFromFile(string filepath) {
            string baudRate = "";

            if (File.Exists(filepath)) {
                using (StreamReader streamReader = new StreamReader(filepath)) {
                    while (streamReader.Peek() != -1) {
                        string crcStr = streamReader.ReadLine();
                        if (crcStr.StartsWith("baudRate")) {
                            int left = crcStr.IndexOf('(');
                            int right = crcStr.IndexOf(')', left);
                            baudRate = crcStr.Substring(left + 1, right - left - 1);
                        }
                    }
                }
            }

            return baudRate;
        }

        /// <summary>
        /// Returns the joined hex, or text containing the failure marker, for callers that only
        /// test for failure.
        /// </summary>
        private string GetChargerCRC(int baudRate, int nodeId) {
            string[] crcData = GetValueFromCharger(8022, 1, 4, 2, baudRate, nodeId, Convert.ToInt32(Settings.values["PCANChannel"]));
            return (crcData[1] + crcData[0]).ToUpper();
        }

        /**
         * <summary>Gets the serial number from the charger configured in the settings.</summary>
         * <return>The serial number from the charger OR <SERIAL NUM UNKNOWN>.</return>
         */
        private string GetChargerSerialNum() {
            string swPartNumber = "";
            string yearWeek = "";
            string uniqueNumber = "";

            try {
                // Production year/week and unique number
                string[] prodYearWeekData = GetValueFromCharger(4120, 4, 4, 10, Convert.ToInt32(Settings.values["BaudRate"]), Convert.ToInt32(Settings.values["NodeID"]), Convert.ToInt32(Settings.values["PCANChannel"]));
                if (prodYearWeekData.Count() >= 4) {
                    // The production stamp is built from byte 3 followed by the first hex digit of
                    // byte 2, parsed as hex. It is then split by 53 into year and week, each padded
                    // to two digits. Example: 0x6A5 = 1701 gives 32 and 5, which give "3205".
                    int prodYearWeek = int.Parse(prodYearWeekData[3] + prodYearWeekData[2].Substring(0, 1), NumberStyles.HexNumber);
                    yearWeek = Convert.ToString(prodYearWeek / 53).PadLeft(2, '0') + Convert.ToString(prodYearWeek % 53).PadLeft(2, '0');
                    // The unique number is bytes 1 and 0, little-endian, written in decimal and
                    // padded to five digits.
                    uniqueNumber = Convert.ToString(int.Parse(prodYearWeekData[1] + prodYearWeekData[0], NumberStyles.HexNumber)).PadLeft(5, '0');
                }

                // Hardware part number
                string[] hardwareVersionData = GetValueFromCharger(4120, 2, 4, 10, Convert.ToInt32(Settings.values["BaudRate"]), Convert.ToInt32(Settings.values["NodeID"]), Convert.ToInt32(Settings.values["PCANChannel"]));
                if (hardwareVersionData.Count() >= 4) {
                    byte[] bArray = new byte[4];
                    bArray[0] = byte.Parse(hardwareVersionData[0], System.Globalization.NumberStyles.HexNumber);
                    bArray[1] = byte.Parse(hardwareVersionData[1], System.Globalization.NumberStyles.HexNumber);
                    bArray[2] = byte.Parse(hardwareVersionData[2], System.Globalization.NumberStyles.HexNumber);
                    bArray[3] = byte.Parse(hardwareVersionData[3], System.Globalization.NumberStyles.HexNumber);

                    // Test condition that determines whether hw Version is ASCII encoded or a UINT.
                    if (bArray[3] <= 35) {
                        // The four reply bytes are little-endian, so bArray[3] is the most
                        // significant byte. Values of 35 or less in that byte are taken as packed
                        // six-bit digits, and higher values as ASCII text.
                        uint hardwareVersionFull = ((uint)bArray[3] << 24) +
                                                   ((uint)bArray[2] << 16) +
                                                   ((uint)bArray[1] << 8) +
                                                   bArray[0];

                        uint[] decoded = new uint[5];
                        // Each shift pair isolates one field. Shifting left drops the higher bits,
                        // then >> 2 >> 24 keeps six bits. Example: bits 23:18 come from (x << 8)
                        // >> 26.
                        decoded[0] = hardwareVersionFull >> 24;                // bit range 31:24
                        decoded[1] = (hardwareVersionFull << 8) >> 2 >> 24;    // bit range 23:18
                        decoded[2] = (hardwareVersionFull << 14) >> 2 >> 24;   // bit range 17:12
                        decoded[3] = (hardwareVersionFull << 20) >> 2 >> 24;   // bit range 11:6
                        decoded[4] = (hardwareVersionFull << 26) >> 2 >> 24;   // bit range 5:0

                        // Every decoded field must be 0..35 for the lookup to succeed. A six-bit
                        // field of 36..63 throws KeyNotFoundException, which the empty catch
                        // swallows, leaving the serial unknown.
                        swPartNumber = "D" + deviceTypeEncoding[decoded[0]] + deviceTypeEncoding[decoded[1]] + deviceTypeEncoding[decoded[2]] + deviceTypeEncoding[decoded[3]] + deviceTypeEncoding[decoded[4]];

                    } else {
                        Char[] chars = new Char[4];
                        System.Text.Encoding.ASCII.GetChars(bArray, 0, bArray.Length, chars, 0);
                        swPartNumber = "BELVOLOR" + new String(chars);
                    }

                }
            } catch (System.Exception) { }


            // A zero year/week is treated as unknown, as is any piece left empty by a failed or
            // short read.
            if (swPartNumber != "" && yearWeek != "" && yearWeek != "0000" && uniqueNumber != "") {
                // The serial is the part number, the year/week, a literal "1", and the unique
                // number.
                return swPartNumber + yearWeek + "1" + uniqueNumber;
            }

            return "<SERIAL NUM UNKNOWN>";
        }

        /**
         * <summary>Private method reads a specified value stored in the charger by the readIdx, subIdx, baudRate, and nodeId.</summary>
         * <param name="readIdx">readIdx of the requested value.</param>
         * <param name="subIdx">subIdx of the request value.</param>
         * <param name="size">size of the requested value.</param>
         * <param name="timeout">timeout argument used to retrieve value.</param>
         * <param name="baudRate">Baud Rate of charger.</param>
         * <param name="nodeId">nodeId for the charger to read from </param>
         * <param name="pcanChannel">PCAN channel to use.</param>
         * <return>The value requested. </return>
         */
        private string[] GetValueFromCharger(int readIdx, int subIdx, int size, int timeout, int baudRate, int nodeId, int pcanChannel) {
            // The utility prints the value as lowercase hex bytes separated by spaces, least
            // significant first. That is why callers join [1] + [0] to get a 16-bit value.
            string hexRegex = "([0-9a-f]{2} )+";
            string hexData = "";
            Process process = GetPCANExeProcess("-mode 1 -br " + baudRate +
                                                " -tout " + timeout +
                                                " -nodeId " + nodeId +
                                                " -rdIdx " + readIdx +
                                                " -rdSubIdx " + subIdx +
                                                " -rdSize " + size +
                                                " -channel " + pcanChannel);

            process.OutputDataReceived += (o, e) => { if (e.Data != null && Regex.IsMatch(e.Data, hexRegex)) { hexData = e.Data; } };
            process.Start();
            process.BeginOutputReadLine();
            process.WaitForExit();
            process.Close();

            // With no hex line, the result is a single empty string. Callers that index [1] rely
            // on the utility printing "Failed" in a matching line, otherwise the index is out of
            // range.
            return hexData.Split(' ');
        }


        /**
         * <summary>Updated for Log Download</summary>
         */
        private DoWorkEventHandler GetDownloadLogsDoWorkHandler(string outputFilePath) {
            return delegate (object sender, DoWorkEventArgs e) {
                (sender as BackgroundWorker).ReportProgress(0);

                AddTextToChargerReadLog(GetTextLogHeader("* Getting Logs From Charger *"));
                if (!GetLogsFromCharger(outputFilePath)) {
                    throw new CANProgrammingException("Data could not be read from charger.");
                }
            };
        }


        /**
         * <summary>Reads the Log directly from the charger.</summary>
         * <param name="outputFilePath">Filepath for the binary file to be written to.</param>
         * <return>True when the write to the filepath location succeeds. </return>
         */
        private bool GetLogsFromCharger(string outputFilePath) {
            // The log region is read through mode 1 with a 1000000-byte size limit and written
            // directly to the output file by the utility.
            int idx = 12032;
            int subIdx = 1;

            Process process = GetPCANExeProcess("-mode 1 -br " + Convert.ToInt32(Settings.values["BaudRate"]) +
                                                " -tout " + timeoutUpDown.Value +
                                                " -nodeId " + Convert.ToInt32(Settings.values["NodeID"]) +
                                                " -channel " + Convert.ToInt32(Settings.values["PCANChannel"]) +
                                                " -rdIdx " + idx +
                                                " -rdSubIdx " + subIdx +
                                                " -rdSize 1000000 -fout \"" + outputFilePath + "\"");

            bool bSuccess = true;
            process.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToChargerReadLog(e.Data);
                    if (e.Data.Contains("Program End --") && e.Data.Contains("Failed")) {
                        bSuccess = false;
                    }
                }
            };

            process.Start();
            AddTextToChargerReadLog(GetTextLogHeader("Downloading"));

            process.BeginOutputReadLine();
            process.WaitForExit();

            return bSuccess;
        }

        private DoWorkEventHandler GetBWLifelogDownloadDoWorkHandler(string filepath) {
            return delegate (object sender, DoWorkEventArgs e) {
                AddTextToProgrammingLog(GetTextLogHeader("* Downloading Lifelog From Charger *"));
                CreateLifeLog(filepath);

            };
        }
        private bool DownloadAndParseChargerRecords(string filePath) {
            int BaudRate = Convert.ToInt32(Settings.values["BaudRate"]);
            int NodeID = Convert.ToInt32(Settings.values["NodeID"]);
            int PCANChannel = Convert.ToInt32(Settings.values["PCANChannel"]);

            AddTextToProgrammingLog(GetTextLogHeader("Writing to Register"));
            // The writer step must finish before the read below starts. The read depends on the
            // value just written, so the two calls must stay in this order.
            Process process = GetPCANExeProcess("-mode 2 -br " + BaudRate +
                                    " -tout 10" +
                                    " -nodeId " + NodeID +
                                    " -wrIdx 11776" +
                                    " -wrSubIdx 0" +
                                    " -wrSize 2" +
                                    " -wrVal 1" +
                                    " -channel " + PCANChannel);

            process.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToProgrammingLog(e.Data);
                }
            };
            process.Start();
            process.BeginOutputReadLine();
            process.WaitForExit();

            bool bSuccess = true;
            AddTextToProgrammingLog(GetTextLogHeader("Reading Values"));

            Process readProcess = GetPCANExeProcess("-mode 1 -br " + BaudRate +
                                    " -tout 10" +
                                    " -nodeId " + NodeID +
                                    " -rdIdx 11777" +
                                    " -rdSubIdx 0" +
                                    " -rdSize 32" +
                                    " -fout \"" + filePath + "\"" +
                                    " -channel " + PCANChannel);

            readProcess.OutputDataReceived += (o, e) => {
                if (e.Data != null) {
                    AddTextToProgrammingLog(e.Data);
                    if (e.Data.Contains("Program End --") && e.Data.Contains("Failed")) {
                        bSuccess = false;
                    }
                }
            };
            readProcess.Start();
            AddTextToProgrammingLog(GetTextLogHeader("Getting Life Log"));
            readProcess.BeginOutputReadLine();
            readProcess.WaitForExit();
            return bSuccess;
        }

        private void CreateLifeLog(string filepath) {
            DownloadAndParseChargerRecords(filepath);
        }

        /**
         * <summary>Returns Dictionary of parsed bytes from a specific array</summary>
         * <param name="sourceBytes">The array containing all the bytes from charger for a specific region</param>
         * <return>A dictionary with a string for the field name and byte[] as the data.</return>
         */
        private Dictionary<string, byte[]> ParseBytesFromCharger(byte[] sourceBytes) {
            Dictionary<string, byte[]> parsedBytes = new Dictionary<string, byte[]>();

            // Software version major
            parsedBytes["SoftVersionMajor"] = new byte[] { sourceBytes[0] };

            // Software version minor
            parsedBytes["SoftVersionMinor"] = new byte[] { sourceBytes[1] };

            // Charge Cycle Type
            parsedBytes["ChargeCycleType"] = new byte[] { sourceBytes[2] };

            // Data Log termination reason (v6.2.17)
            parsedBytes["DATLOGTerminationReason"] = new byte[] { sourceBytes[3] };

            // CHGCycleCount (v6.2.17)
            parsedBytes["CHGCycleCount"] = new byte[] { sourceBytes[4], sourceBytes[5] };

            // CHGAlgID (v6.2.17)
            parsedBytes["CHGAlgID"] = new byte[] { sourceBytes[6], sourceBytes[7] };

            // Cumulative Charge Cycle faults
            parsedBytes["DATLOGFaultsCumulative"] = new byte[] { sourceBytes[8], sourceBytes[9] };

            // Charge Cycle Battery Voltage start
            parsedBytes["CHGBattVoltStart"] = new byte[] { sourceBytes[10], sourceBytes[11] };

            // Charge Cycle Amp-hours
            parsedBytes["CHGAmpHours"] = new byte[] { sourceBytes[12], sourceBytes[13] };

            // Charge Cycle battery voltage max
            parsedBytes["CHGBattVoltMax"] = new byte[] { sourceBytes[14], sourceBytes[15] };

            // Temp. Derate elapsed time
            parsedBytes["TempDerateElapsedTime"] = new byte[] { sourceBytes[16], sourceBytes[17] };

            // Charge Cycle MCU temp max
            parsedBytes["CHGMcuTempMax"] = new byte[] { sourceBytes[18], sourceBytes[19] };

            // Charge Cycle internal temp1 min
            parsedBytes["CHGIntTemp1Min"] = new byte[] { sourceBytes[20], sourceBytes[21] };

            // Charge Cycle Internal temp1 max
            parsedBytes["CHGIntTemp1Max"] = new byte[] { sourceBytes[22], sourceBytes[23] };

            // Charge Cycle duration (in milliseconds)
            parsedBytes["CHGChargeDuration"] = new byte[] { sourceBytes[24], sourceBytes[25], sourceBytes[26], sourceBytes[27] };

            return parsedBytes;
        }


        /**
         * <summary>Creates process to be used in program charger or read charger task.</summary>
         * <param name="arguments">Relevant arguments to execute desired method of task.</param>
         * <return>A process that calls the PCANExe program. </return>
         */
        private Process GetPCANExeProcess(string arguments) {
            string pcanExeArgs = arguments + " ";
            // COB-ID overrides are passed only when an EDS with object 1200 has been loaded. The
            // text fields hold hex, but the values are passed as decimal. Example: "580" is passed
            // as 1408.
            if (objectIDToSubIdxPDO.ContainsKey("1200")) {
                // Get Programmer COBID
                int programmerCOBID = 0x580;
                // If the text does not parse as hex, the argument is left out and the utility uses
                // its own default.
                if (Int32.TryParse(programmerCOBIDTextField.Text, System.Globalization.NumberStyles.HexNumber, new CultureInfo("en-US"), out programmerCOBID)) {
                    pcanExeArgs += "-programmer_COBId " + programmerCOBID.ToString() + " ";
                }

                // Get Charger COBID
                int chargerCOBID = 0x600;
                if (Int32.TryParse(chargerCOBIDTextField.Text, System.Globalization.NumberStyles.HexNumber, new CultureInfo("en-US"), out chargerCOBID)) {
                    pcanExeArgs += "-charger_COBId " + chargerCOBID.ToString() + " ";
                }
            }


            // Output is redirected so that callers can parse it line by line. Callers must call
            // BeginOutputReadLine after Start, or OutputDataReceived never fires.
            return new Process
            {
                StartInfo =
                {
                    FileName = PCAN_DEMO_FILEPATH,
                    Arguments = pcanExeArgs,
                    RedirectStandardInput = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
        }


        /**
         * <summary>Converts bytes to COBS ready to send through CAN bus</summary>
         * <param name="byteArr">array of bytes that will be converted to COBS</param>
         * <return>Array of bytes that follow COBS formatting</return>
         */
        private byte[] COBSEncodeByteArray(byte[] byteArr) {
            // COBS encoder. The output starts with two placeholder bytes, a leading zero and the
            // first code byte, and ends with a zero delimiter. lastZeroIdx points at the code byte
            // still to be filled in.
            List<byte> COBSBytes = new List<byte>();
            COBSBytes.Add(0x00);
            COBSBytes.Add(0x00);
            int lastZeroIdx = 1;
            // idxOffSet is the distance from an input index to its output index. It starts at 2
            // for the two leading bytes and grows by one each time an extra code byte is inserted.
            int idxOffSet = 2;

            for (int i = 0; i < byteArr.Length; i++) {
                // An input zero closes the current run. Its code becomes the distance to this
                // position, and the zero byte itself, added below, becomes the next code
                // placeholder.
                if (byteArr[i] == 0x00) {
                    COBSBytes[lastZeroIdx] = (byte)(i + idxOffSet - lastZeroIdx);
                    lastZeroIdx = i + idxOffSet;
                } else if ((i + idxOffSet - lastZeroIdx) == 0xFF) {
                    COBSBytes[lastZeroIdx] = 0xFF;
                    COBSBytes.Add(0x00);
                    lastZeroIdx = i + idxOffSet;
                    idxOffSet++;
                }
                COBSBytes.Add(byteArr[i]);
            }

            // If the input did not end in zero, the open run's code is its length to the end. If
            // it did, the trailing placeholder becomes 0x01, meaning an empty final run.
            if (COBSBytes[COBSBytes.Count - 1] != 0x00) {
                COBSBytes[lastZeroIdx] = (byte)(byteArr.Length + idxOffSet - lastZeroIdx);
            } else {
                COBSBytes[COBSBytes.Count - 1] = 0x01;
            }

            // The final zero is the frame delimiter.
            COBSBytes.Add(0x00);
            return COBSBytes.ToArray();
        }


        /**
         * <summary>Reads EDS file to make sure objects defined in file are correct.</summary>
         * <param name="edsFile">EDS filepath</param>
         * <return>Successful read of specified EDS file</return>
         */
        private bool ReadEDSFile(string edsFile) {
            String[] lines;
            try {
                lines = File.ReadAllLines(edsFile);
            } catch (Exception) {
                return false;
            }

            // The tables are cleared only after the file has been read successfully. An unreadable
            // file therefore leaves the previous EDS contents in place.
            objectIDToSubIdxPDO.Clear();
            objectIDToDescription.Clear();

            // read the object definitions out of the EDS file and store them
            Regex regexObjectName = new Regex(@"\[(\w{4})(?:sub([0-9A-Fa-f]+))?\]");
            Regex regexHex = new Regex(@"0x([0-9A-F]+)");

            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i];
                if (regexObjectName.IsMatch(line)) {
                    // read the object components from its corresponding lines
                    int j = i + 1;
                    var lineContents = new Dictionary<string, string>();
                    while (j < lines.Length && lines[j] != "") {
                        // Each line in a block is split at '='. A line without '=' throws, and
                        // only the first '=' separates the key from the value.
                        string[] components = lines[j].Split('=');
                        lineContents[components[0]] = components[1];
                        j++;
                    }
                    // Jumps to the blank line after the block. The loop's increment then starts on
                    // the line after it.
                    i = j;// make sure the next line we parse is after this block
                    var match = regexObjectName.Match(line);
                    if (match.Groups[2].Value == "") {
                        // this is an object with no sub index (Ie no sub missing from wording)
                        objectIDToSubIdxPDO[match.Groups[1].Value] = new Dictionary<int, PDO>();
                        // A parent section must contain ParameterName, or this throws.
                        objectIDToDescription[match.Groups[1].Value] = lineContents["ParameterName"];
                        if (!lineContents.ContainsKey("SubNumber")) {
                            // if there's no sub number, we also assume subitem 0
                            PDO p = default(PDO);
                            p.parameterName = lineContents["ParameterName"];
                            objectIDToSubIdxPDO[match.Groups[1].Value][0] = p;
                        }
                    } else {
                        PDO p = default(PDO);
                        p.parameterName = lineContents["ParameterName"];
                        if (lineContents.ContainsKey("DefaultValue")) {
                            if (regexHex.IsMatch(lineContents["DefaultValue"])) {
                                string hexIntStr = regexHex.Match(lineContents["DefaultValue"]).Groups[1].Value;
                                p.defaultValue = Convert.ToInt32(hexIntStr, 16);
                            } else {
                                // Values without a 0x prefix are parsed as decimal, and an empty or
                                // symbolic value leaves 0. Text such as $NODEID+0x180 still matches
                                // the hex pattern, and only its hex part is kept.
                                Int32.TryParse(lineContents["DefaultValue"], out p.defaultValue);
                            }
                        }

                        // A sub section must follow its parent section. Otherwise the outer lookup
                        // throws, because the parent dictionary is created only when the parent
                        // section is read.
                        objectIDToSubIdxPDO[match.Groups[1].Value][Convert.ToInt32(match.Groups[2].Value, 16)] = p;
                    }
                }
            }
            return true;
        }


        #region Detect Settings

        private void programmerCOBIDTextField_TextChanged(object sender, EventArgs e) {
            picDetectSettingsStatus.Image = null;
            Settings.values["ChargerCOBId"] = ((TextBox)sender).Text;
        }

        private void chargerCOBIDTextField_TextChanged(object sender, EventArgs e) {
            picDetectSettingsStatus.Image = null;
            Settings.values["ProgrammerCOBId"] = ((TextBox)sender).Text;
        }

        private void label13_Click(object sender, EventArgs e) {

        }

        private void tlpSettings_Paint(object sender, PaintEventArgs e) {

        }

        private void txtSaveFile_TextChanged(object sender, EventArgs e) {
            try {
                // GetDirectoryName throws on illegal paths. The catch treats that like a missing
                // folder and disables the button.
                if (Directory.Exists(Path.GetDirectoryName(txtSaveFile.Text))) {
                    btnExecute.Enabled = true;
                } else {
                    btnExecute.Enabled = false;
                }
            } catch (Exception) {
                btnExecute.Enabled = false;
            }
        }

        private void programmerCOBIDOverwriteBtn_Click(object sender, EventArgs e) {
            programmerCOBIDTextField.ReadOnly = false;
        }

        private void chargerCOBIDOverwriteBtn_Click(object sender, EventArgs e) {
            chargerCOBIDTextField.ReadOnly = false;
        }

        private void detectSettingsBtn_Click(object sender, EventArgs e) {
            List<int> nodeIds = new List<int>();
            List<int> baudRates;
            List<string> edsFilePaths;

            // Create nodeIds
            if (Directory.GetFiles(SUPPORT_DIR, "nodeIdScan.txt", SearchOption.TopDirectoryOnly).Count() == 0) {
                nodeIds.Add(0x0A);
                nodeIds.Add(0x09);
                nodeIds.Add(0x0B);
                nodeIds.Add(0x33);  // 51
                nodeIds.Add(0x08);
                nodeIds.Add(0x0C);
                nodeIds.Add(0x34);
                nodeIds.Add(0x07);
                nodeIds.Add(0x0D);
                nodeIds.Add(0x35);
                nodeIds.Add(0x06);
                nodeIds.Add(0x0E);
                nodeIds.Add(0x36);
                nodeIds.Add(0x05);
                nodeIds.Add(0x0F);
                nodeIds.Add(0x37);
            } else {
                // Load node Ids from "Support\nodeIdScan.txt
                string line = "";
                using (StreamReader reader = new StreamReader(Path.Combine(SUPPORT_DIR, "nodeIdScan.txt"))) {
                    while ((line = reader.ReadLine()) != null) {
                        int scannedNodeId = 0;
                        if (int.TryParse(line, out scannedNodeId)) {
                            nodeIds.Add(scannedNodeId);
                        }
                    }
                     reader.Close();
                }
            }

            // Create Baud Rate List
            baudRates = new List<int>();
            baudRates.Add(1000);
            baudRates.Add(125);
            baudRates.Add(250);
            baudRates.Add(500);

            // Create file path list
            edsFilePaths = new List<string>();
            // The current EDS box is tried first, when it is not empty.
            if (txtEDSFile.Text != "") {
                edsFilePaths.Add(txtEDSFile.Text);
            }
            foreach (var file in Directory.GetFiles(SUPPORT_DIR, "*.eds", SearchOption.TopDirectoryOnly)) {
                if (!edsFilePaths.Contains(file)) {
                    edsFilePaths.Add(file);
                }
            }
            if (edsFilePaths.Count == 0) {
                // resting state
                MessageBox.Show("No .eds files exist inside " + SUPPORT_DIR + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                picEDSFileStatus.Image = bitmap_Bad;
                txtEDSFile.Text = "";
                return;
            }
            // Gear up for detectSettings
            Cursor.Current = Cursors.WaitCursor;
            btnDetectSettings.Enabled = false;
            ToolTip.SetToolTip(picDetectSettingsStatus, "");
            picDetectSettingsStatus.Image = null;

            // Detect active node ids, and whether each one is a master charger
            HashSet<Tuple<int, int, bool>> detectedNodes = new HashSet<Tuple<int, int, bool>>();
            foreach (string edsFilePath in edsFilePaths) {
                // For each potential edsFilePath load the edsFile to parse PDO suchs as the objects

                if (ReadEDSFile(edsFilePath) == false) { continue; }
                foreach (var nodeId in nodeIds) {
                    foreach (var baudRate in baudRates) {
                        // Once a node is found, only its baud rate is scanned
                        if (detectedNodes.Count != 0 && !(detectedNodes.First().Item1 == baudRate)) { continue; }
                        // A node counts as present when a read at that node and baud rate does not
                        // return Failed.
                        if (GetValueFromCharger(8022, 0, 4, 1, baudRate, nodeId, Convert.ToInt32(Settings.values["PCANChannel"]))[1] != "Failed") {
                            // If the node reports other nodes in the network, it is the master
                            string[] returnVal = GetValueFromCharger(16512, 0, 4, 1, baudRate, nodeId, Convert.ToInt32(Settings.values["PCANChannel"]));
                            if (returnVal[1] != "Failed") {
                                // A node that reports one or more sub-nodes is marked as master.
                                detectedNodes.Add(new Tuple<int, int, bool>(baudRate, nodeId, Convert.ToUInt16(returnVal[1] + returnVal[0], 16) > 0));
                            } else {
                                detectedNodes.Add(new Tuple<int, int, bool>(baudRate, nodeId, false));
                            }
                        }
                    }
                }
            }

            // Show detect settings dialog
            if (detectedNodes.Count > 0) {
                string detectedNodeIds = "";
                // Prefer master nodes, then the lowest node id
                Dictionary<int, Tuple<int, int, bool>> nodesBySortKey = new Dictionary<int, Tuple<int, int, bool>>();
                foreach (Tuple<int, int, bool> tuple in detectedNodes) {
                    // The sort key is the node ID, plus 10000 for non-masters, so the minimum is
                    // the lowest master, or else the lowest node. Example: master 51 → 51 and
                    // slave 10 → 10010, so 51 is chosen. The same node found again under another
                    // EDS file gives the same tuple, which the set already removed, so Add does
                    // not hit a duplicate key.
                    nodesBySortKey.Add(tuple.Item2 + ((tuple.Item3)?0:10000), tuple);
                    detectedNodeIds += "NodeId: " + tuple.Item2 + " " + ((tuple.Item3) ? "Master\n" : "\n");
                }
                var selectedNode = nodesBySortKey[nodesBySortKey.Keys.Min()];

                MessageBox.Show("Detected the following NodeIds: \n" +
                    detectedNodeIds +
                    "BaudRate: " + selectedNode.Item1 +
                    "\n\nSelecting " +
                    selectedNode.Item2 +
                    "\n",
                    "Detected Chargers",
                    MessageBoxButtons.OK);


                // The settings are written before the controls are updated. The controls' change
                // handlers write the same values back.
                Settings.values["BaudRate"] = selectedNode.Item1 + "";
                Settings.values["NodeID"] = selectedNode.Item2 + "";
                Settings.values["EDSFilePath"] = txtEDSFile.Text;
                numNodeID.Value = Convert.ToInt32(Settings.values["NodeID"]);
                cmbBaudRate.Text = Settings.values["BaudRate"];
                // This sets the text to its current value, so the EDS file is not reloaded.
                txtEDSFile.Text = Settings.values["EDSFilePath"];
                ToolTip.SetToolTip(picDetectSettingsStatus, "A conncection has been found.");
                picDetectSettingsStatus.Image = bitmap_Good;
            } else {
                MessageBox.Show("No Valid Node Detected", "No Valid Node Detected", MessageBoxButtons.OK);
                ToolTip.SetToolTip(picDetectSettingsStatus, "No valid connection found.");
                picDetectSettingsStatus.Image = bitmap_Bad;
            }
            Cursor.Current = Cursors.Default;
            btnDetectSettings.Enabled = true;
        }
        #endregion Detect Settings

        private void timeoutUpDown_ValueChanged(object sender, EventArgs e) {
            Settings.values["Timeout"] = timeoutUpDown.Value.ToString();
        }

        private void NoAuthRadioButton_CheckedChanged(object sender, EventArgs e) {
            // The two security radios live in separate panels, so they do not group automatically.
            // Each handler sets the other, and the second event sees the state already settled and
            // stops there.
            SecurityKeyRadioButton.Checked = !NoAuthRadioButton.Checked;
            SecKeyTextBox.Enabled = !NoAuthRadioButton.Checked;
        }

        private void SecurityKeyRadioButton_CheckedChanged(object sender, EventArgs e) {
            NoAuthRadioButton.Checked = !SecurityKeyRadioButton.Checked;
        }

        private void NoExtDeviceAuthRadioButton_CheckedChanged(object sender, EventArgs e) {
            // These three radios also sit in different panels, so each one clears the others by
            // hand when it becomes checked.
            if (NoExtDeviceAuthRadioButton.Checked) {
                DefExtKeyRadioButton.Checked = false;
                ExtDevAuthKeyRadioButton.Checked = false;
                ExtDevAuthTextBox.Enabled = false;
            }
        }

        private void DefExtKeyRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (DefExtKeyRadioButton.Checked) {
                NoExtDeviceAuthRadioButton.Checked = false;
                ExtDevAuthKeyRadioButton.Checked = false;
                ExtDevAuthTextBox.Enabled = false;
            }
        }

        private void ExtDevAuthKeyRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (ExtDevAuthKeyRadioButton.Checked) {
                NoExtDeviceAuthRadioButton.Checked = false;
                DefExtKeyRadioButton.Checked = false;
                ExtDevAuthTextBox.Enabled = true;
            }
        }

        private void LoadHtmlSummaryPage() {
            string htmlTemplateLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SummaryLayout.html");
            // The summary page receives the connection as JSON in the query string. The COB-ID
            // boxes must hold valid hex, or this throws.
            webBrowser1.Url = new Uri("file:///" + htmlTemplateLocation + "?charger={\"br\":" + Settings.values["BaudRate"] + ",\"nodeId\":" + Settings.values["NodeID"] + ",\"programmerCobId\":" + Convert.ToInt32(programmerCOBIDTextField.Text, 16) + ",\"chargerCobId\":" + Convert.ToInt32(chargerCOBIDTextField.Text, 16) + "}");
        }
    }
}
