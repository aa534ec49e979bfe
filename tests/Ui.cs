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
                    string unexpected = null;
                    System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer();
                    watchdog.Interval = 3000;
                    watchdog.Tick += delegate
                    {
                        Form open = answering ? null : FindModal();
                        if (open != null)
                        {
                            unexpected = TextOf(open);
                            open.Close();
                        }
                    };
                    watchdog.Start();
                    try
                    {
                        body(form);
                        Xunit.Assert.True(unexpected == null, "Unexpected modal window: " + unexpected);
                    }
                    finally
                    {
                        watchdog.Dispose();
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

        /// <summary>The Scanner panel of the window.</summary>
        public static object Panel(AdvanceView form)
        {
            return Get<object>(form, "scanner1");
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
            Select(form, "cbDevName", Device.LogicalName);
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
                Form open = FindModal();
                if (open != null && seen == null)
                {
                    timer.Stop();
                    seen = answer(open) ?? "";
                    if (open.Visible)
                    {
                        open.Close();
                    }
                }
            };
            timer.Start();
            answering = true;
            try
            {
                action();
            }
            finally
            {
                answering = false;
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>While AnswerModal waits for its window, the watchdog leaves modal windows alone.</summary>
        private static bool answering;

        /// <summary>The modal window open now, or null.</summary>
        private static Form FindModal()
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.Modal)
                {
                    return open;
                }
            }
            return null;
        }

        /// <summary>Answers a file dialog with that file.</summary>
        public static Func<Form, string> ChooseFile(string path)
        {
            return dialog =>
            {
                Control[] boxes = Array.FindAll(Controls(dialog), c => c.GetType() == typeof(ComboBox));
                boxes[1].Text = path;
                ((Button)Array.Find(Controls(dialog), c => c is Button && (c.Text == "Save" || c.Text == "Open"))).PerformClick();
                return dialog.Text;
            };
        }

        private static Control[] Controls(Form form)
        {
            Control[] controls = new Control[form.Controls.Count];
            form.Controls.CopyTo(controls, 0);
            return controls;
        }

        /// <summary>Clicks a control that has no PerformClick, such as a text box.</summary>
        public static void ClickControl(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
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
