using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using GALNEREX.OCS.ganhoweb;
using Infragistics.Win.UltraWinGrid;
using Taldavia.Fx.CORE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALNEREX.Tests
{
    /// <summary>The server stand-in on a free loopback port with its seed, and the screen as Program opens it.</summary>
    public abstract class ScreenTest : IDisposable
    {
        protected readonly AppServer.Server server;
        protected readonly ONM_GHHMYSGwanRi screen;
        protected readonly List<string> messages = new List<string>();
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();

        protected ScreenTest()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped so the server can
            // bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server = new AppServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            server.Start(prefix);
            // This must be set before the screen is created, because the screen loads its data
            // when it opens.
            DsRequest.ServerUrl = prefix;
            screen = Program.CreateScreen();
            screen.Show();
            // Processes the messages queued by showing the screen, so its startup work finishes
            // before a test begins.
            Application.DoEvents();
        }

        public void Dispose()
        {
            screen.Dispose();
            server.Stop();
        }

        protected UltraGrid Grid1 => Find<UltraGrid>("ultraGrid1");
        protected UltraGrid Grid2 => Find<UltraGrid>("ultraGrid2");
        protected DataTable Items => server.Data.Tables["items"];
        protected DataTable Elements => server.Data.Tables["elements"];

        /// <summary>
        /// Searches every nested control and throws unless exactly one has the name.
        /// </summary>
        protected T Find<T>(string name) where T : Control => (T)screen.Controls.Find(name, true).Single();

        /// <summary>Does a step, answering each modal box or popup that it opens with the next answer, in order.</summary>
        protected void Do(Action step, params Action<Form>[] modalAnswers)
        {
            // Clears any answers left over from an earlier call that failed.
            answers.Clear();
            foreach (Action<Form> a in modalAnswers) answers.Enqueue(a);
            // A form stays in OpenForms for a while after it is answered. This set keeps later
            // ticks from answering it twice.
            var handled = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, so it still fires inside the modal loop
            // that the step blocks in.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                if (modal == null) return;
                handled.Add(modal);
                // The text is recorded only from forms with a private msgbox_text field. Other
                // popups are answered without recording anything.
                FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) messages.Add((string)text.GetValue(modal));
                if (answers.Count > 0) answers.Dequeue()(modal);
                else { messages.Add("unexpected: " + modal.Text); modal.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try { step(); }
            finally { timer.Dispose(); }
            Application.DoEvents();
            // Every queued answer must have been used, so a box that never appeared fails the
            // test.
            Assert.Empty(answers);
        }

        protected void Click(string button, params Action<Form>[] modalAnswers)
        {
            Do(() => Find<Button>(button).PerformClick(), modalAnswers);
        }

        /// <summary>Right-clicks the cell through the grid's MouseDown, as a user's click reaches it, and picks the entry of the menu it shows.</summary>
        protected void RightClick(UltraGrid grid, UltraGridCell cell, string entry, params Action<Form>[] modalAnswers)
        {
            // The point is taken 5 pixels inside the cell's top-left corner.
            Rectangle at = grid.GetCellDisplayRectangle(grid.Columns[cell.Column.Key].Index, cell.Row.Index, false);
            Do(() =>
            {
                // Mono's menu runs its own loop, where timers don't tick; a posted call picks the entry, as Mono does on a click.
                grid.BeginInvoke((Action)(() =>
                {
                    ContextMenu menu = (ContextMenu)screen.GetType().GetField("mnuGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                    typeof(ContextMenu).GetMethod("Hide", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
                    menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == entry).PerformClick();
                }));
                // Calling the protected OnMouseDown raises MouseDown, so the screen's own handler
                // opens the menu.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X + 5, at.Y + 5, 0) });
            }, modalAnswers);
        }

        /// <summary>
        /// Setting DialogResult closes the modal form with that result.
        /// </summary>
        protected static Action<Form> Press(DialogResult result) => f => f.DialogResult = result;
        protected static readonly Action<Form> Ok = Press(DialogResult.OK), Yes = Press(DialogResult.Yes), No = Press(DialogResult.No), Cancel = Press(DialogResult.Cancel);

        /// <summary>In a code help popup: searches for the text, then picks the row of that code.</summary>
        protected Action<Form> Pick(string search, string code, List<string> listed = null) => f =>
        {
            f.Controls.Find("txtSrhTxt", true)[0].Text = search;
            ((Button)f.Controls.Find("btnSearch", true)[0]).PerformClick();
            DataGridView list = (DataGridView)f.Controls.Find("grdList", true)[0];
            // When a list is given, it receives the first column of every row the search returned.
            listed?.AddRange(list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
            // First throws if the code is not among the results.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == code).Cells[0];
            ((Button)f.Controls.Find("btnSelect", true)[0]).PerformClick();
        };

        /// <summary>
        /// Enumerates the data rows of the band under every parent, not only one parent's children.
        /// </summary>
        protected static IEnumerable<UltraGridRow> RowsOf(UltraGrid grid, int band = 0) =>
            grid.DisplayLayout.Bands[band].GetRowEnumerator(GridRowType.DataRow).Cast<UltraGridRow>();

        /// <summary>
        /// Single throws unless exactly one row in the band holds the value.
        /// </summary>
        protected static UltraGridRow Row(UltraGrid grid, string key, string value, int band = 0) =>
            RowsOf(grid, band).Single(r => r.Cells[key].Value.ToString() == value);

        /// <summary>
        /// A null Value throws, while DBNull gives an empty string.
        /// </summary>
        protected static string Cell(UltraGridRow row, string key) => row.Cells[key].Value.ToString();

        /// <summary>Selects the row as a user clicking it does: it becomes active, raising AfterRowActivate.</summary>
        protected UltraGridRow Select(UltraGrid grid, string key, string value, int band = 0)
        {
            UltraGridRow row = Row(grid, key, value, band);
            row.Cells[key].Activate();
            // Confirms that activating the cell moved the active row to this row.
            Assert.Same(row, grid.ActiveRow);
            return row;
        }

        /// <summary>Types the text into the cell as a user does and commits it.</summary>
        protected static void Type(UltraGrid grid, UltraGridRow row, string key, string text)
        {
            row.Cells[key].Activate();
            // Checks that the grid's current cell is the column being typed into.
            Assert.Equal(key, grid.Columns[grid.CurrentCell.ColumnIndex].Name);
            if (!grid.IsCurrentCellInEditMode) Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            // Marks the cell dirty so EndEdit commits the text to the row.
            grid.NotifyCurrentCellDirty(true);
            Assert.True(grid.EndEdit());
        }
    }
}
