using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CAN_Reprogramming_Tool.Tests.Harness;

namespace CAN_Reprogramming_Tool.Tests {
    public class StartTests {
        [Fact]
        public void StartShowsSettingsVersionRuntimeCheckAndStackableConnection() {
            List<string> messages = new List<string>();
            MainForm form = OpenMainForm(MASTER_AND_SUB, messages);
            try {
                Assert.EndsWith(" v1.0.0", form.Text);
                Assert.Contains(messages, m => m.Contains("VC++ 2015 Redistribution"));
                Assert.Equal("250", Get<ComboBox>(form, "cmbBaudRate").Text);
                Assert.Equal(10, Get<NumericUpDown>(form, "numNodeID").Value);
                Assert.Equal("Conencted to stackable charger", Get<Label>(form, "connectionStatus").Text);

                Get<NumericUpDown>(form, "numNodeID").Value = 11;
                File.Delete(Path.Combine(Dir, "config.txt"));
            } finally {
                form.Close();
            }
            Assert.Contains("NodeID=11", File.ReadAllLines(Path.Combine(Dir, "config.txt")));
        }

        [Theory]
        [InlineData("", "No charger detected")]
        [InlineData("node 10 250\n1F56sub1 = 00 00 00 00\n4080sub0 = 01 00\n4080sub1 = 0b 00\n", "Connected to charger(s)")]
        public void ConnectionLineCountsTheNodesThatAnswer(string bus, string expected) {
            using (MainForm form = OpenMainForm(bus)) {
                Assert.Equal(expected, Get<Label>(form, "connectionStatus").Text);
            }
        }
    }

    public class ConfigurationTests {
        static readonly string EDS_FILE = Path.Combine(Dir, "Support", "charger.eds");

        [Fact]
        public void EdsFileSetsStatusAndCobIdsAndIsSaved() {
            using (MainForm form = OpenMainForm(MASTER_AND_SUB, null, EDS_FILE)) {
                TextBox edsBox = Get<TextBox>(form, "txtEDSFile");
                PictureBox status = Get<PictureBox>(form, "picEDSFileStatus");
                Assert.Same(Get(form, "bitmap_Good"), status.Image);
                Assert.Equal("EDS file has been loaded.", Get<ToolTip>(form, "ToolTip").GetToolTip(status));
                Assert.Equal("580", Get<TextBox>(form, "chargerCOBIDTextField").Text);
                Assert.Equal("600", Get<TextBox>(form, "programmerCOBIDTextField").Text);

                edsBox.Text = Path.Combine(Dir, "missing.eds");
                Assert.Same(Get(form, "bitmap_Bad"), status.Image);
                Assert.Equal("600", Get<TextBox>(form, "chargerCOBIDTextField").Text);
                Assert.False(Get<TextBox>(form, "chargerCOBIDTextField").ReadOnly);
                Assert.Equal(EDS_FILE, Settings.values["EDSFilePath"]);

                Settings.values["EDSFilePath"] = "";
                edsBox.Text = EDS_FILE;
                Assert.Equal(EDS_FILE, Settings.values["EDSFilePath"]);
            }
        }

        [Fact]
        public void ReadEdsFileTakesHexNodeIdAndDecimalValues() {
            string eds = Path.Combine(TempDir(), "values.eds");
            File.WriteAllText(eds, "[1200]\nParameterName=SDO\nSubNumber=3\n\n[1200sub0]\nParameterName=Count\nDefaultValue=2\n\n" +
                "[1200sub1]\nParameterName=Rx\nDefaultValue=$NODEID+0x600\n\n[1200sub2]\nParameterName=Tx\nDefaultValue=0x5A0\n\n[1018]\nParameterName=Identity\n\n" +
                "[1008]\nParameterName=Device name\nSubNumber=1\n\n[1008sub0]\nParameterName=Name\nDefaultValue=\n");
            using (MainForm form = OpenMainForm("")) {
                Assert.True((bool)Call(form, "ReadEDSFile", eds));
                var objects = Get<Dictionary<string, Dictionary<int, MainForm.PDO>>>(form, "objectIDToSubIdxPDO");
                Assert.Equal(new[] { 2, 0x600, 0x5A0 }, objects["1200"].Values.Select(p => p.defaultValue));
                Assert.Equal("Identity", objects["1018"][0].parameterName);
                Assert.Equal(0, objects["1008"][0].defaultValue);

                File.WriteAllText(eds, "[1300sub1]\nParameterName=Orphan\nDefaultValue=1\n");
                Assert.Throws<KeyNotFoundException>(() => Call(form, "ReadEDSFile", eds));
                Assert.False((bool)Call(form, "ReadEDSFile", Path.Combine(Dir, "missing.eds")));
            }
        }

