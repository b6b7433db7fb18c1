namespace solneMex
{
    #region  << Task Class in C# Coding>>

    /// <summary>
    /// Holds one task record with the same fields as a note plus the sender's name.
    /// </summary>
    public class TasksClass
    {
        #region  << Private Class Variables >>

        /// <summary>
        /// String fields start as null and ints as zero until set, so display code may get null for
        /// any text.
        /// </summary>
        private string _folderType;
        private int _incr;
        private int _sno;
        private string _subject;
        private string _senderName;
        private string _body;
        private string _ddate;

        #endregion

        #region protOperties

        /// <summary>
        /// Item Type Value
        /// </summary>
        public string FolderType { get { return _folderType; } set { _folderType = value; } }
        /// <summary>
        /// Incremental value
        /// </summary>
        public int Incr
        {
            // No check is made here; any int, including negative or repeated values, is accepted.
            get { return _incr; } set { _incr = value; }
        }
        /// <summary>
        /// Serial number
        /// </summary>
        public int SNo { get { return _sno; } set { _sno = value; } }
        /// <summary>
        /// Item subject
        /// </summary>
        public string Subject { get { return _subject; } set { _subject = value; } }
        /// <summary>
        /// Sender Name
        /// </summary>
        public string SenderName { get { return _senderName; } set { _senderName = value; } }
        /// <summary>
        /// Item Description
        /// </summary>
        public string Body { get { return _body; } set { _body = value; } }
        /// <summary>
        /// Item Display Date
        /// </summary>
        public string DDate { get { return _ddate; } set { _ddate = value; } }

        #endregion

    }
    #endregion
}
