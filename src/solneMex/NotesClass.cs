/*
 * Holds one note item as a plain data holder: each public property reads and writes its own
 * private field with no checks, so nulls and negative numbers are stored and returned unchanged.
 */
namespace solneMex
{
    #region << Notes Info Class in C# Code >>
    /// <summary>
    /// Notes Info Class
    /// </summary>
    public class NotesClass
    {
        #region  << Private Class Variables >>

        private string _folderType;
        private int _incr;
        private int _sno;
        private string _subject;
        private string _body;
        private string _ddate;

        #endregion

        #region protOperties

        /// <summary>
        /// Item Folder Type
        /// </summary>
        public string FolderType
        {
            get { return _folderType; }
            set { _folderType = value; }
        }

        /// <summary>
        /// Incr and SNo are separate fields; setting one never changes the other.
        /// </summary>
        public int Incr
        {
            get { return _incr; } set { _incr = value; }
        }

        public int SNo { get { return _sno; } set { _sno = value; } }
        public string Subject { get { return _subject; } set { _subject = value; } }
        /// <summary>
        /// Item Description
        /// </summary>
        public string Body { get { return _body; } set { _body = value; } }

        /// <summary>
        /// The date is kept as text, so nothing parses or checks its format.
        /// </summary>
        public string DDate { get { return _ddate; } set { _ddate = value; } }

        #endregion
    }
    #endregion
}
