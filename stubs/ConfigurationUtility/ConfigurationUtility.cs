// Stand-in for the configuration utility, a separate program that the validation utility's GoTo
// menu starts and that cannot be had here. It edits nothing: it shows the settings file it would
// edit, found through the same registry value the service object reads.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ConfigurationUtility
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string path = null;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\POS4NET"))
            {
                if (key != null)
                {
                    path = key.GetValue("HoneywellConfig") as string;
                }
            }
            Form form = new Form();
            form.Text = "Configuration Utility (stand-in) - " + (path ?? "no settings file");
            form.ClientSize = new Size(640, 480);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            text.Font = new Font(FontFamily.GenericMonospace, 9);
            text.Text = path != null && File.Exists(path) ? File.ReadAllText(path) : "The settings file is not there.";
            form.Controls.Add(text);
            Application.Run(form);
        }
    }
}
