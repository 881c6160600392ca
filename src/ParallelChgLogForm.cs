using System;
using System.Collections.Generic;
using System.Linq;

namespace CAN_Reprogramming_Tool {
    public class ParallelChgLogForm : ParallelProgForm {
        public ParallelChgLogForm(MainForm mainForm, List<string> nodeIdCombined) : base(mainForm, nodeIdCombined, "Download Charger Logs", "Log File", "Download") {
        }

        protected override void RunAction() {
            mainForm.DownloadLogsFromCharger(nodeIdToFile.ToDictionary(pair => pair.Key, pair => new Tuple<string, string>(pair.Value, "")));
        }
    }
}
