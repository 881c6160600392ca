using System;
using System.Windows.Forms;

namespace CAN_Reprogramming_Tool {
    public class NewProgressBar : ProgressBar {
        const int TICK_MS = 100;
        Timer timer = new Timer { Interval = TICK_MS };
        decimal timedStep;
        decimal timedMax;

        public decimal RealValue { get; private set; }

        public NewProgressBar() {
            timer.Tick += (o, e) => {
                SetValue(Math.Min(RealValue + timedStep, timedMax));
                if (RealValue >= timedMax) {
                    timer.Stop();
                }
            };
        }

        public void SetValue(decimal value) {
            RealValue = Math.Max(Minimum, Math.Min(Maximum, value));
            Value = (int)RealValue;
        }

        public void AddValue(decimal value) {
            SetValue(RealValue + value);
        }

        public void StartTimedProgress(int seconds, int maxPercent) {
            if (InvokeRequired) {
                BeginInvoke(new Action<int, int>(StartTimedProgress), seconds, maxPercent);
                return;
            }
            timedMax = maxPercent;
            timedStep = (maxPercent - RealValue) / Math.Max(1, seconds * 1000 / TICK_MS);
            timer.Start();
        }

        public void HaltTimedProgress() {
            if (InvokeRequired) {
                BeginInvoke(new Action(HaltTimedProgress));
                return;
            }
            timer.Stop();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
