using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ShareCommon;
using TopEmailMarketing;

namespace Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with its own message loop, answers the modal
    /// dialogs they open, and resets the files and databases the program keeps.
    /// </summary>
    public static class Ui
    {
        static Form host;
        static Thread uiThread;
        static readonly List<string> messages = new List<string>();
        /// <summary>
        /// Handles each modal dialog that opens; by default every dialog is answered OK/Yes.
        /// </summary>
        public static Func<Form, DialogResult> OnDialog;

        static void EnsureThread()
        {
            // Application.Exit (the EULA's Cancel) ends the loop; a new thread takes over.
            if (uiThread != null && uiThread.IsAlive && !host.IsDisposed)
            {
                return;
            }
            uiThread?.Join(5000);
            var ready = new ManualResetEvent(false);
            var thread = uiThread = new Thread(() =>
            {
                host = new Form { ShowInTaskbar = false };
                host.CreateControl();
                var handle = host.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        static void AnswerDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || form.Tag as string == "answered")
                {
                    continue;
                }
                form.Tag = "answered";
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                lock (messages)
                {
                    messages.Add(text ?? form.Text);
                }
                var result = OnDialog != null ? OnDialog(form) : DialogResult.OK;
                if (result == DialogResult.OK && text != null && form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is MessageBoxButtons buttons && buttons == MessageBoxButtons.YesNo)
                {
                    result = DialogResult.Yes;
                }
                if (result != DialogResult.None)
                {
                    form.DialogResult = result;
                }
            }
        }

        public static void Run(Action action)
        {
            EnsureThread();
            Exception error = null;
            host.Invoke(new Action(() =>
            {
                try { action(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Queues the action on the UI thread without waiting for it (for one that opens a
        /// modal dialog the test itself answers).
        /// </summary>
        public static void Post(Action action)
        {
            EnsureThread();
            host.BeginInvoke(action);
        }

        public static T Get<T>(Func<T> read)
        {
            T value = default(T);
            Run(() => value = read());
            return value;
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Get(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("condition not met");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The texts of the dialogs answered since the last call.
        /// </summary>
        public static List<string> TakeMessages()
        {
            lock (messages)
            {
                var copy = messages.ToList();
                messages.Clear();
                return copy;
            }
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        public static T Control<T>(MainForm form, string name) where T : class
        {
            return Field(form, name) as T;
        }

        /// <summary>
        /// Calls a handler or method of the form by name on the UI thread.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            object result = null;
            var method = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            Run(() => result = method.Invoke(target, args));
            return result;
        }

        /// <summary>
        /// A fresh start: no session, log or reply-to files, the EULA already accepted for a week,
        /// empty databases, and an empty SES state folder.
        /// </summary>
        public static void Reset()
        {
            OnDialog = null;
            TakeMessages();
            var baseDir = AppContext.BaseDirectory;
            foreach (var name in new[] { "status.json", "error.log", "emailrep.txt", "subject.txt", "TopEmailMarketing.db", "TopEmailMarketing-log.db" })
            {
                File.Delete(Path.Combine(baseDir, name));
                File.Delete(Path.Combine(Environment.CurrentDirectory, name));
            }
            File.WriteAllText(LicenseStorage.GetLicensePath(), Newtonsoft.Json.JsonConvert.SerializeObject(new UserInitInfo { NotShowEula = true, NotShowEulaTime = DateTime.Now.AddDays(7).DateTimeToUnixTimestamp() }));
            DB.MongoConnectionString = "mongodb://127.0.0.1:27017";
            DB.Get().Client.DropDatabase("EmailMaketing");
            var ses = Path.Combine(Path.GetTempPath(), "ses-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ses);
            Environment.SetEnvironmentVariable("SES_STANDIN_DIR", ses);
            AppModels.EmailDispatcher.EmailDomainAndDailyQuota = new EmailDomainDailyQuota();
            AppModels.EmailDispatcher.IsEnableDmarc = false;
        }

        /// <summary>
        /// A new main window, shown and loaded (the licence server refuses here).
        /// </summary>
        public static MainForm OpenMainForm()
        {
            MainForm form = null;
            Run(() =>
            {
                form = new MainForm();
                form.WindowState = FormWindowState.Normal;
                form.Show();
            });
            return form;
        }

        public static void Close(MainForm form)
        {
            Run(() => { form.Dispose(); });
        }
    }
}
