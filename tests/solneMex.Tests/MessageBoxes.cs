using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace solneMex.Tests
{
    /// <summary>
    /// Closes every message box the code under test opens on this thread, answering with Answer,
    /// and keeps each box's text, so a test can pass a modal box and check what it said.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly HashSet<Form> closing = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 20 };

        public MessageBoxes()
        {
            timer.Tick += (s, e) =>
            {
                // A box may belong to a worker thread, so it is closed on its own thread, once.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && closing.Add(f)).ToList())
                {
                    Texts.Add(Members.Field<string>(box, "msgbox_text"));
                    box.BeginInvoke((Action)(() => { box.DialogResult = Answer; box.Close(); }));
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }
}
