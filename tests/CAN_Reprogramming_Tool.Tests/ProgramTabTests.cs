/*
 * Exercises the reprogramming form's file checks, programming, log download and serial number read
 * through a test harness. Each test builds temporary bin and CRC files, opens the main form
 * against a scripted node answer, then drives controls or calls private members by name.
 * Assertions fall on status images, message text, the programming log and the files written.
 * Download and log-file assertions run only after the using block has disposed the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static CAN_Reprogramming_Tool.Tests.Harness;

namespace CAN_Reprogramming_Tool.Tests {
    /// <summary>
    /// Covers what follows a bin path being entered: CRC validation, hardware compatibility, the
    /// companion CRC file and the prompts it can raise.
    /// </summary>
    public class SourceFileTests {
        [Fact]
        public void SourceFileIsCheckedAndItsCrcFileFoundAndAuthNoticeShown() {
            // The trailing 4660 is written into the bin as a data tag; naming it in AuthReqParams
            // below is what brings up the authentication notice.
            string bin = MakeBin(TempDir(), 1, 2, 0, 1, 4660);
            string crcFile = MakeCRCFile(bin, "crc_s.txt", "nodeId(10)");
            using (MainForm form = OpenMainForm(Node(10))) {
                // Set before the path is typed, since the check runs when the Text changes; with
                // "17,4660" a single listed tag matching is enough.
                Settings.values["AuthReqParams"] = "17,4660";
                // The file check fires on this assignment, and exactly one message is expected
                // from it.
                List<string> messages = Answer(() => Get<TextBox>(form, "txtSelectedFile").Text = bin);

                Assert.Same(Get(form, "bitmap_Good"), Get<PictureBox>(form, "picSourceFileStatus").Image);
                Assert.Equal(crcFile, Get<TextBox>(form, "txtCRCFile").Text);
                Assert.Same(Get(form, "bitmap_Good"), Get<PictureBox>(form, "picCRCFileStatus").Image);
                Assert.StartsWith("External Device Authentication Notification: ", messages.Single());

                // A CRC file holding only a node id has no matching overallCRC, so its status
                // turns bad. The box is cleared first because assigning the same text again raises
                // no TextChanged.
                File.WriteAllText(crcFile, "nodeId(10)\n");
                Get<TextBox>(form, "txtCRCFile").Text = "";
                Get<TextBox>(form, "txtCRCFile").Text = crcFile;
                Assert.Same(Get(form, "bitmap_Bad"), Get<PictureBox>(form, "picCRCFileStatus").Image);
            }
        }

        [Fact]
        public void CrcFileWithPromptSecShowsTheSecurityTab() {
            string bin = MakeBin(TempDir(), 1, 2, 0, 1);
            // The promptSec entry in the CRC file is what asks for a security key.
            MakeCRCFile(bin, "crc_s.txt", "promptSec");
            using (MainForm form = OpenMainForm(Node(10))) {
                TabControl tabs = Get<TabControl>(form, "tcMain");
                TabPage secAuth = Get<TabPage>(form, "tpSecAuth");
                // The security tab is absent until a CRC file requests it.
                Assert.DoesNotContain(secAuth, tabs.TabPages.Cast<TabPage>());

                List<string> messages = Answer(() => Get<TextBox>(form, "txtSelectedFile").Text = bin);
                Assert.StartsWith("Security Key Required: ", messages.Single());
                Assert.Same(secAuth, tabs.SelectedTab);
                Assert.False(Get<GroupBox>(form, "ExtDevAuthGroup").Visible);

                // Clearing the CRC path removes the tab again.
                Get<TextBox>(form, "txtCRCFile").Text = "";
                Assert.DoesNotContain(secAuth, tabs.TabPages.Cast<TabPage>());
            }
        }

        [Fact]
        public void Crc16MatchesTheCcittCheckValue() {
            // Only the first 9 bytes are hashed, so "xyz" must be ignored. The result is the
            // standard CCITT check value for "123456789", 0x29B1.
            Assert.Equal(0x29B1, CRC.CalcCRC.crc16_ccitt_table(Encoding.ASCII.GetBytes("123456789xyz"), 9));
        }

        [Fact]
        public void FirstRecordCrcRejectsACorruptedOrEmptyRecord() {
            string bin = MakeBin(TempDir(), 1, 2, 0, 1);
            using (MainForm form = OpenMainForm("")) {
                Assert.True((bool)Call(form, "CRCCheckSoftwareFile", bin));
                byte[] bytes = File.ReadAllBytes(bin);
                // Flipping one bit at offset 10 must break the record CRC.
                bytes[10] ^= 0x01;
                File.WriteAllBytes(bin, bytes);
                Assert.False((bool)Call(form, "CRCCheckSoftwareFile", bin));
                // The flipped bit is still in the buffer, so this case also zeroes the first byte
                // on top of it.
                bytes[0] = 0;
                File.WriteAllBytes(bin, bytes);
                Assert.False((bool)Call(form, "CRCCheckSoftwareFile", bin));
            }
        }

        /// <summary>
        /// Judging by the messages, the scripted charger reports variant 1 and hardware 2.3. Case
        /// three builds a minimum of 2.4 from minMajor 2 and minMinor 4, which is above 2.3 and is
        /// refused. The last case has the charger never answer.
        /// </summary>
        [Theory]
        [InlineData(true, 2, 2, 0, 1, "Bin hardware variant does not match charger hardware variant.")]
        [InlineData(true, 1, 1, 0, 1, "Bin file supports maximum hardware version up to: 1\nCharger hardware version: 2.")]
        [InlineData(true, 1, 2, 4, 2, "Bin file supports minimum hardware version of: 2.4\nCharger hardware version: 2.3")]
        [InlineData(false, 1, 2, 0, 1, "Error retrieving hardware information from charger")]
        public void HardwareCheckRefusesAnIncompatibleOrSilentCharger(bool chargerAnswers, byte variant, byte maxMajor, byte minMinor, byte minMajor, string error) {
            string bin = MakeBin(TempDir(), variant, maxMajor, minMinor, minMajor);
            using (MainForm form = OpenMainForm(chargerAnswers ? Node(10) : "")) {
                // The method fills the second slot with its error text, which is read back below.
                object[] args = { bin, null };
                Assert.False((bool)Call(form, "HWCompatibilityCheckSoftwareFile", args));
                Assert.EndsWith(error, (string)args[1]);
            }
        }

        [Fact]
        public void RequireAuthLooksForADataTagNamedInAuthReqParams() {
            string dir = TempDir();
            using (MainForm form = OpenMainForm("")) {
                // The bin carries tags 0x0505 and 4660. With no setting it is refused, "4660" is
                // accepted and "17" is refused. A bin without tags is refused even when "4660" is
                // set.
                string bin = MakeBin(dir, 1, 2, 0, 1, 0x0505, 4660);
                Assert.False((bool)Call(form, "RequireAuth", bin));
                Settings.values["AuthReqParams"] = "4660";
                Assert.True((bool)Call(form, "RequireAuth", bin));
                Settings.values["AuthReqParams"] = "17";
                Assert.False((bool)Call(form, "RequireAuth", bin));
                Settings.values["AuthReqParams"] = "4660";
                Assert.False((bool)Call(form, "RequireAuth", MakeBin(dir, 1, 2, 0, 1)));
            }
        }

        [Fact]
        public void CrcFileGivesTheLastUpperCaseCrcPaddedAndTheLastNodeId() {
            string crcFile = Path.Combine(TempDir(), "crc.txt");
            // The lower-case "ff" is skipped, so the last upper-case CRC, A3, wins and is padded
            // to four digits as "00A3". The last nodeId, 12, wins over 5.
            File.WriteAllText(crcFile, "overallCRC(1234)\nnodeId(5)\noverallCRC(A3)\noverallCRC(ff)\nnodeId(12)\n");
            using (MainForm form = OpenMainForm("")) {
                Assert.Equal("00A3", Call(form, "GetFileCRC", crcFile));
                Assert.Equal("12", Call(form, "GetNodeIDFromFile", crcFile));
                // A missing file gives an empty node id rather than an exception.
                Assert.Equal("", Call(form, "GetNodeIDFromFile", crcFile + ".missing"));
            }
        }
    }

    public class ProgrammingTests {
        [Theory]
        [InlineData(true, "Programming completed!", "CRC Matched.")]
        [InlineData(false, "CRC check failed.", "CRC Mismatched.")]
        public void ProgramOneChargerThenChecksItsCrc(bool crcOfTheBin, string status, string crcResult) {
            string bin = MakeBin(TempDir(), 1, 2, 0, 1);
            // The CRC file also fixes the node and the baud rate used for the run.
            string crcFile = MakeCRCFile(bin, "crc_s.txt", "nodeId(10)", "baudRate(250)");
            if (!crcOfTheBin) {
                // Replacing the file with overallCRC(0) makes the check after programming
                // mismatch.
                File.WriteAllText(crcFile, "overallCRC(0)\n");
            }
            using (MainForm form = OpenMainForm(Node(10))) {
                Get<TextBox>(form, "txtSelectedFile").Text = bin;
                Assert.Equal(status, RunTask(form, 2));
                Assert.Contains(crcResult, Get<TextBox>(form, "txtProgrammingLog").Text);
            }
        }

        [Fact]
        public void ProgramMasterAndSubNodesThenChecksEachCrcAtTheSavedNode() {
            string bin = MakeBin(TempDir(), 1, 2, 0, 1);
            MakeCRCFile(bin, "crc_s.txt");
            using (MainForm form = OpenMainForm(MASTER_AND_SUB)) {
                Get<TextBox>(form, "txtSelectedFile").Text = bin;
                Assert.Equal("Programming completed!", RunTask(form, 2, "Program"));
                string log = Get<TextBox>(form, "txtProgrammingLog").Text;
                // Splitting on the phrase yields one more piece than there are matches, so 3
                // pieces means two matched nodes.
                Assert.Equal(2, log.Split(new[] { "CRC Matched." }, StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void SecurityKeysReachTheUtilityButNotTheLog() {
            string bin = MakeBin(TempDir(), 1, 2, 0, 1);
            using (MainForm form = OpenMainForm(Node(10, "secKey = K3Y"))) {
                Get<RadioButton>(form, "SecurityKeyRadioButton").Checked = true;
                Get<TextBox>(form, "SecKeyTextBox").Text = "K3Y";
                Get<RadioButton>(form, "ExtDevAuthKeyRadioButton").Checked = true;
                Get<TextBox>(form, "ExtDevAuthTextBox").Text = "XYZ";
                // Called directly, so only the programming step runs and no CRC check follows.
                Assert.True((bool)Call(form, "ProgramFileToCharger", "10", bin));
                // The condition never holds, so this pumps for the whole 300 allowance and lets
                // queued log lines reach the textbox.
                Pump(() => false, 300);
                string log = Get<TextBox>(form, "txtProgrammingLog").Text;
                // Both keys are replaced by "****" in the logged command line, while the scripted
                // node still receives the real key.
                Assert.Contains("-mode 0 -sec \"****\" -unhideKey \"****\" -br 250", log);
                Assert.DoesNotContain("K3Y", log);
                Assert.DoesNotContain("XYZ", log);

                Get<RadioButton>(form, "NoAuthRadioButton").Checked = true;
                Get<RadioButton>(form, "NoExtDeviceAuthRadioButton").Checked = true;
                Get<TextBox>(form, "txtSelectedFile").Text = bin;
                // Without a key, the scripted node no longer accepts the run and it ends in error.
                // The log shows the no-auth flags instead of the masked keys.
                Assert.Equal("Error during programming.", RunTask(form, 2));
                Assert.Contains("-mode 0 -noAuth -skipUnhideParam -br 250", Get<TextBox>(form, "txtProgrammingLog").Text);
            }
        }

        [Fact]
        public void QuoteArgumentDropsQuotesAndDoublesTrailingBackslashes() {
            using (MainForm form = OpenMainForm("")) {
                // The input a\"bc\\ loses its quote. The backslash before b stays single, and the
                // two trailing ones double to four so they cannot escape the closing quote.
                Assert.Equal("\"a\\bc\\\\\\\\\"", Call(form, "QuoteArgument", "a\\\"bc\\\\"));
            }
        }

        [Fact]
        public void ProgrammingLogLinesAreAppendedToTheTemplatesFile() {
            string dir = TempDir();
            using (MainForm form = OpenMainForm("")) {
                // #USER# and #DATE# in the template are replaced to name the log file.
                Set(form, "logFileTpl", Path.Combine(dir, "log_#USER#_#DATE#.txt"));
                Call(form, "AddTextToProgrammingLog", "first");
                // The trailing blank lines are not written, and each line ends in a bare \n in the
                // file.
                Call(form, "AddTextToProgrammingLog", "second\r\n\r\n");
                // With a directory as the template, the line still reaches the textbox, but no
                // second file appears, as the Single() below proves.
                Set(form, "logFileTpl", dir);
                Call(form, "AddTextToProgrammingLog", "third");
                Assert.EndsWith("third" + Environment.NewLine, Get<TextBox>(form, "txtProgrammingLog").Text);
            }
            string logFile = Directory.GetFiles(dir).Single();
            // The date part uses the yyyyMMdd format.
            Assert.EndsWith("_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", logFile);
            Assert.DoesNotContain("#USER#", logFile);
            Assert.Equal("first\nsecond\n", File.ReadAllText(logFile));
        }
    }

    public class DownloadTests {
        [Fact]
        public void DownloadOneChargersLog() {
            string logFile = Path.Combine(TempDir(), "log.bin");
            using (MainForm form = OpenMainForm(Node(10))) {
                Get<TextBox>(form, "txtSaveFile").Text = logFile;
                Assert.Equal("Download completed!", RunTask(form, 3));
            }
            Assert.Equal(new byte[] { 0x4c, 0x4f, 0x47, 0x00 }, File.ReadAllBytes(logFile));
        }

        [Fact]
        public void DownloadSeveralChargersLogsOneFileANode() {
            string dir = TempDir();
            using (MainForm form = OpenMainForm(MASTER_AND_SUB)) {
                // With several nodes, the node id is inserted before the extension, giving one
                // file per node.
                Get<TextBox>(form, "txtSaveFile").Text = Path.Combine(dir, "log.bin");
                Assert.Equal("Download completed!", RunTask(form, 3, "Download"));
            }
            // Each node's scripted log differs in its last byte, which proves each file came from
            // its own node.
            Assert.Equal(new byte[] { 0x4c, 0x4f, 0x47, 0x00 }, File.ReadAllBytes(Path.Combine(dir, "log_10.bin")));
            Assert.Equal(new byte[] { 0x4c, 0x4f, 0x47, 0x01 }, File.ReadAllBytes(Path.Combine(dir, "log_11.bin")));
        }
    }

    public class SerialNumberTests {
        [Theory]
        [InlineData("1018sub2 = 05 31 08 01", "D123453205112345")]
        [InlineData("1018sub2 = 31 41 42 43", "BELVOLOR1ABC3205112345")]
        public void SerialNumberJoinsPartNumberYearWeekAndUniqueNumber(string partNumber, string expected) {
            // Only the part number reply differs between cases, so the shared tail of both
            // expected strings comes from the node's other answers.
            using (MainForm form = OpenMainForm(Node(10, partNumber))) {
                Assert.Equal(expected, Call(form, "GetChargerSerialNum"));
            }
        }

        [Fact]
        public void SerialNumberIsUnknownWhenTheReadFails() {
            using (MainForm form = OpenMainForm("")) {
                // With no answers from the charger, the placeholder text is returned instead.
                Assert.Equal("<SERIAL NUM UNKNOWN>", Call(form, "GetChargerSerialNum"));
            }
        }
    }
}