        [Fact]
        public void OverrideMakesCobIdEditableAndLoadedEdsPassesCobIdsInDecimal() {
            using (MainForm form = OpenMainForm("", null, EDS_FILE)) {
                TextBox programmer = Get<TextBox>(form, "programmerCOBIDTextField");
                TextBox charger = Get<TextBox>(form, "chargerCOBIDTextField");
                Call(form, "programmerCOBIDOverwriteBtn_Click", null, EventArgs.Empty);
                Call(form, "chargerCOBIDOverwriteBtn_Click", null, EventArgs.Empty);
                Assert.False(programmer.ReadOnly);
                Assert.False(charger.ReadOnly);

                programmer.Text = "601";
                Assert.Contains("-programmer_COBId 1537 -charger_COBId 1408", UtilityArguments(form));
                charger.Text = "xyz";
                Assert.DoesNotContain("-charger_COBId", UtilityArguments(form));

                Get<TextBox>(form, "txtEDSFile").Text = Path.Combine(Dir, "config.txt");
                Assert.DoesNotContain("COBId", UtilityArguments(form));
            }
        }

        static string UtilityArguments(MainForm form) {
            return ((Process)Call(form, "GetPCANExeProcess", "-mode 1")).StartInfo.Arguments;
        }

        [Fact]
        public void DetectSettingsFindsTheNodesAndTakesTheMaster() {
            using (MainForm form = OpenMainForm(Node(12, "4080sub0 = 01 00", "4080sub1 = 0b 00") + Node(11))) {
                Get<ComboBox>(form, "cmbBaudRate").Text = "125";
                Get<NumericUpDown>(form, "numNodeID").Value = 5;
                List<string> messages = Answer(() => Call(form, "detectSettingsBtn_Click", null, EventArgs.Empty));

                Assert.Equal("Detected Chargers: Detected the following NodeIds: \nNodeId: 11 \nNodeId: 12 Master\nBaudRate: 250\n\nSelecting 12\n", messages.Single());
                Assert.Equal(12, Get<NumericUpDown>(form, "numNodeID").Value);
                Assert.Equal("250", Settings.values["BaudRate"]);
                Assert.Same(Get(form, "bitmap_Good"), Get<PictureBox>(form, "picDetectSettingsStatus").Image);
            }
        }

        [Fact]
        public void DetectSettingsWithScanListTakesTheLowestNodeWhenNoneIsMaster() {
            string scanFile = Path.Combine(Dir, "Support", "nodeIdScan.txt");
            File.WriteAllText(scanFile, "12\n11\n");
            try {
                using (MainForm form = OpenMainForm(Node(12) + Node(11) + Node(10))) {
                    List<string> messages = Answer(() => Call(form, "detectSettingsBtn_Click", null, EventArgs.Empty));
                    Assert.EndsWith("Selecting 11\n", messages.Single());
                    Assert.DoesNotContain("NodeId: 10", messages.Single());

                    WriteBus("");
                    messages = Answer(() => Call(form, "detectSettingsBtn_Click", null, EventArgs.Empty));
                    Assert.Equal("No Valid Node Detected: No Valid Node Detected", messages.Single());
                    Assert.Same(Get(form, "bitmap_Bad"), Get<PictureBox>(form, "picDetectSettingsStatus").Image);
                }
            } finally {
                File.Delete(scanFile);
            }
        }

        [Fact]
        public void DetectSettingsWithoutEdsFilesSaysSo() {
            File.Move(EDS_FILE, EDS_FILE + ".away");
            try {
                using (MainForm form = OpenMainForm("")) {
                    List<string> messages = Answer(() => Call(form, "detectSettingsBtn_Click", null, EventArgs.Empty));
                    Assert.StartsWith("Error: No .eds files exist inside ", messages.Single());
                }
            } finally {
                File.Move(EDS_FILE + ".away", EDS_FILE);
            }
        }
    }

    public class SummaryTabTests {
        [Fact]
        public void SummaryTabLoadsThePageWithTheConnection() {
            using (MainForm form = OpenMainForm(Node(10))) {
                Get<TabControl>(form, "tcMain").SelectedIndex = 1;
                Assert.False(Get<Button>(form, "btnExecute").Visible);

                Get<TextBox>(form, "chargerCOBIDTextField").Text = "not hex";
                Assert.Throws<FormatException>(() => Call(form, "LoadHtmlSummaryPage"));
            }
            string page = RenderPage(Path.Combine(Dir, "SummaryLayout.html") + "?charger={\"br\":250,\"nodeId\":10,\"programmerCobId\":1408,\"chargerCobId\":1536}");
            Assert.Contains("<td id=\"nodeId\">10</td>", page);
            Assert.Contains("<td id=\"baudRate\">250 kbit/s</td>", page);
            Assert.Contains("<td id=\"programmerCobId\">0x580</td>", page);
            Assert.Contains("<td id=\"chargerCobId\">0x600</td>", page);
        }
    }
}
