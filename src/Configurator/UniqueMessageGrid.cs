/*
 * Variant of MessageGrid that keeps one row per frame id. A repeated id raises that row's count
 * and replaces its data instead of adding a new row. BindTable, AddMessage, ApplyFilter and
 * FlushLoop hide the base members of the same names and use their own table field, so they take
 * effect only when called through a UniqueMessageGrid reference. SetSession must supply the
 * MainForm before the first AddMessage, because each new id is also added to its ModeSourceList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Configurator
{
    public class UniqueMessageGrid : MessageGrid
    {
        public UniqueMessageGrid()
        {
        }

        public void SetSession(MainForm device)
        {
            mainForm = device;
        }

        public void BindTable(DataTable _dataTable)
        {
            DataSource = null;
            _dataTable.Columns.Add(StringResources.StringTable.GetString23());
            // The count column is typed int so AddMessage can cast and increment it.
            _dataTable.Columns.Add(StringResources.StringTable.GetString551(), typeof(int));
            DataColumn column = _dataTable.Columns.Add(StringResources.StringTable.GetString24());
            // The frame id column is the primary key, which Rows.Find in AddMessage relies on.
            column.Unique = true;
            _dataTable.Columns.Add(StringResources.StringTable.GetString25());
            _dataTable.PrimaryKey = new DataColumn[] { column };
            AutoGenerateColumns = true;
            table = _dataTable;
            DataSource = table;
            Columns[0].Width = 30;
            Columns[0].HeaderText = StringResources.StringTable.GetString9();
            Columns[1].Width = 50;
            Columns[1].HeaderText = StringResources.StringTable.GetString722();
            Columns[2].Width = 40;
            Columns[2].HeaderText = StringResources.StringTable.GetString27();
            Columns[3].Width = 170;
        }

        internal void AddMessage(string bus, string frameid, string data)
        {
            if (frameid.Length > 3)
            {
                frameid = frameid.Substring(1);
            }
            // knownFrameIds mirrors the key column. For example, id "1A0" arriving twice gives one
            // row with count 2 and the later data.
            if (knownFrameIds.Contains(frameid) == false)
            {
                knownFrameIds.Add(frameid);
                table.Rows.Add(new object[] { bus, 1, frameid, data });
                mainForm.ModeSourceList.Items.Add(frameid);
            }
            else
            {
                // Find always returns a row here as long as the list and the table are cleared
                // together, as FlushLoop does.
                DataRow row = table.Rows.Find(frameid);
                row.SetField(1, (int)row[1] + 1);
                row.SetField(3, data);
            }

            if (Rows.Count > 0)
            {
                FirstDisplayedScrollingRowIndex = Rows[(Rows.Count - 1)].Index;
            }
        }

        internal void ApplyFilter(string text)
        {
            if (text == null || text == StringResources.StringTable.GetString9())
            {
                table.DefaultView.RowFilter = StringResources.StringTable.GetString9();
            }
            else
            {
                string[] parts = text.Split('@');
                if (parts.Length > 0)
                {
                    string condi = string.Format(StringResources.StringTable.GetString28(), parts[0]);
                    // Splitting the text on '@' gives one condition from the first part and one
                    // more appended per later part, so "100@200" yields two conditions.
                    for (int i = 1; i < parts.Length; i++)
                    {
                        condi += string.Format(StringResources.StringTable.GetString723(), parts[i]);
                    }
                    table.DefaultView.RowFilter = condi;
                }
            }
        }
        internal void FlushLoop()
        {
            // This resets the grid by clearing the id list and the rows together, which keeps Find
            // in AddMessage in step with the list.
            knownFrameIds.Clear();
            table.Clear();
        }

        private DataTable table;
        private MainForm mainForm;
        private List<string> knownFrameIds = new List<string>();
    }
}
