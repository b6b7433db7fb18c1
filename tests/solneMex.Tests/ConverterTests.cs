using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Xunit;
using static solneMex.Tests.Members;

namespace solneMex.Tests
{
    /// <summary>
    /// The converter (ConvertForm) as the viewer's Convert opens it: SourcePath is a storage file
    /// the test writes and arr_Selected_Folders holds the viewer's checked folder keys. Each test
    /// picks a saving option by its label, sets the destination as Browse would, clicks Convert,
    /// waits for the worker thread and reads the files it wrote.
    /// </summary>
    public class ConverterTests : IDisposable
    {
        private const string Done = "Data conversion completed.";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temporary root.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string source;
        private readonly string output;
        private readonly List<string> statuses = new List<string>();
        /// <summary>
        /// Set by Convert once the run ends. It is null until then.
        /// </summary>
        private List<string> boxes;

        public ConverterTests()
        {
            output = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
            source = Path.Combine(root, "source.pst");
            // Items are numbered in the order they appear across all folders: the Inbox mail is 1,
            // the Work mail 2, the contact 3 and the appointment 4.
            File.WriteAllText(source, @"<storage>
  <folder name='Personal Folders'>
    <folder name='Inbox'>
      <item class='IPM.Note'>
        <subject>Quarterly plan</subject>
        <from name='Ann Lee' address='ann@example.com'/>
        <to name='Bob Roe' address='bob@example.com'/>
        <date>2024-03-01T09:30:00Z</date>
        <body>Budget numbers inside.</body>
        <attachment name='plan.txt'>cGxhbiBieXRlcw==</attachment>
      </item>
      <folder name='Work'>
        <item><subject>Work item</subject><from name='Cy Dee' address='cy@example.com'/><body>Deep body</body></item>
      </folder>
    </folder>
    <folder name='Empty'/>
    <folder name='Contacts' class='IPF.Contact'>
      <item class='IPM.Contact'><displayName>Dana Poe</displayName><email1>dana@example.com</email1><mobilePhone>555-0101</mobilePhone></item>
    </folder>
    <folder name='Calendar' class='IPF.Appointment'>
      <item class='IPM.Appointment'><subject>Review</subject><location>Room 4</location><start>2024-04-02T10:00:00Z</start><end>2024-04-02T11:00:00Z</end></item>
    </folder>
  </folder>
</storage>");
        }

        public void Dispose() => Directory.Delete(root, true);

        [Fact]
        public void Eml_OnlyTheCheckedFoldersWithEmptyOnes()
        {
            // Folder keys are backslash paths below the root folder. Folders not listed are left
            // out.
            Convert("Convert PST to EML", output, "\\Inbox", "\\Inbox\\Work", "\\Empty");

            // "Empty/" is written because Include Empty Folders is on by default. The number after
            // each subject is the item's place in the storage.
            Assert.Equal(new[] { "Empty/", "Inbox/", "Inbox/Quarterly plan1.eml", "Inbox/Work/", "Inbox/Work/Work item2.eml" }, Written(output));
            AssertHas(Read(output, "Inbox/Quarterly plan1.eml"), "Subject: Quarterly plan", "From: Ann Lee <ann@example.com>", "To: Bob Roe <bob@example.com>", "Budget numbers inside.", "filename=plan.txt", "plan bytes");
            // Distinct, because the same status text can be set more than once.
            Assert.Equal(new[] { "Data extraction inprogress...", "1 Processed", "Data Conversion Completed !" }, statuses.Distinct());
            Assert.Equal(new[] { Done }, FirstLines(boxes));
        }

        [Fact]
        public void Msg_AllFolders()
        {
            Convert("Convert PST to MSG", output, SelectAll);

            // The contact has no subject, so its file name is just its number, 3.
            Assert.Equal(new[] { "Calendar/", "Calendar/Review4.msg", "Contacts/", "Contacts/3.msg", "Empty/", "Inbox/", "Inbox/Quarterly plan1.msg", "Inbox/Work/", "Inbox/Work/Work item2.msg" }, Written(output));
            // The MSG file keeps its strings as UTF-16, so it is read as Unicode to find them.
            string msg = Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(output, "Inbox/Quarterly plan1.msg")));
            AssertHas(msg, "Quarterly plan", "Ann Lee", "ann@example.com", "Bob Roe", "Budget numbers inside.", "plan.txt");
            AssertHas(File.ReadAllText(Path.Combine(output, "Calendar/Review4.msg"), Encoding.Unicode), "Review", "Room 4");
        }

