using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Client.Properties;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    // Drives the real forms as a user would: each main form runs on a UI thread of its own, as
    // Frm_loading's worker runs it, and message boxes are answered where they appear.
    internal static class Ui
    {
        public const string Hpl = @"SOFTWARE\Microsoft\Windows\CurrentVersion\HPL";

        // The program's folder (Application.StartupPath): the runner sits there in the tests.
        public static readonly string Dir = Application.StartupPath;

        // Mono posts the events of asynchronous work to the first thread that used Windows Forms: in
        // the program the splash's, whose message loop lasts as long as the program. Here too.
        static Ui()
        {
            ManualResetEvent running = new ManualResetEvent(false);
            Thread splash = new Thread(() =>
            {
                new Control().CreateControl();
                Application.Idle += delegate { running.Set(); };
                Application.Run();
            });
            splash.IsBackground = true;
            splash.Start();
            running.WaitOne(10000);
        }

        // A first start: no trial figures in the registry, the settings' defaults, the shared state of a new process.
        public static void NewUser()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Hpl, false);
            Settings.Default.Reset();
            // Frm_loading keeps the command line's last three characters here: a start with no drive.
            Settings.Default.Right_click_drive_name = "exe";
            Settings.Default.Save();
            File.WriteAllText(Path.Combine(Dir, "DLL.dll"), "");
            Program.datagrid_arrays.Clear();
            Program.is_scan_showoff = true;
            Program.is_usb_popup_showoff = false;
            Program.handy_scan = false;
            Program.height = 700;
        }

        // Each started form's UI thread: it ends when the form's message loop ends.
        public static readonly System.Collections.Generic.Dictionary<Form, Thread> Threads = new System.Collections.Generic.Dictionary<Form, Thread>();

        // The registry of a trial that ended with nothing registered, as tmr_trial leaves it.
        public static void TrialEnded()
        {
            NewUser();
            using (RegistryKey hpl = Registry.CurrentUser.CreateSubKey(Hpl))
            {
                hpl.SetValue("Microsoft", false);
                hpl.SetValue("Windows", false);
                hpl.SetValue("Network", 0);
            }
        }

        // Runs a main form on a thread of its own. The trial's timer repaints the window each second
        // while the workers write to it from theirs, which Mono's drawing can't always take: tests
        // that don't look at the trial stop it.
        public static Frm_main Start(bool trial_timer = false)
        {
            Frm_main form = null;
            ManualResetEvent loaded = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                form = new Frm_main();
                form.Load += delegate { loaded.Set(); };
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(loaded.WaitOne(30000), "the main form did not load");
            Threads[form] = thread;
            // The window fades in before the user can use it.
            Until(() => On(form, () => !form.tmr_appearance.Enabled));
            if (!trial_timer)
            {
                On(form, () => form.tmr_trial.Stop());
            }
            return form;
        }

        // Closes the form's thread's windows and waits for its message loop to end.
        public static void Stop(Frm_main form)
        {
            try
            {
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    form.tray_icon.Visible = false;
                    // Disposed here, not left to Mono's finalizers, which draw on their own thread.
                    ((Form)typeof(Frm_main).GetField("frm_report", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Dispose();
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray())
                    {
                        open.Dispose();
                    }
                    Application.ExitThread();
                }));
            }
            catch (Exception)
            {
                // The form has already closed.
            }
            Threads[form].Join(10000);
        }

        public static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        public static T On<T>(Control control, Func<T> func)
        {
            return (T)control.Invoke(func);
        }

        // Calls a handler of the form as its control's click does, without waiting for the dialogs it opens.
        public static void Click(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            form.BeginInvoke((MethodInvoker)(() => method.Invoke(form, new object[] { null, EventArgs.Empty })));
        }

        public static void Click(Form form, ToolStripMenuItem item)
        {
            form.BeginInvoke((MethodInvoker)item.PerformClick);
        }

        public static Form WaitFor(Func<Form, bool> match, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                Form found = null;
                try
                {
                    found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed && f.Visible && match(f));
                }
                catch (InvalidOperationException)
                {
                    // The list changed while it was read: read it again.
                }
                if (found != null)
                {
                    return found;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no such window appeared; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + f.Visible)));
        }

        public static T WaitFor<T>() where T : Form
        {
            return (T)WaitFor(f => f is T);
        }

        // Answers the message box with this caption and returns its text.
        public static string Answer(string caption, DialogResult result)
        {
            Form box = WaitFor(f => f.Text == caption && f.GetType().Name == "MessageBoxForm");
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            On(box, () => box.DialogResult = result);
            return text;
        }

        public static void Until(Func<bool> condition, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Thread.Sleep(50);
            }
        }

        // The processes that Process.Start ran with mono (named mono-sgen, so found by their command line).
        public static Process[] Started(string exe)
        {
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(pid => pid.All(char.IsDigit))
                .Where(pid => File.Exists("/proc/" + pid + "/cmdline") && File.ReadAllText("/proc/" + pid + "/cmdline").Contains(exe))
                .Select(pid => Process.GetProcessById(int.Parse(pid))).ToArray();
        }

        public static ToolStripMenuItem Item(Frm_main form, string name)
        {
            return (ToolStripMenuItem)typeof(Frm_main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        // Windows' WM_DEVICECHANGE for a volume arriving (0x8000) or removed (0x8004), given to the form's WndProc.
        public static void DeviceChange(Form form, char letter, int change = 0x8000)
        {
            IntPtr volume = Marshal.AllocHGlobal(20);
            Marshal.WriteInt32(volume, 0, 20);
            Marshal.WriteInt32(volume, 4, 2);
            Marshal.WriteInt32(volume, 8, 0);
            Marshal.WriteInt32(volume, 12, 1 << (letter - 'A'));
            Marshal.WriteInt16(volume, 16, 0);
            form.BeginInvoke((MethodInvoker)(() =>
            {
                object[] message = { Message.Create(form.Handle, 0x219, (IntPtr)change, volume) };
                form.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, message);
            }));
        }
    }
}
