using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAN_Reprogramming_Tool.Tests {
    /// <summary>
    /// Runs the program's forms in the test output folder, where the stand-in utility reads the bus.txt each test writes.
    /// </summary>
    static class Harness {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static Harness() {
            // The program must find its files beside itself, not in the working directory
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }

        /// <summary>
        /// A node at 250 kbit/s; the entries given come first and so win over the defaults.
        /// </summary>
        public static string Node(int nodeId, params string[] entries) {
            return "node " + nodeId + " 250\n" + string.Join("\n", entries) + "\n" +
                "1F56sub0 = 01\n1F56sub1 = 34 12 00 00\n4080sub0 = 00 00\n1018sub2 = 05 31 08 01\n" +
                "1018sub4 = 39 30 50 6a\n2F00sub1 = 4c 4f 47 0" + nodeId % 10 + "\nds3 = 01 00 02 03\n";
        }

        public static readonly string MASTER_AND_SUB = Node(10, "4080sub0 = 01 00", "4080sub1 = 0b 00") + Node(11);

        public static void WriteBus(string text) {
            File.WriteAllText(Path.Combine(Dir, "bus.txt"), text);
        }

        public static string TempDir() {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A bin: a first record (type 4) with its CRC, a header record with the hardware fields and
        /// a payload, then, given tag indexes, a data record and its COBS data tags.
        /// </summary>
        public static string MakeBin(string dir, byte variant, byte maxMajor, byte minMinor, byte minMajor, params ushort[] tagIndexes) {
            byte[] file = new byte[84];
            file[0] = 40;
            file[4] = 4;
            byte[] crcBytes = file.Take(38).Concat(new byte[] { 0xFF, 0xFF }).ToArray();
            BitConverter.GetBytes(CRC.CalcCRC.crc16_ccitt_table(crcBytes, 40)).CopyTo(file, 38);
            file[40] = 40;
            file[44] = 1;
            file[46] = variant;
            file[68] = 4;
            file[72] = maxMajor;
            file[74] = minMinor;
            file[75] = minMajor;
            List<byte> bin = file.ToList();
            if (tagIndexes.Length > 0) {
                bin.AddRange(new byte[] { 6, 0, 0, 0, 2, 0 });
                foreach (ushort index in tagIndexes) {
                    bin.AddRange(new byte[] { 5, 1, 1, (byte)index, (byte)(index >> 8), 0 });
                }
            }
            string path = Path.Combine(dir, "app.bin");
            File.WriteAllBytes(path, bin.ToArray());
            return path;
        }

        /// <summary>
        /// A CRC file for the bin, as the stand-in's programming stores it.
        /// </summary>
        public static string MakeCRCFile(string binPath, string name, params string[] lines) {
            byte[] bin = File.ReadAllBytes(binPath);
            string path = Path.Combine(Path.GetDirectoryName(binPath), name);
            File.WriteAllLines(path, new[] { "overallCRC(" + CRC.CalcCRC.crc16_ccitt_table(bin, bin.Length).ToString("X4") + ")" }.Concat(lines));
            return path;
        }

        /// <summary>
        /// The page's DOM after its scripts ran, in headless Chromium.
        /// </summary>
        public static string RenderPage(string pathAndQuery) {
            ProcessStartInfo chromium = new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run " +
                "--disable-background-networking --disable-component-update --disable-sync --user-data-dir=" + TempDir() +
                " --dump-dom \"file://" + pathAndQuery.Replace("\"", "%22") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(chromium)) {
                string dom = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return dom;
            }
        }

        public static MainForm OpenMainForm(string bus, List<string> messages = null, string edsFile = "") {
            WriteBus(bus);
            Settings.values["EDSFilePath"] = edsFile;
            Settings.values["BaudRate"] = "250";
            Settings.values["NodeID"] = "10";
            Settings.values["PCANChannel"] = "1";
            Settings.values["Timeout"] = "15";
            Settings.values.Remove("AuthReqParams");
            MainForm form = null;
            List<string> seen = Answer(() => { form = new MainForm(); form.Show(); });
            messages?.AddRange(seen);
            return form;
        }

        /// <summary>
        /// Runs a task of the Program or Download tab through the execute button, pressing the
        /// named button of the dialog it may open, and waits for the task to end; returns the status line.
        /// </summary>
        public static string RunTask(MainForm form, int tab, string press = null) {
            Get<TabControl>(form, "tcMain").SelectedIndex = tab;
            Answer(() => Call(form, "btnExecute_Click", null, EventArgs.Empty), press);
            Assert.True(Pump(() => Get<Button>(form, "btnExecute").Enabled, 90000));
            return Get<Label>(form, "lblProgrammingStatus").Text;
        }

        /// <summary>
        /// Runs the action while message boxes are closed (their caption and text are returned) and
        /// the button named press is clicked on any other dialog.
        /// </summary>
        public static List<string> Answer(Action action, string press = null) {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (o, e) => {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
                    if (dialog.GetType().Name == "MessageBoxForm") {
                        seen.Add(dialog.Text + ": " + Get(dialog, "msgbox_text"));
                        dialog.Close();
                    } else if (press != null) {
                        AllControls(dialog).OfType<Button>().First(b => b.Text == press).PerformClick();
                    }
                }
            };
            timer.Start();
            try {
                action();
                Pump(() => false, 300);
            } finally {
                timer.Dispose();
            }
            return seen;
        }

        public static IEnumerable<Control> AllControls(Control parent) {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        /// <summary>
        /// Pumps the message loop until done() or the time runs out; returns done().
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds) {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return done();
        }

        public static object Get(object target, string name) {
            for (Type type = target.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, ANY);
                if (field != null) return field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, ANY);
                if (property != null) return property.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        public static T Get<T>(object target, string name) {
            return (T)Get(target, name);
        }

        public static void Set(object target, string name, object value) {
            target.GetType().GetField(name, ANY).SetValue(target, value);
        }

        /// <summary>
        /// Calls a private method; an exception it throws is thrown as it is.
        /// </summary>
        public static object Call(object target, string name, params object[] args) {
            try {
                return target.GetType().GetMethods(ANY).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
    }
}