        [Fact]
        public void Mbx_AllFoldersLeavingEmptyOnesOut()
        {
            Convert("Convert PST to MBX", output, form =>
            {
                SelectAll(form);
                ((CheckBox)Find(form, "Include Empty Folders")).Checked = false;
            });

            // There is no "Empty/", because Include Empty Folders was cleared.
            Assert.Equal(new[] { "Calendar/", "Calendar/Review4.mbx", "Contacts/", "Contacts/3.mbx", "Inbox/", "Inbox/Quarterly plan1.mbx", "Inbox/Work/", "Inbox/Work/Work item2.mbx" }, Written(output));
            AssertHas(Read(output, "Inbox/Work/Work item2.mbx"), "Subject: Work item", "From: Cy Dee <cy@example.com>", "Deep body");
            AssertHas(Read(output, "Contacts/3.mbx"), "Full Name: Dana Poe", "E-mail: dana@example.com", "Mobile Phone: 555-0101");
        }

        [Fact]
        public void Mbox_OneFilePerFolder()
        {
            // Browse gives the file name typed in its mbox dialog; Standard mode makes it the folder.
            string mail = Path.Combine(root, "mail.mbox");
            Convert("Convert PST to MBOX", mail, "\\Inbox", "\\Inbox\\Work");

            // Each checked folder gets one mbox named after the folder with "_Separeted_" added.
            Assert.Equal(new[] { "Inbox/", "Inbox/Inbox_Separeted_.mbox", "Inbox/Work/", "Inbox/Work/Work_Separeted_.mbox" }, Written(mail));
            string inbox = Read(mail, "Inbox/Inbox_Separeted_.mbox");
            // The mbox separator line holds the sender address and a ctime-style date, with the
            // day padded by a space ("Mar  1").
            Assert.StartsWith("From ann@example.com Fri Mar  1 09:30:00 2024\nFrom: Ann Lee <ann@example.com>\nSubject: Quarterly plan\n", inbox);
            AssertHas(inbox, "Budget numbers inside.", "filename=plan.txt", "plan bytes");
            AssertHas(Read(mail, "Inbox/Work/Work_Separeted_.mbox"), "From cy@example.com ", "Subject: Work item", "Deep body");
            // Each message passes through an EML file in the system's temporary folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "MboxTempDir")));
        }

