using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MPPT.Tests
{
    /// <summary>
    /// One UI thread for all tests, with a message loop, so the program's timers tick as they do
    /// for a user. Message boxes are closed by a timer on that thread and their text recorded.
    /// </summary>
    public static class Ui
    {
        private static Control control;
        private static readonly List<string> messages = new List<string>();
        public static Func<Form, bool> DialogHandler;

        /// <summary>Started on first use, not in a static constructor, which the UI thread would wait on.</summary>
        private static Control invoker
        {
            get
            {
                lock (messages) if (control == null) Start();
                return control;
            }
        }

        private static void Start()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                Control c = new Control();
                c.CreateControl();
                control = c;
                var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        string text = MessageText(f);
                        if (text != null)
                        {
                            lock (messages) messages.Add(text);
                            f.DialogResult = DialogResult.OK;
                            f.Close();
                        }
                        else if (DialogHandler != null && DialogHandler(f)) { }
                    }
                };
                closer.Start();
                ready.Set();
                // Mono lets a timer handler's exception out of the loop, which would end this thread and
                // leave every later call waiting: it is recorded among the messages and the loop goes on.
                while (true)
                    try { Application.Run(); }
                    catch (Exception e) { lock (messages) messages.Add(e.ToString()); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        /// <summary>The text of Mono's message box, or null for any other window.</summary>
        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? null : (string)fi.GetValue(f);
        }

        public static T Call<T>(Func<T> f) { return (T)invoker.Invoke(f); }
        public static void Do(Action a) { invoker.Invoke(a); }

        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (Call(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public static void Pause(int ms) { Thread.Sleep(ms); Do(() => { }); }

        public static void ClearMessages() { lock (messages) messages.Clear(); }

        public static string[] Messages { get { lock (messages) return messages.ToArray(); } }

        /// <summary>Waits for a message box whose text contains the words.</summary>
        public static bool WaitMessage(string words, int ms = 10000)
        {
            return WaitFor(() => Messages.Any(m => m.Contains(words)), ms);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>Calls a handler the way a click on the control does.</summary>
        public static void Click(object form, string control)
        {
            Do(() => Get<Button>(form, control).PerformClick());
        }

        public static string Root
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
                return d;
            }
        }
    }

    /// <summary>The simulator stand-in (stubs/Simulator) in a process of its own for a test.</summary>
    public class Sim : IDisposable
    {
        private static int next = 20000 + Process.GetCurrentProcess().Id % 2000 * 10;
        private readonly Process p;
        public readonly string Link;
        public readonly int TcpPort;

        public Sim(string args = "")
        {
            TcpPort = Interlocked.Increment(ref next);
            Link = "/tmp/sas-test-" + TcpPort;
            p = Process.Start(new ProcessStartInfo("python3",
                Path.Combine(Ui.Root, "stubs/Simulator/simulator.py") + " --link " + Link + " --tcp-port " + TcpPort + " " + args)
            { UseShellExecute = false, RedirectStandardOutput = true });
            string line = p.StandardOutput.ReadLine();
            Assert.Contains(Link, line);
        }

        /// <summary>The simulator's reply over TCP to commands ending in a query (set commands answer OK or nothing).</summary>
        public string Ask(string commands)
        {
            using (TcpClient t = new TcpClient("127.0.0.1", TcpPort))
            {
                new StreamWriter(t.GetStream()) { AutoFlush = true }.Write(commands.Replace(";", "\r\n") + "\r\n");
                StreamReader r = new StreamReader(t.GetStream());
                string line;
                while ((line = r.ReadLine()) == "OK") { }
                return line;
            }
        }

        public void Dispose()
        {
            try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { }
        }
    }
}
