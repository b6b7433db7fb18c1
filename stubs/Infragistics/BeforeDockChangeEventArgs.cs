// Stand-in for the Infragistics docking library (not served): the namespaces the program's
// usings name and the one event-argument type that frmMain's unattached handler takes.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
    // A namespace exists for a using only when it holds a type.
    internal static class NamespaceHolder
    {
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public class BeforeDockChangeEventArgs : EventArgs
    {
    }
}