        [Fact]
        public void Mbox_MailboxIsOneFileForAllFolders()
        {
            // In Mailbox mode Browse asks for the mbox file to write.
            string mailbox = Path.Combine(root, "all.mbox");
            Convert("Convert PST to MBOX", mailbox, form =>
            {
                SelectAll(form);
                ((RadioButton)Find(form, "Mailbox")).PerformClick();
            });

            // Mailbox mode writes only the chosen file, so the out folder stays empty.
            Assert.Empty(Written(output));
            // The mailbox file is closed once the run ends.
            using (new FileStream(mailbox, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            string mbox = File.ReadAllText(mailbox);
            // One "From " line for each of the four items: two mails, the contact and the
            // appointment.
            Assert.Equal(4, mbox.Split('\n').Count(line => line.StartsWith("From ")));
            AssertHas(mbox, "Subject: Quarterly plan", "plan bytes", "Subject: Work item", "Full Name: Dana Poe", "Subject: Review\n", "Location: Room 4");
            Assert.Equal(new[] { Done }, FirstLines(boxes));
        }

        [Fact]
        public void VCard_ContactsOfTheCheckedFolders()
        {
            Convert("Convert PST to V-Card", output, "\\Contacts");

            // vCards go straight into the destination without folders. They are named by display
            // name plus a counter that starts at 0.
            Assert.Equal(new[] { "Dana Poe0.vcf" }, Written(output));
            AssertHas(Read(output, "Dana Poe0.vcf"), "BEGIN:VCARD", "FN:Dana Poe", "EMAIL;TYPE=INTERNET:dana@example.com", "TEL;TYPE=CELL,VOICE:555-0101", "END:VCARD");
        }

        [Fact]
        public void Vcf_MailOfTheCheckedFolders()
        {
            Convert("Convert PST to VCF", output, "\\Inbox");

            Assert.Equal(new[] { "Inbox/", "Inbox/Quarterly plan1.vcf" }, Written(output));
            // Each attachment name is followed by ';'.
            AssertHas(Read(output, "Inbox/Quarterly plan1.vcf"), "BEGIN:VCARD", "SUBJECT:Quarterly plan", "FROM: Ann Lee <ann@example.com>", "TO: Bob Roe <bob@example.com>", "X-ATTACHED-FILES:plan.txt;", "Budget numbers inside.");
        }

        [Fact]
        public void Mht_OfTheCheckedFolders()
        {
            Convert("Convert PST to MHT", output, "\\Inbox");

            Assert.Equal(new[] { "Inbox/", "Inbox/Quarterly plan1.mht" }, Written(output));
            // The sender is HTML-escaped inside the header table cell.
            AssertHas(Read(output, "Inbox/Quarterly plan1.mht"), "Subject: Quarterly plan", "<td>Ann Lee &lt;ann@example.com&gt;</td>", "Budget numbers inside.", "Content-Location: plan.txt", "plan bytes");
        }

        [Fact]
        public void Ics_CalendarItemsOfTheCheckedFolders()
        {
            Convert("Convert PST to ICS", output, "\\Calendar");

            Assert.Equal(new[] { "Review0.ics" }, Written(output));
            // The times are written in UTC, with the Z suffix.
            AssertHas(Read(output, "Review0.ics"), "BEGIN:VEVENT", "SUMMARY:Review", "LOCATION:Room 4", "DTSTART:20240402T100000Z", "DTEND:20240402T110000Z");
        }

        [Theory]
        [InlineData("Convert PST to V-Card")]
        [InlineData("Convert PST to ICS")]
        public void VCardAndIcs_LeaveUncheckedFoldersOut(string label)
        {
            Convert(label, output, "\\Inbox");

            // Inbox holds no contacts or appointments, so nothing is written.
            Assert.Empty(Written(output));
        }

        [Fact]
        public void Pst_NewStorageTheViewerOpens()
        {
            string pst = Path.Combine(root, "copy.pst");
            Convert("Convert to PST", pst, SelectAll);

            // The PST option shows its own box before the completion box.
            Assert.Equal(new[] { "Operation Completed !", Done }, FirstLines(boxes));
            // The count is a running total, so the last folder, Calendar, reports all 4 items.
            Assert.Contains("Processed 4 Emails from - Calendar]", statuses);
            Assert.Equal("Data Conversion Completed !", statuses.Last());
            // The viewer must open the new storage without an error box and show the nested
            // folder.
            using (var viewer = new MainForm())
            using (var viewerBoxes = new MessageBoxes())
            {
                Call(viewer, "OpenStorage", pst);
                Assert.Empty(viewerBoxes.Texts);
                var tree = Field<TreeView>(viewer, "folderTree");
                Assert.NotEmpty(tree.Nodes.Find("\\Inbox\\Work", true));
            }
            using (PersonalStorage copy = PersonalStorage.FromFile(pst))
            {
                FolderInfo inbox = copy.RootFolder.GetSubFolder("Inbox");
                MapiMessage mail = copy.ExtractMessage(inbox.GetContents().Single());
                var fields = mail.Properties.ToDictionary(p => p.Key, p => p.Value.ToString());
                Assert.Equal(("Quarterly plan", "Ann Lee", "ann@example.com", "Budget numbers inside."), (fields["PR_SUBJECT"], fields["PR_SENDER_NAME"], fields["PR_SENDER_EMAIL_ADDRESS"], fields["PR_BODY"]));
                Assert.Equal("plan.txt", mail.Attachments.Single().LongFileName);
                Assert.Equal("Work item", inbox.GetSubFolder("Work").GetContents().Single().Subject);
                var contact = (MapiContact)copy.ExtractMessage(copy.RootFolder.GetSubFolder("Contacts").GetContents().Single()).ToMapiMessageItem();
                Assert.Equal(("Dana Poe", "dana@example.com"), (contact.NameInfo.DisplayName, contact.ElectronicAddresses.Email1.EmailAddress));
                var meeting = (MapiCalendar)copy.ExtractMessage(copy.RootFolder.GetSubFolder("Calendar").GetContents().Single()).ToMapiMessageItem();
                Assert.Equal("Review", meeting.Subject);
                // The empty folder is kept in the new storage.
                Assert.NotNull(copy.RootFolder.GetSubFolder("Empty"));
            }
        }

        [Fact]
        public void Pst_ANestedCalendarKeepsItsAppointments()
        {
            // A calendar folder nested inside a mail folder must keep its appointments.
            File.WriteAllText(source, "<storage><folder name='Personal Folders'><folder name='Inbox'><folder name='Meetings' class='IPF.Appointment'>" +
                "<item class='IPM.Appointment'><subject>Standup</subject></item></folder></folder></folder></storage>");
            string pst = Path.Combine(root, "copy.pst");
            Convert("Convert to PST", pst, SelectAll);

            using (PersonalStorage copy = PersonalStorage.FromFile(pst))
            {
                Assert.Equal("Standup", copy.RootFolder.GetSubFolder("Inbox").GetSubFolder("Meetings").GetContents().Single().Subject);
            }
        }

        [Fact]
        public void ConvertAgain_IsIgnoredWhileARunWorks_ThenTakesOnlyTheFoldersCheckedNow()
        {
            string first = Path.Combine(root, "first");
            Convert("Convert PST to EML", output, form =>
            {
                Field<TextBox>(form, "destinationTextBox").Text = first;
                form.Hide();
                // Starts the first run into "first".
                Call(form, "convertButton_Click", null, EventArgs.Empty);
                // This click comes while the first worker runs and must be ignored. Run then waits
                // for that first worker.
                Run(form);
                // Unchecked only after the first run, so just the outer run leaves Work out.
                Field<TreeView>(form, "folderTreeView").Nodes.Find("\\Inbox\\Work", true)[0].Checked = false;
            }, "\\Inbox", "\\Inbox\\Work");

            Assert.Equal(new[] { "Inbox/", "Inbox/Quarterly plan1.eml", "Inbox/Work/", "Inbox/Work/Work item2.eml" }, Written(first));
            Assert.Equal(new[] { "Inbox/", "Inbox/Quarterly plan1.eml" }, Written(output));
            // One completion box per run. The ignored click shows none.
            Assert.Equal(new[] { Done, Done }, FirstLines(boxes));
        }

        /// <summary>A source that is no storage; a new storage asked for where a folder is.</summary>
        [Theory]
        [InlineData("Convert PST to EML", true)]
        [InlineData("Convert to PST", false)]
        public void AFailedRun_ShowsItsError_NotCompletion(string label, bool corruptSource)
        {
            if (corruptSource)
            {
                File.WriteAllText(source, "not a storage");
            }
            // For the PST option the destination is an existing folder, so creating the storage
            // fails.
            Convert(label, output, "\\Inbox");

            Assert.NotEqual(Done, FirstLines(boxes).Single());
            // The error shown in the box is also the last status.
            Assert.Equal(boxes[0], statuses.Last());
        }

        [Fact]
        public void OptionDescriptions_NameWhatTheOptionWrites()
        {
            // Nothing is clicked first, so the description shows the default option, the new PST
            // file.
            using (var form = new ConvertForm { SourcePath = source, arr_Selected_Folders = new List<string>() })
            {
                form.Show();
                Label description = Field<Label>(form, "wizardMessageLabel");
                Assert.Contains("new PST file", description.Text);
                foreach (var (label, text) in new[] { ("Convert PST to MSG", "to MSG format"), ("Convert PST to EML", "to EML format"), ("Convert PST to V-Card", "to V-Card"), ("Convert to PST", "new PST file") })
                {
                    ((RadioButton)Find(form, label)).PerformClick();
                    Assert.Contains(text, description.Text);
                }
            }
        }

        [Fact]
        public void EmptyDestination_IsRefused()
        {
            // A destination made only of whitespace counts as empty.
            ConvertForm form = Convert("Convert PST to EML", " ", "\\Inbox");

            Assert.Equal(new[] { "Please select a destination directory !" }, boxes);
            // The refusal comes before any worker thread is started.
            Assert.Null(Field<Thread>(form, "workerThread"));
            Assert.Empty(Written(output));
        }

        private static void SelectAll(ConvertForm form) => ((RadioButton)Find(form, "Select all sub-folder")).PerformClick();

        private ConvertForm Convert(string label, string destination, params string[] checkedFolders) =>
            Convert(label, destination, null, checkedFolders);

        /// <summary>
        /// Opens the form with the viewer's checked folders, clicks the saving option with this
        /// label, applies the folder options, types the destination and clicks Convert; then waits
        /// (pumping the UI thread, which the worker reports to) until the worker thread is done.
        /// </summary>
        private ConvertForm Convert(string label, string destination, Action<ConvertForm> options, params string[] checkedFolders)
        {
            using (var shown = new MessageBoxes())
            using (var form = new ConvertForm { SourcePath = source, arr_Selected_Folders = checkedFolders.ToList() })
            {
                form.Show();
                Field<TextBox>(form, "statusTextBox").TextChanged += (s, e) => statuses.Add(((TextBox)s).Text);
                ((RadioButton)Find(form, label)).PerformClick();
                options?.Invoke(form);
                Field<TextBox>(form, "destinationTextBox").Text = destination;
                // Hidden before Convert: the worker thread paints its own message boxes, and Mono's
                // drawing library can crash when the window paints on the UI thread meanwhile.
                form.Hide();
                Run(form);
                // Keeps the list of box texts before the MessageBoxes scope ends.
                boxes = shown.Texts;
                return form;
            }
        }

        /// <summary>Clicks Convert and waits until the form's worker thread is done.</summary>
        private static void Run(ConvertForm form)
        {
            Call(form, "convertButton_Click", Field<Button>(form, "convertButton"), EventArgs.Empty);
            Thread worker = Field<Thread>(form, "workerThread");
            // DoEvents lets the worker's reports to the UI thread go through. The 60-second limit
            // makes a hung worker fail the test instead of blocking it.
            for (DateTime end = DateTime.Now.AddSeconds(60); worker != null && worker.IsAlive && DateTime.Now < end;)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(worker != null && worker.IsAlive, "the conversion did not finish");
        }

        /// <summary>
        /// Splitting on CR or LF gives the same first line for "\r\n" and "\n" endings.
        /// </summary>
        private static string[] FirstLines(IEnumerable<string> texts) => texts.Select(t => t.Split('\r', '\n')[0]).ToArray();

        /// <summary>
        /// Depth-first: returns the first control, at any depth, whose text matches exactly, or
        /// null if none does.
        /// </summary>
        private static Control Find(Control parent, string text) =>
            parent.Controls.Cast<Control>().Select(c => c.Text == text ? c : Find(c, text)).FirstOrDefault(c => c != null);

        /// <summary>Files and folders (with a trailing slash) under the folder, relative, sorted.</summary>
        private static string[] Written(string folder) =>
            Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories)
                .Select(p => p.Substring(folder.Length + 1) + (Directory.Exists(p) ? "/" : string.Empty))
                .OrderBy(p => p, StringComparer.Ordinal).ToArray();

        private static string Read(string folder, string file) => File.ReadAllText(Path.Combine(folder, file));

        private static void AssertHas(string text, params string[] parts)
        {
            foreach (string part in parts)
            {
                Assert.Contains(part, text);
            }
        }
    }
}
