using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CAN_Reprogramming_Tool {
    public class ParallelProgForm : Form {
        protected MainForm mainForm;
        protected Dictionary<int, string> nodeIdToFile = new Dictionary<int, string>();

        public ParallelProgForm(MainForm mainForm, List<string> nodeIdCombined) : this(mainForm, nodeIdCombined, "Program Chargers", "File", "Program") {
        }

        protected ParallelProgForm(MainForm mainForm, List<string> nodeIdCombined, string title, string fileHeader, string actionText) {
            this.mainForm = mainForm;
            Text = title;
            ClientSize = new System.Drawing.Size(600, 260);
            StartPosition = FormStartPosition.CenterParent;

            ListView lvNodes = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvNodes.Columns.Add("Node Id", 70);
            lvNodes.Columns.Add(fileHeader, 500);
            foreach (string entry in nodeIdCombined) {
                int nodeId = Convert.ToInt32(entry.Substring(0, entry.IndexOf(',')));
                nodeIdToFile[nodeId] = entry.Substring(entry.IndexOf(',') + 1);
                lvNodes.Items.Add(new ListViewItem(new string[] { nodeId.ToString(), nodeIdToFile[nodeId] }));
            }

            Button btnAction = new Button { Text = actionText, DialogResult = DialogResult.OK };
            btnAction.Click += (o, e) => RunAction();
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnAction);

            Controls.Add(lvNodes);
            Controls.Add(buttons);
            AcceptButton = btnAction;
            CancelButton = btnCancel;
        }

        protected virtual void RunAction() {
            mainForm.ParallelProgramFile(nodeIdToFile.ToDictionary(pair => pair.Key, pair => new Tuple<string, string>(pair.Value, mainForm.GetDefaultCRCPath(pair.Value))));
        }
    }
}
