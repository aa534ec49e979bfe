using System;
using System.Windows.Forms;
using ValidationUtility.Forms;

namespace ValidationUtility
{
    internal static class Program
    {
        /// <summary>
        /// Starts the utility on its main window, the advanced view.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            POS4Net.Common.setDebugger();
            Application.EnableVisualStyles();
            Application.Run(new AdvanceView());
        }
    }
}
