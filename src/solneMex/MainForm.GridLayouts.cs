/*
 * Builds column layouts on the form's shared dataGrid for four views, one method per view. Each
 * method first asks AppCore.StringLookup.Check with its own number, then adds any missing columns
 * whose name and header are the same looked-up string, then sets widths and visibility by column
 * position. Columns are only ever added, never removed or reordered. So the methods share one
 * growing column set, and a layout applied after another keeps the earlier columns in front of its
 * own. Every exception inside a layout is swallowed, so a failure leaves the grid as far as the
 * steps before it got.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
namespace solneMex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Applies the layout with the largest column set: 27 looked-up names are ensured, then the
        /// four columns at positions 1 to 4 get fixed widths and nothing is hidden.
        /// </summary>
        public void MakeContactDatatable()
        {
            // The body runs only when Check(356) returns false; a true result leaves the grid
            // untouched.
            if(AppCore.StringLookup.Check(356)) { } else
            {
                // Any exception, from the lookup or the grid, is caught below and dropped without
                // a message. Columns added before the failure stay in the grid.
                try
                {
                    // Each line checks for the name first, so calling this method again, or after
                    // another layout, adds no duplicate. The looked-up string is used as both the
                    // column name and the header text.
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30336)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30336), AppCore.StringLookup.GetString(30336));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30348)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30348), AppCore.StringLookup.GetString(30348));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30358)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30358), AppCore.StringLookup.GetString(30358));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30378)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30378), AppCore.StringLookup.GetString(30378));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30396)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30396), AppCore.StringLookup.GetString(30396));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30410)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30410), AppCore.StringLookup.GetString(30410));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30430)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30430), AppCore.StringLookup.GetString(30430));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30462)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30462), AppCore.StringLookup.GetString(30462));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30496)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30496), AppCore.StringLookup.GetString(30496));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30530)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30530), AppCore.StringLookup.GetString(30530));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30556)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30556), AppCore.StringLookup.GetString(30556));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30586)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30586), AppCore.StringLookup.GetString(30586));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30616)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30616), AppCore.StringLookup.GetString(30616));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30642)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30642), AppCore.StringLookup.GetString(30642));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30678)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30678), AppCore.StringLookup.GetString(30678));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30720)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30720), AppCore.StringLookup.GetString(30720));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30762)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30762), AppCore.StringLookup.GetString(30762));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30810)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30810), AppCore.StringLookup.GetString(30810));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30868)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30868), AppCore.StringLookup.GetString(30868));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30908)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30908), AppCore.StringLookup.GetString(30908));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30940)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30940), AppCore.StringLookup.GetString(30940));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30976)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30976), AppCore.StringLookup.GetString(30976));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31018)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31018), AppCore.StringLookup.GetString(31018));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31066)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31066), AppCore.StringLookup.GetString(31066));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31124)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31124), AppCore.StringLookup.GetString(31124));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31164)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31164), AppCore.StringLookup.GetString(31164));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31182)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31182), AppCore.StringLookup.GetString(31182));
                    // Widths go by position, not by name, so they land on whichever columns sit at
                    // indices 1 to 4. On an empty grid these are the second to fifth names added
                    // above. If another layout ran first, they are that layout's columns instead.
                    // Column 0 keeps its width and stays visible here.
                    dataGrid.Columns[1].Width = 50;
                    dataGrid.Columns[2].Width = 160;
                    dataGrid.Columns[3].Width = 150;
                    dataGrid.Columns[4].Width = 250;
                }
                catch { }
            }
        }
        /// <summary>
        /// Ensures eight columns and shows only positions 1 to 3, hiding column 0 and everything
        /// from index 4 on. Three of its names (30336, 30348 and 31182) are also used by the
        /// contact layout, so those are skipped if that layout already created them.
        /// </summary>
        public void MakeCalendarDatatable()
        {
            // As in the contact layout, the work happens only when Check(360) returns false.
            if(AppCore.StringLookup.Check(360)) { } else
            {
                try
                {
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30336)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30336), AppCore.StringLookup.GetString(30336));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30348)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30348), AppCore.StringLookup.GetString(30348));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31206)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31206), AppCore.StringLookup.GetString(31206));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31230)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31230), AppCore.StringLookup.GetString(31230));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31182)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31182), AppCore.StringLookup.GetString(31182));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31248)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31248), AppCore.StringLookup.GetString(31248));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31260)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31260), AppCore.StringLookup.GetString(31260));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31274)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31274), AppCore.StringLookup.GetString(31274));
                    // On an empty grid the eight names land at indices 0 to 7, so 1 to 3 are the
                    // second to fourth names added above. After the contact layout the grid
                    // already holds 27 columns. Only five new ones are appended, giving 32, and
                    // indices 2 and 3 are then the contact layout's third and fourth columns.
                    dataGrid.Columns[1].Width = 50;
                    dataGrid.Columns[2].Width = 200;
                    dataGrid.Columns[3].Width = 450;
                    // Any column 0 is hidden here, even one a previous layout showed.
                    dataGrid.Columns[0].Visible = false;
                    // Hides every column from index 4 to the current end, including columns a
                    // previous layout added and showed. In the 32-column case above, that is
                    // indices 4 to 31.
                    for(int i = 4; i < dataGrid.Columns.Count; i++)
                    {
                        dataGrid.Columns[i].Visible = false;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Ensures seven columns, the calendar set without 31274, and applies the same widths and
        /// hiding as the calendar layout.
        /// </summary>
        public void MakeTasksDatatable()
        {
            // Unlike the other three layouts, this body runs when Check(364) returns true and is
            // skipped when it returns false.
            if(AppCore.StringLookup.Check(364))
            {
                try
                {
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30336)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30336), AppCore.StringLookup.GetString(30336));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30348)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30348), AppCore.StringLookup.GetString(30348));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31206)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31206), AppCore.StringLookup.GetString(31206));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31230)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31230), AppCore.StringLookup.GetString(31230));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31182)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31182), AppCore.StringLookup.GetString(31182));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31248)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31248), AppCore.StringLookup.GetString(31248));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31260)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31260), AppCore.StringLookup.GetString(31260));
                    // Same widths as the calendar layout, applied by position. On an empty grid
                    // they fall on the second to fourth of the seven names.
                    dataGrid.Columns[1].Width = 50;
                    dataGrid.Columns[2].Width = 200;
                    dataGrid.Columns[3].Width = 450;
                    // Column 0 is hidden, and the loop below hides indices 4 through Count - 1, so
                    // only positions 1 to 3 stay visible.
                    dataGrid.Columns[0].Visible = false;
                    for(int i = 4; i < dataGrid.Columns.Count; i++)
                    {
                        dataGrid.Columns[i].Visible = false;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Ensures six columns, the task set without 31206, and leaves only positions 1 and 2
        /// visible.
        /// </summary>
        public void MakeNotesDatatable()
        {
            // Works only when Check(368) returns false, matching the contact and calendar layouts.
            if(AppCore.StringLookup.Check(368)) { } else
            {
                try
                {
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30336)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30336), AppCore.StringLookup.GetString(30336));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30348)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(30348), AppCore.StringLookup.GetString(30348));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31230)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31230), AppCore.StringLookup.GetString(31230));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31182)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31182), AppCore.StringLookup.GetString(31182));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31248)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31248), AppCore.StringLookup.GetString(31248));
                    if(!(dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31260)))) dataGrid.Columns.Add(AppCore.StringLookup.GetString(31260), AppCore.StringLookup.GetString(31260));
                    // Only two widths are set here. Position 3 is not given a width and is hidden
                    // by the loop below.
                    dataGrid.Columns[1].Width = 50;
                    dataGrid.Columns[2].Width = 500;
                    // Hiding starts one column earlier than in the calendar and task layouts. On
                    // an empty grid that leaves the second and third of the six names visible.
                    dataGrid.Columns[0].Visible = false;
                    // Runs to the current Count, so it also hides columns left by any layout
                    // applied before this one.
                    for(int i = 3; i < dataGrid.Columns.Count; i++)
                    {
                        dataGrid.Columns[i].Visible = false;
                    }
                }
                catch { }
            }
        }
    }
}
