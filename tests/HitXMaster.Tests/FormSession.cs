using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HitXMaster.Tests
{
    /// <summary>
    /// The program's form on the test's thread, started as Program.Main starts it (Load connects
    /// on the saved port). Message boxes it opens are answered as a user would, and their texts
    /// are kept in Messages.
    /// </summary>
    public sealed class FormSession : IDisposable
    {
        private readonly System.Threading.Thread _answerer;
        private volatile bool _disposed;

        public FormSession(string portName)
        {
            HitXCommon.Properties.Settings.Default.PortName = portName;
            HitXCommon.Properties.Settings.Default.Baud = 9600;
            this._answerer = new System.Threading.Thread(this.AnswerMessageBoxes) { IsBackground = true };
            this._answerer.Start();
            this.Form = new frmSettings();
            this.Form.Show();
            Application.DoEvents();
        }

        public frmSettings Form { get; }

        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The answers to the next message boxes; the first button is pressed when none is left.
        /// </summary>
        public Queue<DialogResult> Answers { get; } = new Queue<DialogResult>();

        /// <summary>
        /// The full paths typed into the next file dialogs; a dialog is cancelled when none is left.
        /// </summary>
        public Queue<string> FileAnswers { get; } = new Queue<string>();

        public T Get<T>(string field)
        {
            return (T)typeof(frmSettings).GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this.Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(frmSettings).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.Form, args);
        }

        /// <summary>
        /// Runs the form's message loop until condition holds or timeoutMs passes.
        /// </summary>
        public bool Pump(Func<bool> condition, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        // Runs beside the form's thread: a message box found open is answered on its own thread.
        private void AnswerMessageBoxes()
        {
            while (!this._disposed)
            {
                System.Threading.Thread.Sleep(50);
                Form[] open;
                try
                {
                    open = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form box in open)
                {
                    var dialog = box.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as FileDialog;
                    if (dialog != null && box.IsHandleCreated && !box.IsDisposed)
                    {
                        box.Invoke((MethodInvoker)delegate { this.AnswerFileDialog(box, dialog); });
                    }
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && box.IsHandleCreated && !box.IsDisposed)
                    {
                        box.Invoke((MethodInvoker)delegate
                        {
                            if (box.IsDisposed || !box.Visible)
                            {
                                return;
                            }
                            this.Messages.Add((string)text.GetValue(box));
                            var buttons = (Button[])box.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            if (this.Answers.Count > 0)
                            {
                                box.DialogResult = this.Answers.Dequeue();
                            }
                            else
                            {
                                buttons[0].PerformClick();
                            }
                        });
                    }
                }
            }
        }

        private void AnswerFileDialog(Form box, FileDialog dialog)
        {
            if (box.IsDisposed || !box.Visible)
            {
                return;
            }
            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            if (this.FileAnswers.Count > 0)
            {
                ((ComboBox)field("fileNameComboBox")).Text = this.FileAnswers.Dequeue();
                ((Button)field("openSaveButton")).PerformClick();
            }
            else
            {
                ((Button)field("cancelButton")).PerformClick();
            }
        }

        public void Dispose()
        {
            this.Form.Close();
            // The form's timers are static: no tick may reach this closed form.
            this.Get<Timer>("sTimer").Stop();
            this.Get<Timer>("sTimer").Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this.Form, "stimer_Tick");
            this.Get<Timer>("aTimer").Stop();
            this.Get<Timer>("aTimer").Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this.Form, "atimer_Tick");
            this.Form.Dispose();
            this._disposed = true;
            this._answerer.Join();
        }
    }
}
