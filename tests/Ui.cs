using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ValidationUtility.Forms;

namespace ScannerTests
{
    /// <summary>
    /// Drives the utility's main window as a user does: on a UI thread of its own, clicks through
    /// PerformClick, output read from txtOutput.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action<AdvanceView> body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    AdvanceView form = new AdvanceView();
                    form.Show();
                    Application.DoEvents();
                    try
                    {
                        body(form);
                    }
                    finally
                    {
                        if (!form.IsDisposed && form.objCommon != null)
                        {
                            Click(form, "btClose");
                        }
                        form.Dispose();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Clicks a button or menu item of the form by its field name.</summary>
        public static void Click(object owner, string field)
        {
            object control = Get<object>(owner, field);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                ((ToolStripItem)control).PerformClick();
            }
            Application.DoEvents();
        }

        public static void Select(object owner, string combo, string item)
        {
            Get<ComboBox>(owner, combo).SelectedItem = item;
        }

        /// <summary>Opens the preselected scanner and claims it.</summary>
        public static void OpenAndClaim(AdvanceView form)
        {
            Click(form, "btOpen");
            form.txtClaim.Text = "1000";
            Click(form, "btClaim");
        }

        /// <summary>Sets a True/False combo and clicks its Set button.</summary>
        public static void Set(AdvanceView form, string property, string value)
        {
            Select(form, "cb" + property, value);
            Click(form, "bt" + property);
        }

        /// <summary>
        /// While the action runs, answers the first modal window that opens and returns what the
        /// answer read from it; an action showing none returns null.
        /// </summary>
        public static string AnswerModal(Action action, Func<Form, string> answer)
        {
            string seen = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && seen == null)
                    {
                        timer.Stop();
                        seen = answer(open) ?? "";
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The text of a message box, or the title of any other modal window.</summary>
        public static string TextOf(Form modal)
        {
            foreach (FieldInfo field in modal.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                {
                    return (string)field.GetValue(modal);
                }
            }
            return modal.Text;
        }
    }
}
