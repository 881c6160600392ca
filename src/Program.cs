using System;
using System.Linq;
using System.Windows.Forms;

namespace CAN_Reprogramming_Tool {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Contains("-diagnostic")) {
                Application.Run(new CANDiagnostic());
            } else {
                Application.Run(new MainForm());
            }
        }
    }
}
