/*
 * Static fields that any code in the program can read or write, holding shared form references, a
 * text value, a numeric flag and a group name; each starts null or zero.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using solneMex;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FormState
{
    [StandardModule]
    internal sealed class SharedState
    {
        public static frmLogin SharedLoginForm;

        public static MainForm SharedDataFileMainForm;

        public static string SharedFirstText;

        public static frmControlPanel SharedControlPanelForm;

        public static frmRegister SharedRegisterForm;

        /// <summary>
        /// Declared as a long rather than a bool, so readers compare it as a number; it stays 0
        /// until some code assigns it.
        /// </summary>
        public static long IsAdminUser;

        public static string UserGroupName;
    }
}
