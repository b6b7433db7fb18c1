/*
 * Carries one calendar entry as plain settable properties; all are strings except the integers
 * Incr and SNo.
 */
namespace solneMex
{
	public class CalendarClass
	{
		public string FolderType { get; set; }
		public int Incr { get; set; }
		public int SNo { get; set; }
		public string Subject { get; set; }
		public string SenderName { get; set; }
		public string Body { get; set; }
		public string DDate { get; set; }
		public string GUID { get; set; }
	}
}
