using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KMLCreator.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, typed text and answered dialogs.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Starts the program behind its licence agreement, answered with "I Agree", and shows the main window.
        /// </summary>
        internal static frmMain Start()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            frmMain main = null;
            Answer(() => main = Program.Start(), f => Click(f, "butAgree"));
            Assert.NotNull(main);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Runs the call while a timer answers each modal dialog that it opens, in order.
        /// </summary>
        internal static void Answer(Action call, params Action<Form>[] answers)
        {
            int next = 0;
            Form last = null;
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || top == last)
                    return;
                last = top;
                Action<Form> answer = failure == null && next < answers.Length ? answers[next++] : null;
                // Answers from the dialog's own loop: Mono fires no timer inside its own tick, and an answer may open another dialog.
                top.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        if (answer == null)
                            throw failure ?? new InvalidOperationException("Unexpected dialog: " + top.Text);
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        // Closes what is left open, so that a wrong answer fails the test instead of hanging it.
                        failure = failure ?? ex;
                        top.DialogResult = DialogResult.Cancel;
                    }
                }));
            };
            timer.Start();
            try { call(); }
            finally { timer.Dispose(); }
            if (failure != null)
                throw failure;
            Assert.Equal(answers.Length, next);
        }

        internal static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        internal static void Click(Form f, string name)
        {
            Find<Button>(f, name).PerformClick();
        }

        /// <summary>
        /// Clicks a menu item by its path of texts, e.g. "&amp;Tools", "Reset"; a context menu is opened first.
        /// </summary>
        internal static void Menu(ToolStrip strip, params string[] path)
        {
            if (strip is ContextMenuStrip)
                ((ContextMenuStrip)strip).Show(Cursor.Position);
            ToolStripItemCollection items = strip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        /// <summary>
        /// The text of a Mono message box; closes it.
        /// </summary>
        internal static string Message(Form box)
        {
            string text = Field<string>(box, "msgbox_text");
            box.DialogResult = DialogResult.OK;
            return text;
        }

        /// <summary>
        /// Answers a file dialog with the given path.
        /// </summary>
        internal static void File(Form dialog, string path, string button)
        {
            dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = path;
            dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Raises a control's event as the platform would, e.g. "OnItemActivate" for a double-click.
        /// </summary>
        internal static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Selects only the given rows of a list view.
        /// </summary>
        internal static void Select(ListView lv, params int[] rows)
        {
            lv.SelectedIndices.Clear();
            foreach (int row in rows)
                lv.SelectedIndices.Add(row);
        }

        /// <summary>
        /// Answers the track editor: a title (when it can be typed), a source column, then OK.
        /// </summary>
        internal static Action<Form> Track(string title, int column)
        {
            return f =>
            {
                if (title != null)
                    Find<TextBox>(f, "txtTrackTitle").Text = title;
                Find<ComboBox>(f, "cbTrackSource").SelectedIndex = column;
                Click(f, "butOK");
            };
        }

        /// <summary>
        /// Answers the colour dialog: picks one of its basic colours, then OK.
        /// </summary>
        internal static void Colour(Form dialog, System.Drawing.Color colour)
        {
            Control swatch = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>())
                .First(c => c.GetType().Name == "SmallColorControl" && ((System.Drawing.Color)c.GetType().GetProperty("InternalColor", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(c)).ToArgb() == colour.ToArgb());
            Raise(swatch, "OnClick", EventArgs.Empty);
            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        internal static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Writes a CSV to a new temporary file and imports it by typing its path and pressing Import.
        /// </summary>
        internal static string Import(frmMain main, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllLines(path, lines);
            Find<TextBox>(main, "txtFilename").Text = path;
            Click(main, "butImport");
            WaitFor(() => !Field<System.ComponentModel.BackgroundWorker>(main, "bwImport").IsBusy);
            Application.DoEvents();
            return path;
        }

        /// <summary>
        /// The texts of one row of a list view, virtual rows included.
        /// </summary>
        internal static string[] Row(ListView lv, int index)
        {
            return lv.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }
    }
}
