using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CAN_Reprogramming_Tool.Tests.Harness;

namespace CAN_Reprogramming_Tool.Tests {
    public class CANDiagnosticTests {
        const string SUMMARY_URL = "file:///opt/tool/SummaryLayout.html?charger={\"nodeId\":";

        static CANDiagnostic OpenDiagnostic() {
            CANDiagnostic.nodeIdToTabPage.Clear();
            CANDiagnostic form = new CANDiagnostic();
            form.Show();
            Pump(() => false, 100);
            return form;
        }

        static void NewWindow(CANDiagnostic form, int nodeId) {
            object[] args = { null, false, 0u, null, SUMMARY_URL + nodeId + ",\"br\":250}" };
            Call(CANDiagnostic.configTab, "myWebBrowserCtrl1_NewWindow3", args);
            Assert.True((bool)args[1]);
        }

        static string[] TabTitles() {
            return CANDiagnostic.tabControl.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        [Fact]
        public void StartShowsTheConfigurationPageAndEmptiesTmp() {
            string tmp = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tmp");
            bool made = !Directory.Exists(tmp);
            Directory.CreateDirectory(tmp);
            try {
                File.WriteAllText(Path.Combine(tmp, "left.bin"), "x");
                CANDiagnostic form = OpenDiagnostic();
                Assert.Empty(Directory.GetFiles(tmp));
                Assert.StartsWith("CAN Diagnostic Tool v", form.Text);
                Assert.Equal(new[] { "Configuration" }, TabTitles());
                Assert.Same(form, CANDiagnostic.configTab.webBrowser.ObjectForScripting);

                File.WriteAllText(Path.Combine(tmp, "left.bin"), "x");
                form.Close();
                Assert.Empty(Directory.GetFiles(tmp));
            } finally {
                if (made) Directory.Delete(tmp, true);
            }
        }

        [Fact]
        public void NewWindowOpensANodeTabOrSelectsItsOpenTab() {
            using (CANDiagnostic form = OpenDiagnostic()) {
                NewWindow(form, 12);
                NewWindow(form, 7);
                Assert.Equal(new[] { "Configuration", "Node Id: 12", "Node Id: 7" }, TabTitles());
                Assert.Equal(2, CANDiagnostic.tabControl.SelectedIndex);

                NewWindow(form, 12);
                Assert.Equal(3, CANDiagnostic.tabControl.TabCount);
                Assert.Equal(1, CANDiagnostic.tabControl.SelectedIndex);
                Assert.Same(form, CANDiagnostic.nodeIdToTabPage[12].webBrowser.ObjectForScripting);

                WebBrowserTab tab = CANDiagnostic.nodeIdToTabPage[12];
                Call(tab, "WebBrowser_Navigating", null, new WebBrowserNavigatingEventArgs(new Uri(SUMMARY_URL + "13,\"br\":250}"), ""));
                Assert.Equal(new[] { "Configuration", "Node Id: 7", "Node Id: 13" }, TabTitles());
                Assert.False(CANDiagnostic.nodeIdToTabPage.ContainsKey(12));

                Call(CANDiagnostic.nodeIdToTabPage[13], "WebBrowser_Navigating", null, new WebBrowserNavigatingEventArgs(new Uri(SUMMARY_URL + "13,\"br\":500}"), ""));
                Assert.Equal(new[] { "Configuration", "Node Id: 7", "Node Id: 13" }, TabTitles());
                Assert.Contains(CANDiagnostic.nodeIdToTabPage[13].thisPage, CANDiagnostic.tabControl.TabPages.Cast<TabPage>());
            }
        }

        [Fact]
        public void RightClickCloseRemovesANodeTabButNeverTheFirst() {
            using (CANDiagnostic form = OpenDiagnostic()) {
                NewWindow(form, 12);
                TabControl tabs = CANDiagnostic.tabControl;
                RightClickClose(form, tabs.GetTabRect(0));
                Assert.Equal(2, tabs.TabCount);
                RightClickClose(form, tabs.GetTabRect(1));
                Assert.Equal(new[] { "Configuration" }, TabTitles());
            }
        }

        static void RightClickClose(CANDiagnostic form, Rectangle tab) {
            Call(form, "tabControl1_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, tab.X + 2, tab.Y + 2, 0));
            ContextMenuStrip menu = Get<ContextMenuStrip>(form, "rightClickTabMenu");
            Call(form, "rightClickTabMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
            menu.Hide();
        }

        [Fact]
        public void PagesCallsRetitleUnzipAndLoadFiles() {
            using (CANDiagnostic form = OpenDiagnostic()) {
                NewWindow(form, 12);
                form.RefreshNodeIDTabTitle("12", "20", "250");
                Assert.Equal("Node Id: 20", CANDiagnostic.nodeIdToTabPage[20].thisPage.Text);
                Assert.False(CANDiagnostic.nodeIdToTabPage.ContainsKey(12));
            }

            string dir = TempDir();
            string zip = Path.Combine(dir, "package.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create)) {
                archive.CreateEntry("app/co_config.bin");
                archive.CreateEntry("app/pre_co_config.bin");
            }
            string bin = new CANDiagnostic().UnzipFileIntoBINAndCRC(zip);
            Assert.EndsWith(Path.Combine("app", "co_config.bin"), bin);
            Assert.DoesNotContain("pre_", bin);

            File.WriteAllBytes(bin, new byte[] { 1, 2, 3 });
            Assert.Equal("AQID", new CANDiagnostic().LoadFileAsBase64Str(bin));
        }
    }
}
