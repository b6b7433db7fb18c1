// PLAIN STAND-IN. This file replaces the program's hidden-string lookup (AppCore.StringLookup),
// which is not part of this source. It decodes nothing, holds no text of the program, and has no
// decoder: GetString gives back a marker made from the id alone ("{" + id + "|}"), never the hidden
// text. The bar in the closing delimiter keeps a marker a well-formed dialog filter, so a form whose
// file dialog takes a hidden filter still opens. A value written under one id and read under the same id still meets (grid column names,
// the tree's count brackets, a file name); work that needs the real text (a folder's kind picked
// by its name, date ranges built with hidden separators, SQL held in the lookup, dialog filters,
// resource names, ...) does not give its result here.
// The flag reads are switches of the program's own control flow; each id's value is set in Flags
// below from its call site so that the guarded body does its job.
// pddCdUQn5E gives Licensing2.LicenseKeyProvider.LicenseData a new framework AES instance.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;

namespace AppCore
{
    public static class StringLookup
    {
        /// <summary>Marker opening and closing every value GetString returns.</summary>
        private const string MarkerStart = "{";
        private const string MarkerEnd = "|}";

        /// <summary>
        /// The one table of flag ids: every id a flag read (Check, CheckFlag, GetFlag, IsAllowed)
        /// is called with under src/, and its value. Nothing else is kept here.
        /// The value is the one that lets the body guarded at the call site do its job.
        /// </summary>
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            [0] = false,   // OutlookDataFileViewer/AppStartup.cs IsOutlookFile: set = every name counts as an Outlook file
            [4] = false,   // OutlookDataFileViewer/AppStartup.cs LoadLicense: set = returns before reading the licence
            [8] = true,    // OutlookDataFileViewer/AppStartup.cs OpenFile: opens the path only when set
            [48] = true,   // frmAMCExpired.Designer.cs InitializeComponent: builds the controls only when set
            [52] = false,  // frmAMCExpired.cs frmAMCExpired_Load: set = Load does nothing (no days-left texts)
            [56] = true,   // frmAMCExpired.cs tmrCountdown_Tick: counts down only when set
            [60] = true,   // frmAMCExpired.cs OpenLink: opens the link only when set
            [180] = true,  // frmWelcomeSplash.Designer.cs InitializeComponent: builds the controls only when set
            [184] = false, // frmWelcomeSplash.Designer.cs tmrTime_Tick: set = returns before the hand-off
            [192] = false, // Globals/GlobalVariables.cs GetLastWeekRange: set = returns at once
            [196] = false, // Globals/GlobalVariables.cs GetThisMonthRange: set = returns at once
            [200] = true,  // Globals/GlobalVariables.cs GetLastMonthRange: computes only when set
            [204] = true,  // Globals/GlobalVariables.cs GetLast3MonthsRange: computes only when set
            [208] = true,  // Globals/GlobalVariables.cs GetLast6MonthsRange: computes only when set
            [328] = false, // solneMex/MainForm.cs OnFormLoad: set = returns at once
            [332] = true,  // solneMex/MainForm.cs ResetState: resets only when set
            [336] = false, // solneMex/MainForm.cs OpenStorage: set = returns at once
            [340] = false, // solneMex/MainForm.cs MakeTreeViewMenu: set = returns at once
            [344] = false, // solneMex/MainForm.cs AddNode: set = returns at once
            [348] = false, // solneMex/MainForm.cs LoadFolderContents: set = returns at once
            [352] = true,  // solneMex/MainForm.FolderItems.cs LoadFolderIntoGrid: loads the folder only when set
            [356] = false, // solneMex/MainForm.GridLayouts.cs MakeContactDatatable: set = builds nothing
            [360] = false, // solneMex/MainForm.GridLayouts.cs MakeCalendarDatatable: set = builds nothing
            [364] = true,  // solneMex/MainForm.GridLayouts.cs MakeTasksDatatable: builds the columns only when set
            [368] = false, // solneMex/MainForm.GridLayouts.cs MakeNotesDatatable: set = builds nothing
            [376] = false, // solneMex/MainForm.RowDetails.cs ShowRowDetail: set = returns at once
            [380] = true,  // solneMex/MainForm.RowDetails.cs OnSearchClick: filters only when set
            [436] = true,  // solneMex/MainForm.Commands.cs SaveCalendarAsIcs: saves only when set
            [440] = false, // solneMex/MainForm.Commands.cs ConvertPstFile: set = does nothing
            [444] = true,  // solneMex/MainForm.Commands.cs CollectCheckedNodes: collects checked nodes only when set
            [448] = false, // solneMex/MainForm.Commands.cs FilterMessages: set = does nothing
            [452] = false, // solneMex/MainForm.Commands.cs ExportMessageAsMhtml: set = does nothing
        };

        /// <summary>
        /// Returns the marker for the id, for example "{22178|}", never text. Distinct ids give
        /// distinct markers, and no marker is a prefix of another.
        /// </summary>
        public static string GetString(int id)
        {
            return MarkerStart + id.ToString(CultureInfo.InvariantCulture) + MarkerEnd;
        }

        /// <summary>The same lookup as GetString under its other name.</summary>
        public static string COhC0x7EBq(int id)
        {
            return GetString(id);
        }

        public static bool Check(int id)
        {
            return ReadFlag(id);
        }

        public static bool CheckFlag(int id)
        {
            return ReadFlag(id);
        }

        public static bool GetFlag(int id)
        {
            return ReadFlag(id);
        }

        public static bool IsAllowed(int id)
        {
            return ReadFlag(id);
        }

        /// <summary>
        /// A new framework symmetric algorithm for LicenseData.SaveEncrypted/LoadEncrypted, which
        /// set CBC themselves and pass key and IV: AES takes a 16-, 24- or 32-byte key and a
        /// 16-byte IV (PKCS7 padding).
        /// </summary>
        public static SymmetricAlgorithm pddCdUQn5E()
        {
            return Aes.Create();
        }

        private static bool ReadFlag(int id)
        {
            return Flags[id];
        }
    }
}
