/*
 * Fills the form's item grid from one folder of the loaded storage. It walks a path of subfolder
 * names from the root and reads the folder's contents in pages of 10000. Each item becomes a row
 * object, and the row type comes from matching the lowercased folder display name against lookup
 * strings. Contact, calendar, task and note folders get their own row classes and add methods; any
 * other folder is treated as mail and gets an InBoxJournalClass row with recipients, body, headers
 * and a property dump. The method sets the currentFolder field and folder label first, appends
 * contact and calendar items to convertedMessages, and shares the itemCount field with the rest of
 * the form so mail numbering can continue across calls.
 */
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Infragistics.Win.UltraWinDock;
using System;
using System.Collections;
using System.Windows.Forms;

namespace solneMex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// folderPath holds subfolder display names in order from the root. The foreach casts each
        /// element to string, so a non-string element throws, and the outer catch then ends the
        /// call before anything is loaded.
        /// </summary>
        private void LoadFolderIntoGrid(ArrayList folderPath)
        {
            // All loading is gated on this lookup check. When it returns false the method does
            // nothing, and currentFolder and the folder label keep their previous values.
            if (AppCore.StringLookup.IsAllowed(352))
            {
                // This catch wraps the whole load. An exception not caught closer in, such as one
                // from folder navigation or from reading DisplayName, ends the call silently and
                // keeps whatever rows were already added.
                try
                {
                    // Guards the one-time SelectItem calls at the bottom of the item loop.
                    bool firstSelected = false;
                    // Navigation starts at the root on every call, so folderPath is never resolved
                    // relative to currentFolder.
                    FolderInfo folder = loadedStorage.RootFolder;
                    // Each name is resolved relative to the folder found for the previous one.
                    // Only a null result from the last name is recovered below. A null in the
                    // middle makes the next GetSubFolder call throw a NullReferenceException,
                    // which the outer catch absorbs.
                    foreach (string subFolderName in folderPath)
                    {
                        folder = folder.GetSubFolder(subFolderName);
                    }
                    // Falls back to the root when the final name was not found, so an unknown last
                    // name shows the root's contents instead of nothing.
                    if (folder == null)
                    {
                        folder = loadedStorage.RootFolder;
                    }
                    // Set before any item is read, so currentFolder points at this folder even if
                    // reading its contents fails later.
                    this.currentFolder = folder;
                    // A null DisplayName makes Trim throw here. The outer catch then ends the
                    // call, with currentFolder already changed.
                    this.SetFolderName(folder.DisplayName.Trim());
                    // These counters start at zero on each call and give each row its 1-based SNo
                    // and 0-based Incr. For example, the third contact gets SNo 3 and Incr 2.
                    int mailCount = 0;
                    int contactCount = 0;
                    int calendarCount = 0;
                    int taskCount = 0;
                    int noteCount = 0;
                    // ContentCount is read once, and the paging loop uses it as its upper bound
                    // without re-reading it.
                    int totalCount = folder.ContentCount;
                    int offset = 0;
                    // Set only by the fallback path. It ends the do-while and also switches the
                    // foreach to skip items that were already listed.
                    bool readAll = false;
                    // Pages through the contents in steps of 10000. With 25000 items, the reads
                    // start at 0, 10000 and 20000. After the third read offset is 30000, so the
                    // check at the top breaks out and no fourth read is made. An empty folder
                    // breaks before any read.
                    do
                    {
                        if (offset >= totalCount)
                        {
                            break;
                        }
                        MessageInfoCollection contents;
                        try
                        {
                            // offset grows only after GetContents returns. If GetContents throws,
                            // offset still holds the start of the failed page.
                            contents = folder.GetContents(offset, 10000);
                            offset += 10000;
                        }
                        catch
                        {
                            // If a paged read fails, the method falls back to reading the whole
                            // folder in one call. readAll then ends the do-while after this batch,
                            // and the items that earlier pages already listed are skipped in it. If
                            // the full read also fails, the loop stops with whatever rows are
                            // already added.
                            readAll = true;
                            try
                            {
                                contents = folder.GetContents(true);
                            }
                            catch
                            {
                                break;
                            }
                        }
                        // Skip is called through System.Linq by its full name. Example: a failure
                        // on the page starting at 20000 makes the full read skip its first 20000
                        // items, so processing resumes at item 20000.
                        foreach (MessageInfo info in readAll ? System.Linq.Enumerable.Skip(contents, offset) : contents)
                        {
                            // If an exception is not caught closer in, this per-item catch drops
                            // the rest of that item silently and moves on to the next one.
                            // Counters that were already incremented stay incremented.
                            try
                            {
                                // The name is lowercased once per item and tested against lookup
                                // strings in a fixed order. The first branch whose string it
                                // contains wins, and a name that matches none falls through to the
                                // final mail branch.
                                string folderName = folder.DisplayName.ToLower();
                                if (folderName.Contains(AppCore.StringLookup.GetString(22178)))
                                {
                                    ContactsClass contact = new ContactsClass();
                                    // The contact is counted before the message is extracted. A
                                    // contact whose extraction or field reads throw before
                                    // AddContactRow still uses up an SNo, which leaves a gap in
                                    // the numbering.
                                    contactCount++;
                                    MapiMessage contactMessage = this.loadedStorage.ExtractMessage(info);
                                    MapiContact mapiContact = (MapiContact)contactMessage.ToMapiMessageItem();
                                    string fullName = mapiContact.NameInfo.DisplayName;
                                    string company = mapiContact.ProfessionalInfo.CompanyName;
                                    // The ?? turns a null from Convert.ToString into an empty
                                    // string, so the empty-string tests below treat missing and
                                    // empty addresses alike.
                                    string email1 = Convert.ToString(mapiContact.ElectronicAddresses.Email1.EmailAddress) ?? string.Empty;
                                    string email2 = Convert.ToString(mapiContact.ElectronicAddresses.Email2.EmailAddress) ?? string.Empty;
                                    string email3 = Convert.ToString(mapiContact.ElectronicAddresses.Email3.EmailAddress) ?? string.Empty;
                                    string email = string.Empty;
                                    // Joins the non-empty addresses in slot order with lookup
                                    // string 29854, using 29866 before the third address when all
                                    // three exist. Example: if only Email1 and Email3 are set, the
                                    // result is email1, then 29854, then email3. If only Email2 is
                                    // set, the result is email2 alone. If none are set, email
                                    // stays empty.
                                    if (email1 != string.Empty && email2 != string.Empty && email3 != string.Empty)
                                    {
                                        email = email1 + AppCore.StringLookup.GetString(29854) + email2 + AppCore.StringLookup.GetString(29866) + email3;
                                    }
                                    else if (email1 != string.Empty && email2 != string.Empty)
                                    {
                                        email = email1 + AppCore.StringLookup.GetString(29854) + email2;
                                    }
                                    else if (email1 != string.Empty && email3 != string.Empty)
                                    {
                                        email = email1 + AppCore.StringLookup.GetString(29854) + email3;
                                    }
                                    else if (email2 != string.Empty && email3 != string.Empty)
                                    {
                                        email = email2 + AppCore.StringLookup.GetString(29854) + email3;
                                    }
                                    else if (email1 != string.Empty)
                                    {
                                        email = email1;
                                    }
                                    else if (email2 != string.Empty)
                                    {
                                        email = email2;
                                    }
                                    else if (email3 != string.Empty)
                                    {
                                        email = email3;
                                    }
                                    // These reads, including the WorkAddress and HomeAddress
                                    // address lines, sit outside any field-level try. If one of
                                    // them throws, the whole contact is skipped through the
                                    // per-item catch.
                                    string jobTitle = mapiContact.ProfessionalInfo.Title;
                                    string webPage = mapiContact.PersonalInfo.BusinessHomePage;
                                    string businessAddress = mapiContact.PhysicalAddresses.WorkAddress.Address;
                                    string businessPhone1 = Convert.ToString(mapiContact.Telephones.BusinessTelephoneNumber) ?? string.Empty;
                                    string businessPhone2 = Convert.ToString(mapiContact.Telephones.Business2TelephoneNumber) ?? string.Empty;
                                    string businessPhone = string.Empty;
                                    // Two non-empty numbers are joined with lookup string 29878;
                                    // otherwise whichever one is non-empty is used. With one
                                    // number present, the order of the two single-number tests
                                    // does not change the result.
                                    if (businessPhone1 != string.Empty && businessPhone2 != string.Empty)
                                    {
                                        businessPhone = businessPhone1 + AppCore.StringLookup.GetString(29878) + businessPhone2;
                                    }
                                    else if (businessPhone2 != string.Empty)
                                    {
                                        businessPhone = businessPhone2;
                                    }
                                    else if (businessPhone1 != string.Empty)
                                    {
                                        businessPhone = businessPhone1;
                                    }
                                    // Home numbers are only null-coalesced, not passed through
                                    // Convert.ToString. They are then joined by the same rule as
                                    // the business numbers.
                                    string homePhone1 = mapiContact.Telephones.HomeTelephoneNumber ?? string.Empty;
                                    string homePhone2 = mapiContact.Telephones.Home2TelephoneNumber ?? string.Empty;
                                    string homePhone = string.Empty;
                                    if (homePhone1 != string.Empty && homePhone2 != string.Empty)
                                    {
                                        homePhone = homePhone1 + AppCore.StringLookup.GetString(29878) + homePhone2;
                                    }
                                    else if (homePhone1 != string.Empty)
                                    {
                                        homePhone = homePhone1;
                                    }
                                    else if (homePhone2 != string.Empty)
                                    {
                                        homePhone = homePhone2;
                                    }
                                    string businessFax = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                                    string mobilePhone = mapiContact.Telephones.MobileTelephoneNumber;
                                    string homeAddress = mapiContact.PhysicalAddresses.HomeAddress.Address;
                                    // Each field is set in its own try. A failing read or Trim,
                                    // for example on a null name or company, leaves just that
                                    // field at its default, and the rest of the contact is still
                                    // filled.
                                    try { contact.Incr = contactCount - 1; contact.SNo = contactCount; } catch { }
                                    try { contact.FullName = fullName.Trim(); } catch { }
                                    try { contact.Company = company.Trim(); } catch { }
                                    try { contact.Email = email; } catch { }
                                    try { contact.JobTitle = jobTitle; } catch { }
                                    try { contact.WebPageAddress = webPage; } catch { }
                                    try { contact.BusinessAddress = businessAddress; } catch { }
                                    try { contact.BusinessPhoneNo = businessPhone; } catch { }
                                    try { contact.HomePhoneNo = homePhone; } catch { }
                                    try { contact.BusinessFaxNo = businessFax; } catch { }
                                    try { contact.MobilePhoneNo = mobilePhone; } catch { }
                                    try { contact.HomeAddress = homeAddress; } catch { }
                                    // The address parts are read again from PhysicalAddresses
                                    // here, and each read is guarded, unlike the unguarded
                                    // WorkAddress and HomeAddress reads above.
                                    try { contact.WorkAddress_City = mapiContact.PhysicalAddresses.WorkAddress.City; } catch { }
                                    try { contact.WorkAddress_Address = mapiContact.PhysicalAddresses.WorkAddress.Address; } catch { }
                                    try { contact.WorkAddress_Country = mapiContact.PhysicalAddresses.WorkAddress.Country; } catch { }
                                    try { contact.WorkAddress_PostalCode = mapiContact.PhysicalAddresses.WorkAddress.PostalCode; } catch { }
                                    try { contact.WorkAddress_StateOrProvince = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince; } catch { }
                                    try { contact.WorkAddress_Street = mapiContact.PhysicalAddresses.WorkAddress.Street; } catch { }
                                    try { contact.DepartmentName = mapiContact.ProfessionalInfo.DepartmentName; } catch { }
                                    try { contact.HomeAddress_City = mapiContact.PhysicalAddresses.HomeAddress.City; } catch { }
                                    try { contact.HomeAddress_Country = mapiContact.PhysicalAddresses.HomeAddress.Country; } catch { }
                                    try { contact.HomeAddress_PostalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode; } catch { }
                                    try { contact.HomeAddress_StateOrProvince = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince; } catch { }
                                    try { contact.HomeAddress_Street = mapiContact.PhysicalAddresses.HomeAddress.Street; } catch { }
                                    try { contact.HomeFax = mapiContact.ElectronicAddresses.HomeFax.FaxNumber; } catch { }
                                    // The row is added before the interpreted message is appended.
                                    // If interpreting throws, the contact appears in the grid but
                                    // is missing from convertedMessages.
                                    this.AddContactRow(contact);
                                    this.convertedMessages.Add(Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(contactMessage.MessageClass).Interpret(contactMessage));
                                }
                                else if (folderName.Contains(AppCore.StringLookup.GetString(22198)))
                                {
                                    // Unlike the task, note and mail branches, this branch passes
                                    // the same lookup string it matched on. SetGridContextMenu is
                                    // called again for every item in the folder.
                                    this.SetGridContextMenu(AppCore.StringLookup.GetString(22198));
                                    MapiMessage calendarMessage = this.loadedStorage.ExtractMessage(info);
                                    MailMessage calendarMail = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(calendarMessage.MessageClass).Interpret(calendarMessage);
                                    // Calendar items go into convertedMessages before their row is
                                    // built. In this method, the contact and calendar branches are
                                    // the only places that append to it.
                                    this.convertedMessages.Add(calendarMail);
                                    // The entry is counted after extraction and interpretation, so
                                    // an item that fails there uses no number. A failure between
                                    // here and AddCalendarRow still uses one.
                                    calendarCount++;
                                    string sender = info.SenderRepresentativeName.ToString() ?? string.Empty;
                                    string subject = info.Subject ?? string.Empty;
                                    CalendarClass calendarEntry = new CalendarClass
                                    {
                                        SenderName = sender,
                                        Incr = calendarCount - 1,
                                        SNo = calendarCount,
                                        Subject = subject
                                    };
                                    // GUID is the item's entry ID string, the same value the mail
                                    // branch extracts by. Body and delivery date stay unset if
                                    // their reads throw.
                                    try { calendarEntry.GUID = info.EntryIdString; } catch { }
                                    try { calendarEntry.Body = calendarMail.HtmlBody; } catch { }
                                    try { calendarEntry.DDate = calendarMessage.DeliveryTime.ToString(); } catch { }
                                    this.AddCalendarRow(calendarEntry);
                                }
                                else if (folderName.Contains(AppCore.StringLookup.GetString(22218)))
                                {
                                    // The task, note and mail branches all pass lookup string
                                    // 29888 here.
                                    this.SetGridContextMenu(AppCore.StringLookup.GetString(29888));
                                    MapiMessage taskMessage = this.loadedStorage.ExtractMessage(info);
                                    MailMessage taskMail = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(taskMessage.MessageClass).Interpret(taskMessage);
                                    // As with calendar items, the count rises only after
                                    // extraction and interpretation succeed. Task items are not
                                    // added to convertedMessages.
                                    taskCount++;
                                    string sender = info.SenderRepresentativeName.ToString() ?? string.Empty;
                                    TasksClass task = new TasksClass
                                    {
                                        SenderName = sender,
                                        SNo = taskCount,
                                        Incr = taskCount - 1,
                                        Subject = info.Subject
                                    };
                                    // Body takes only HtmlBody, without the fallbacks the mail
                                    // branch applies.
                                    try { task.Body = taskMail.HtmlBody; } catch { }
                                    try { task.DDate = taskMessage.DeliveryTime.ToString(); } catch { }
                                    this.AddTaskRow(task);
                                }
                                else if (folderName.Contains(AppCore.StringLookup.GetString(22250)))
                                {
                                    this.SetGridContextMenu(AppCore.StringLookup.GetString(29888));
                                    MapiMessage noteMessage = this.loadedStorage.ExtractMessage(info);
                                    MailMessage noteMail = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(noteMessage.MessageClass).Interpret(noteMessage);
                                    // Note rows carry no sender name, unlike calendar and task
                                    // rows, and their numbering has its own counter.
                                    noteCount++;
                                    NotesClass note = new NotesClass
                                    {
                                        Incr = noteCount - 1,
                                        SNo = noteCount,
                                        Subject = info.Subject
                                    };
                                    try { note.Body = noteMail.HtmlBody; } catch { }
                                    try { note.DDate = noteMessage.DeliveryTime.ToString(); } catch { }
                                    this.AddNoteRow(note);
                                }
                                else
                                {
                                    this.SetGridContextMenu(AppCore.StringLookup.GetString(29888));
                                    // The mail branch has its own catch, so any failure inside it
                                    // drops the row silently without reaching the per-item catch.
                                    try
                                    {
                                        // The message is extracted by its entry ID string, not by
                                        // the MessageInfo passed in the other branches.
                                        MapiMessage mapiMessage = this.loadedStorage.ExtractMessage(info.EntryIdString);
                                        MailMessage mail = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(mapiMessage.MessageClass).Interpret(mapiMessage);
                                        // The numbering source depends on the itemCount field. At
                                        // -1 or below, the local mailCount numbers this call's
                                        // mails from 1. At 0 or above, itemCount is incremented
                                        // and used instead, so numbering continues from its
                                        // previous value; for example, itemCount 5 on entry gives
                                        // the next mail SNo 6 and Incr 5.
                                        if (this.itemCount > -1)
                                        {
                                            this.itemCount++;
                                        }
                                        else
                                        {
                                            mailCount++;
                                        }
                                        // Subject, recipients and sender default to empty strings
                                        // and are replaced only when non-empty. Each is read in
                                        // its own try, so a failing read leaves only that field
                                        // empty.
                                        string subject = string.Empty;
                                        string to = string.Empty;
                                        string from = string.Empty;
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(info.Subject))
                                            {
                                                subject = info.Subject;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(info.DisplayTo.ToString()))
                                            {
                                                to = info.DisplayTo.ToString();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // From comes from the interpreted MailMessage, while
                                            // subject and recipients come from the MessageInfo.
                                            if (!string.IsNullOrEmpty(Convert.ToString(mail.From)))
                                            {
                                                from = Convert.ToString(mail.From);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        InBoxJournalClass entry = new InBoxJournalClass
                                        {
                                            To = to,
                                            From = from,
                                            Subject = subject
                                        };
                                        try { entry.GUID = info.EntryIdString; } catch { }
                                        // The grid name defaults to lookup string 25650 and
                                        // changes to 22232 when the folder name contains that
                                        // string. AddJournalRow receives the name with the entry.
                                        string gridName = AppCore.StringLookup.GetString(25650);
                                        if (folderName.Contains(AppCore.StringLookup.GetString(22232)))
                                        {
                                            gridName = AppCore.StringLookup.GetString(22232);
                                        }
                                        try
                                        {
                                            // The body falls back in two steps: a blank HtmlBody
                                            // is replaced by HtmlBodyText, and if that is still
                                            // blank, by Body. Because Trim is called on each step,
                                            // a null at either step throws and leaves entry.Body
                                            // unset instead of trying the later fallback.
                                            entry.Body = ((mail.HtmlBody.Trim() == string.Empty) ? mail.HtmlBodyText : mail.HtmlBody);
                                            if (entry.Body.Trim() == string.Empty)
                                            {
                                                entry.Body = mail.Body;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // A message without transport headers stores lookup
                                            // string 29902 here instead of leaving Header unset.
                                            entry.Header = ((mapiMessage.TransportMessageHeaders == null) ? AppCore.StringLookup.GetString(29902) : mapiMessage.TransportMessageHeaders.Trim());
                                        }
                                        catch
                                        {
                                        }
                                        // additional collects a text block. It opens with lookup
                                        // string 29960, gains one entry per kept property and an
                                        // optional header entry, and is closed with 30316 when it
                                        // is assigned.
                                        string additional = AppCore.StringLookup.GetString(29960);
                                        try
                                        {
                                            // A property is kept only if its lowercased, trimmed
                                            // tag name is non-empty and contains none of the nine
                                            // excluded lookup strings. Each kept property is
                                            // appended as 30156, the original-case tag name,
                                            // 30176, the property's ToString text, then 30198. An
                                            // exception partway through stops the loop but keeps
                                            // what was already appended.
                                            foreach (MapiProperty property in mapiMessage.Properties.Values)
                                            {
                                                string tagName = property.PropertyTagName.ToLower().Trim();
                                                if (tagName != string.Empty
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(29978))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(29990))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30008))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30024))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30036))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30054))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30082))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30100))
                                                    && !tagName.Contains(AppCore.StringLookup.GetString(30138)))
                                                {
                                                    additional = additional + AppCore.StringLookup.GetString(30156) + property.PropertyTagName + AppCore.StringLookup.GetString(30176) + property.ToString() + AppCore.StringLookup.GetString(30198);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // The header is looked up under lookup key 30222. When
                                            // it is present, its trimmed value is appended between
                                            // 30258 and 30198, the same closing piece the property
                                            // entries use.
                                            if (mail.Headers[AppCore.StringLookup.GetString(30222)] != null)
                                            {
                                                string headerValue = mail.Headers[AppCore.StringLookup.GetString(30222)].ToString();
                                                additional = additional + AppCore.StringLookup.GetString(30258) + headerValue.Trim() + AppCore.StringLookup.GetString(30198);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try { entry.Additional = additional + AppCore.StringLookup.GetString(30316); } catch { }
                                        try { entry.DDate = mapiMessage.DeliveryTime.ToString(); } catch { }
                                        // After the increment above, this > 0 test is true exactly
                                        // when the earlier > -1 test was true, so the counter that
                                        // was incremented is the one used for SNo and Incr.
                                        if (this.itemCount > 0)
                                        {
                                            entry.SNo = this.itemCount;
                                            entry.Incr = this.itemCount - 1;
                                        }
                                        else
                                        {
                                            entry.SNo = mailCount;
                                            entry.Incr = mailCount - 1;
                                        }
                                        this.AddJournalRow(entry, gridName);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Runs once per call, after the first item of the first processed
                                // batch, whether or not that item produced a row. If either
                                // SelectItem call throws, firstSelected stays false, and the pair
                                // of calls is retried after the next item.
                                if (!firstSelected)
                                {
                                    this.SelectItem(0);
                                    this.SelectItem(-1);
                                    firstSelected = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    while (!readAll);
                }
                catch
                {
                }
            }
        }
    }
}
