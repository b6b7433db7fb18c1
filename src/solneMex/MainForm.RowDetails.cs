/*
 * Fills the detail pane for a selected grid row, runs a two-timer handoff for choosing and opening
 * a storage file, saves a selected attachment into a chosen folder, resets the view, and filters
 * grid rows by search text. ShowRowDetail picks one of two layouts from a mode value read from the
 * first grid row. One layout builds an HTML table of the row's non-empty cells. The other writes
 * the row's stored body straight into the browser and fills the header labels. The browse timer
 * opens the file form and hands off to the open timer, which polls the shared GPSTName field until
 * it is set and then calls OpenStorage. Most handlers discard exceptions in empty catch blocks, so
 * a failure ends the current step without any message.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using Point = System.Drawing.Point;
using Keys = System.Windows.Forms.Keys;

namespace solneMex
{
    public partial class MainForm : Form
    {
        /// <summary>
        ///     GET DETAILS HTML
        /// </summary>
        /// <param name="rowIndex"></param>
        private void ShowRowDetail(int rowIndex)
        {
            // Returns before touching any control when this lookup flag is set, so the pane keeps
            // whatever it showed before.
            if (AppCore.StringLookup.CheckFlag(376)) return;

            // The outer catch discards any exception, such as an out-of-range rowIndex or an empty
            // grid where Rows[0] throws. The pane then stays in whatever partial state it had
            // reached.
            try
            {
                var row = dataGrid.Rows[rowIndex];

                // Sets the defaults first: attachment widgets hidden, navigation strip shown. The
                // checks below can only hide the strip, so these defaults hold unless a mode test
                // overrides them.
                attachmentIcon.Visible = false;
                attachmentsLabel.Visible = false;
                navigationToolStrip.Visible = true;

                // The mode is read from the first row, not the selected one, so every row of the
                // grid shows in the same layout. The navigation strip stays visible only when that
                // value equals this one lookup string.
                if (dataGrid.Rows[0].Cells[AppCore.StringLookup.GetString(31182)].Value.ToString() !=
                    AppCore.StringLookup.GetString(25650))
                    navigationToolStrip.Visible = false;
                // Table layout, chosen when the first row's mode value equals a second lookup
                // string. Every other value, including the one that keeps the navigation strip,
                // takes the body layout in the else branch.
                if (dataGrid.Rows[0].Cells[AppCore.StringLookup.GetString(31182)].Value.ToString() ==
                    AppCore.StringLookup.GetString(25614))
                {
                    // Clears the date and recipient labels, which this layout leaves unused.
                    fourthDetailLabel.Text = string.Empty;
                    attachmentsLabel.Visible = false;
                    attachmentIcon.Visible = false;

                    firstDetailLabel.Text = string.Empty;

                    // Each label joins a lookup prefix with the cell text. Convert.ToString turns
                    // a null cell into an empty string, so a missing value gives just the prefix.
                    secondDetailLabel.Text = AppCore.StringLookup.GetString(31346) +
                                      Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30358)].Value);
                    thirdDetailLabel.Text = AppCore.StringLookup.GetString(31380) +
                                      Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30396)]
                                          .Value) + AppCore.StringLookup.GetString(220);

                    // Collects the whole HTML document in memory so the browser receives it in a
                    // single Write call.
                    var html =
                        new StringBuilder();

                    // Opening markup. Its closing counterpart is appended after the last field, so
                    // every field block sits between the two.
                    html.Append(
                        AppCore.StringLookup.GetString(
                            31418));

                    // Each field block follows the same pattern. The block is skipped when the
                    // cell converts to null or empty. Otherwise it appends two opening fragments,
                    // a lookup label plus the HTML-encoded value, and two closing fragments. For a
                    // cell holding "A<B" the encoded text is "A&lt;B", so the browser shows the
                    // characters instead of parsing a tag.
                    if (!string.IsNullOrEmpty(
                        Convert.ToString(
                            row.Cells[AppCore.StringLookup.GetString(30358)].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        // HtmlEncode applies only to the cell value; the label comes from the
                        // lookup table and is written unchanged.
                        html.Append(AppCore.StringLookup.GetString(31730) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30358)].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Same block for the next named column. An empty cell emits no table row at
                    // all rather than a blank one.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30378)].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31784) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30378)].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // This column's value also feeds the third label above, so when non-empty it
                    // appears in both places.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30396)].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31808) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30396)].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Another named column, handled by the same skip-or-append rule.
                    if (
                        !string.IsNullOrEmpty(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30410)].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31828) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30410)].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Last of the columns addressed by name; the blocks that follow address cells
                    // by position.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30430)].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31856) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[AppCore.StringLookup.GetString(30430)].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // From here cells are read by index, 6 through 24, and the table rows follow
                    // that order. A grid with fewer columns throws at the first missing index, and
                    // the outer catch discards the exception together with the half-built HTML.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[6].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31898) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[6].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[7].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31940) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[7].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[8].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(31984) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[8].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[9].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32016) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[9].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[10].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32052) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[10].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Index 11, same rule; fields never shift up to fill gaps, they are simply
                    // absent.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[11].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32088) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[11].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[12].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32120) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[12].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[13].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32164) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[13].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[14].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32198) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[14].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[15].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32248) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[15].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Index 16, same skip-or-append shape, only laid out over more lines.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[16].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                32306) +
                            WebUtility.HtmlEncode(Convert.ToString(
                                row.Cells[16].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[17].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                32352) +
                            WebUtility.HtmlEncode(Convert.ToString(
                                row.Cells[17].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[18].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32400) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[18].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[19].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32430) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[19].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[20].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32474) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[20].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[21].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32524) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[21].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[22].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32582) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[22].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[23].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32628) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[23].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Last positional field, index 24; any column past it never appears in the
                    // table.
                    if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[24].Value)))
                    {
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31706));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31718));
                        html.Append(AppCore.StringLookup.GetString(32676) +
                                   WebUtility.HtmlEncode(Convert.ToString(row.Cells[24].Value)));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31756));
                        html.Append(
                            AppCore.StringLookup.GetString(
                                31770));
                    }

                    // Closing markup, appended unconditionally. A row whose fields are all empty
                    // still yields a complete document with no field rows.
                    html.Append(
                        AppCore.StringLookup
                            .GetString(
                                32702));

                    // Four steps run in this order: navigate to a fixed lookup address, open a new
                    // document, write the markup, then refresh. The body layout below uses the
                    // same sequence.
                    browser.Navigate(AppCore.StringLookup.GetString(32736));
                    browser.Document.OpenNew(false);
                    browser.Document.Write(html.ToString());
                    browser.Refresh();
                }
                else
                {
                    // Each of the five values is read in its own try. A missing column, or a null
                    // Value whose ToString throws, leaves only that value as an empty string while
                    // the others still load.
                    var body = string.Empty;
                    try
                    {
                        body = dataGrid.Rows[rowIndex].Cells[AppCore.StringLookup.GetString(31248)].Value
                            .ToString();
                    }
                    catch
                    {
                    }

                    var subject = string.Empty;
                    try
                    {
                        subject = dataGrid.Rows[rowIndex].Cells[AppCore.StringLookup.GetString(31230)].Value
                            .ToString();
                    }
                    catch
                    {
                    }

                    var date = string.Empty;
                    try
                    {
                        date = dataGrid.Rows[rowIndex].Cells[AppCore.StringLookup.GetString(31260)].Value
                            .ToString();
                    }
                    catch
                    {
                    }

                    var to = string.Empty;
                    try
                    {
                        to = dataGrid.Rows[rowIndex].Cells[AppCore.StringLookup.GetString(31286)].Value
                            .ToString();
                    }
                    catch
                    {
                    }

                    var from = string.Empty;
                    try
                    {
                        from = dataGrid.Rows[rowIndex].Cells[AppCore.StringLookup.GetString(31294)].Value
                            .ToString();
                    }
                    catch
                    {
                    }


                    // Stores the raw body in the shared currentBody field, so other members of the
                    // form can read it after this method returns.
                    currentBody = body;

                    // The body is written without encoding, so markup held in that cell is
                    // rendered by the browser rather than shown as text.
                    browser.Navigate(AppCore.StringLookup.GetString(32736));
                    browser.Document.OpenNew(false);
                    browser.Document.Write(body);
                    browser.Refresh();

                    try
                    {
                        // Each label update has its own try, so one failing assignment does not
                        // stop the later ones.
                        fourthDetailLabel.Text = date;
                    }
                    catch
                    {
                    }

                    try
                    {
                        firstDetailLabel.Text = AppCore.StringLookup.GetString(32762) + to;
                        // Moves the recipient label to a fixed position for this layout; the table
                        // layout never changes its Location.
                        firstDetailLabel.Location = new Point(23, 95);
                    }
                    catch
                    {
                    }

                    try
                    {
                        secondDetailLabel.Text = from;
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Prefixes the subject with a lookup string; an empty subject leaves just
                        // the prefix.
                        thirdDetailLabel.Text = AppCore.StringLookup.GetString(32774) + subject;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     OPEN FILE UPLOAD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnBrowseTimerTick(object sender, EventArgs args)
        {
            // Any exception from the steps below is discarded, including one thrown while the
            // dialog is open.
            try
            {
                // isLoading blocks re-entry. Once set, later ticks return at once, and this method
                // never clears the flag.
                if (isLoading)
                    return;

                // Clears the shared file name before the dialog opens, so the open timer waits for
                // a new selection instead of reopening the previous one.
                GPSTName = string.Empty;
                // This timer stops and the open timer starts before ShowDialog because ShowDialog
                // blocks here until the form closes. Form timers keep ticking inside the modal
                // message loop, so the open timer can poll meanwhile.
                browseTimer.Enabled = false;
                openTimer.Enabled = true;
                isLoading = true;
                // The form is given this MainForm instance, so it holds a reference back to this
                // form.
                new BrowseForm(this).ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        ///     FILE SELECTED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnOpenTimerTick(object sender, EventArgs args)
        {
            try
            {
                // Polling check: every tick returns until GPSTName holds a non-empty name. Null
                // and empty both count as no selection.
                if (GPSTName == null || GPSTName == string.Empty)
                    return;

                // The timer is turned off before OpenStorage, so a given name is opened once. If
                // OpenStorage throws, the timer stays off and the exception is discarded.
                openTimer.Enabled = false;

                OpenStorage(GPSTName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the four view buttons, then checks the one passed in. When the argument is one of
        /// those four, exactly one ends checked. The actions group box is hidden on every call.
        /// </summary>
        private void SetActiveViewButton(ref ToolStripButton button)
        {
            try
            {
                headerButton.Checked = false;
                attachmentsButton.Checked = false;
                bodyButton.Checked = false;
                additionalButton.Checked = false;

                // Must come after the clearing lines. In the reverse order the passed button would
                // be unchecked again.
                button.Checked = true;

                actionsGroupBox.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for a folder and saves the attachment selected in the list into it. Errors are
        /// shown in a message box instead of being discarded.
        /// </summary>
        private void OnSaveAttachmentClick(object sender, EventArgs args)
        {
            try
            {
                var dialogResult = folderBrowserDialog.ShowDialog();
                // Cancelling or closing the folder dialog ends without saving anything.
                if (dialogResult != DialogResult.OK)
                    return;
                var folder = folderBrowserDialog.SelectedPath;
                // Attachments are indexed by the list's selected index, so the list order must
                // match the attachment order. With no selection the index is -1, which throws, and
                // the catch below reports it.
                var attachment = currentMessage.Attachments[attachmentsList.SelectedIndex];

                // Path.GetFileName drops any directory part of the stored name; for example
                // "..\..\x.txt" becomes "x.txt".
                var fileName = Path.GetFileName(attachment.LongFileName);
                // GetFullPath resolves the combined path to an absolute, normalized form so the
                // containment check compares like with like.
                var target = Path.GetFullPath(folder + AppCore.StringLookup.GetString(232) + fileName);
                // baseDir ends with exactly one separator. A folder "C:\out" then matches
                // "C:\out\x.txt" but not "C:\outer\x.txt", which shares the same text prefix.
                var baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) +
                              Path.DirectorySeparatorChar;
                // Returns with no message when the name is empty or the resolved target lies
                // outside the chosen folder. The prefix comparison ignores case.
                if (string.IsNullOrEmpty(fileName) ||
                    !target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    return;

                // The confirmation appears only after Save returns without throwing; a throw goes
                // to the catch and shows its message instead.
                attachment.Save(target);
                System.Windows.Forms.MessageBox.Show(AppCore.StringLookup.GetString(32790));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void OnToolItemClicked(object sender, ToolStripItemClickedEventArgs args)
        {
        }

        /// <summary>
        ///  RESET TOOLTABE
        /// </summary>
        private void ResetState()
        {
            // The three steps share one try, so if one throws the later ones are skipped. For
            // example, a failing ClearGrid leaves convertedMessages as it was and the thread
            // untouched.
            try
            {
                ClearGrid();
                convertedMessages.Clear();
                workerThread.Abort();
            }
            catch
            {
            }

            // These lines sit outside the try, so the five buttons are unchecked even when the
            // cleanup above failed.
            calendarButton.Checked = false;
            contactsButton.Checked = false;
            inboxButton.Checked = false;
            mailButton.Checked = false;
            tasksButton.Checked = false;
        }

        /// <summary>
        ///     ***************************
        ///     FILTER ROWS BY SEARCH TEXT
        ///     ***************************
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSearchClick(object sender, EventArgs args)
        {
               // Filtering runs only when this lookup flag is set; otherwise the click does
               // nothing.
               if (AppCore.StringLookup.CheckFlag(380))
            {
                try
                {
                    // The search text is lowercased and trimmed once, so "  Ab " searches for
                    // "ab". Each cell is lowercased the same way, which makes the match
                    // case-insensitive.
                    var searchText = searchBox.Text.ToLower().Trim();
                    // Text that is empty after trimming restores every row.
                    if (searchText == string.Empty)
                    {
                        try
                        {
                            foreach (DataGridViewRow row in dataGrid.Rows)
                                try
                                {
                                    // Per-row catch: a row whose visibility cannot be changed is
                                    // skipped and the loop goes on.
                                    row.Visible = true;
                                }
                                catch
                                {
                                }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            foreach (DataGridViewRow row in dataGrid.Rows)
                                try
                                {
                                    // A row becomes visible when any cell's text contains the
                                    // search text. Every column is scanned even after a match is
                                    // found.
                                    var matches = false;
                                    for (var column = 0; column < dataGrid.Columns.Count; column++)
                                        try
                                        {
                                            // A null cell Value throws on ToString and the inner
                                            // catch skips it, so empty cells never match. Example:
                                            // cells "Invoice" and null with search "voi" leave the
                                            // row visible.
                                            if (row.Cells[column].Value.ToString().ToLower().Contains(searchText)) matches = true;
                                        }
                                        catch
                                        {
                                        }

                                    // If setting Visible throws for a row, that row keeps its
                                    // previous visibility and the loop continues with the next
                                    // row.
                                    row.Visible = matches;
                                }
                                catch
                                {
                                }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
