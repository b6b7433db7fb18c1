/*
 * Reports whether the process runs inside a Remote Desktop (Terminal Services) client session,
 * using the Windows Forms system information query.
 */
using System;

public class ClsTerminalServices
{
    public static bool IsTerminalServices()
    {
        try
        {
            return System.Windows.Forms.SystemInformation.TerminalServerSession;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
