using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace solneMex.Tests
{
    /// <summary>
    /// Answers the modal windows the code under test opens on this thread, as a user would: each
    /// file dialog is taken to the folder of the next path in Paths, given that file name and
    /// confirmed (through Mono's own dialog controls); each form whose type name is a key of
    /// Actions gets that action once each time it is shown. Message boxes are left to MessageBoxes.
    /// </summary>
    internal sealed class Modals : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly Queue<string> Paths = new Queue<string>();
        public readonly Dictionary<string, Action<Form>> Actions = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 30 };

        public Modals()
        {
            timer.Tick += (s, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                seen.IntersectWith(open);
                foreach (Form form in open.Where(seen.Add))
                {
                    var dialog = form.GetType().GetField("owner", Any)?.GetValue(form) as FileDialog;
                    if (dialog != null && Paths.Count > 0)
                        form.BeginInvoke(new Action<FileDialog, string>(Answer), dialog, Paths.Dequeue());
                    else if (Actions.TryGetValue(form.GetType().Name, out Action<Form> action))
                        form.BeginInvoke(action, form);
                }
            };
            timer.Start();
        }

        private static void Answer(FileDialog dialog, string path)
        {
            object view = typeof(FileDialog).GetField("mwfFileView", Any).GetValue(dialog);
            view.GetType().GetMethod("ChangeDirectory", Any, null, new[] { typeof(object), typeof(string), typeof(string) }, null)
                .Invoke(view, new[] { null, Path.GetDirectoryName(path), typeof(FileDialog).GetProperty("CustomFilter", Any).GetValue(dialog) });
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = Path.GetFileName(path);
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        }

        public void Dispose() => timer.Dispose();
    }
}
