/*
 * Shows bus messages in a grid bound to a DataTable the caller supplies. BindTable adds four
 * columns and binds the table, so it has to run before AddMessage, ApplyFilter or FlushLoop use
 * it. AddMessage appends one row per message, holding the gap in milliseconds since the previous
 * message, and then queues a scroll to the last row. FlushLoop checks a pending-frame list once a
 * second and moves its frames into the table through Invoke. ApplyFilter narrows the visible rows
 * through the table's DefaultView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Configurator
{
    public class MessageGrid : DataGridView
    {

        public MessageGrid()
        {
            BackgroundColor = Color.FromArgb(255, 255, 255);
            ScrollBars = ScrollBars.Vertical;
            Font = new Font(StringResources.StringTable.GetString22(), 8, FontStyle.Regular);
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
        }

        public void BindTable(DataTable _dataTable)
        {
            // Unbinding first lets AutoGenerateColumns build the grid columns afresh when the
            // table is bound again below.
            DataSource = null;
            _dataTable.Columns.Add(StringResources.StringTable.GetString23());
            _dataTable.Columns.Add(StringResources.StringTable.GetString24());
            _dataTable.Columns.Add(StringResources.StringTable.GetString25());
            _dataTable.Columns.Add(StringResources.StringTable.GetString26());
            AutoGenerateColumns = true;
            table = _dataTable;
            DataSource = table;
            // Column indexes follow the order of the Add calls above, and the third column keeps
            // its generated header.
            Columns[0].Width = 30;
            Columns[0].HeaderText = StringResources.StringTable.GetString9();
            Columns[1].Width = 40;
            Columns[1].HeaderText = StringResources.StringTable.GetString27();
            Columns[2].Width = 170;
            Columns[3].HeaderText = StringResources.StringTable.GetString26();
            Columns[3].Width = 100;
        }

        public void AddMessage(string bus, string frameid, string data)
        {
            // Ids longer than three characters lose their first character, so "x1A0" becomes
            // "1A0".
            if (frameid.Length > 3)
            {
                frameid = frameid.Substring(1);
            }
            // Ticks / 10000 is milliseconds. While lastTimestamp is still 0 the gap is 0; after
            // that it is now minus the previous time, e.g. 5250 - 5000 = 250.
            if (lastTimestamp == 0)
            {
                table.Rows.Add(new object[] { bus, frameid, data, 0 });
            }
            else
            {
                table.Rows.Add(new object[] { bus, frameid, data, (DateTime.UtcNow.Ticks / 10000) - lastTimestamp });
            }
            lastTimestamp = DateTime.UtcNow.Ticks / 10000;
            // BeginInvoke queues the scroll onto the grid's UI thread, which needs the control's
            // handle to exist.
            BeginInvoke(new Action(ScrollToLast));
        }

        public void FlushLoop()
        {
            // This loop never returns, so it must run on its own thread, and it sleeps one second
            // per pass.
            while (true)
            {
                if (pendingFrames.Count > 0)
                {
                    queueIdle = false;
                    foreach (CanFrame item in pendingFrames)
                    {
                        // Invoke adds the row on the UI thread because the table is bound to the
                        // grid. Only the first three columns are filled.
                        Invoke(new Action(() => table.Rows.Add(new object[] { item.bus, item.frameid, item.data })));
                    }
                    pendingFrames.Clear();
                    queueIdle = true;
                    BeginInvoke(new Action(RefreshGrid));
                }

                System.Threading.Thread.Sleep(1000);
            }
        }

        internal void ApplyFilter(string text)
        {
            // Null text, or text equal to the GetString9 resource, sets RowFilter to that
            // resource; any other text is placed into the GetString28 template.
            if(text == null || text == StringResources.StringTable.GetString9())
            {
                table.DefaultView.RowFilter = StringResources.StringTable.GetString9();
            }
            else
            {
                table.DefaultView.RowFilter = string.Format(StringResources.StringTable.GetString28(), text);
            }
        }

        internal void ClearRows()
        {
            // The null check covers a call made before BindTable; only the rows are removed and
            // the columns stay.
            if (table != null)
            {
                table.Clear();
            }
        }

        private void ScrollToLast()
        {
            if (Rows.Count > 0)
            {
                FirstDisplayedScrollingRowIndex = Rows[(Rows.Count - 1)].Index;
            }
        }

        private void RefreshGrid()
        {
            Refresh();
        }

        private DataTable table;
        private long lastTimestamp;
        private bool queueIdle = true;
        private List<CanFrame> pendingFrames = new List<CanFrame>();
    }
}
