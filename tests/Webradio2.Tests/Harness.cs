using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DirectoryStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Webradio2.Tests
{
    /// <summary>
    /// Runs the program's own code as its start does: forms on one UI thread that is pumped,
    /// the directory stand-in as the HTTP proxy, config/ and recordings/ beside the exe.
    /// </summary>
    internal static class App
    {
        public static readonly string Dir = Application.StartupPath;
        static DirectoryServer server;
        static readonly string shippedStations = File.ReadAllText(Path.Combine(Dir, "config", "stations.xml"));

        public static DirectoryServer Server
        {
            get
            {
                if (server == null)
                {
                    server = new DirectoryServer(0);
                    Directory.CreateDirectory(Path.Combine(Dir, "encoders"));
                    Link("/usr/bin/lame", "lame.exe");
                    Link("/usr/bin/oggenc", "oggenc2.exe");
                }
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                return server;
            }
        }

        public static string Encoders { get { return Path.Combine(Dir, "encoders"); } }
        public static string RecDir { get { return Path.Combine(Dir, "recordings"); } }
        public static string Config(string file) { return Path.Combine(Dir, "config", file); }

        public static void Link(string target, string name)
        {
            string path = Path.Combine(Encoders, name);
            if (!File.Exists(path)) System.Diagnostics.Process.Start("ln", "-sf " + target + " " + path).WaitForExit();
        }

        /// <summary>Runs a test body on a fresh UI thread, from a clean config.</summary>
        public static void Ui(Action body)
        {
            var unused = Server;
            foreach (string f in Directory.GetFiles(Path.Combine(Dir, "config")))
                if (!f.EndsWith("stations.xml")) File.Delete(f);
            File.WriteAllText(Config("stations.xml"), shippedStations);
            if (Directory.Exists(RecDir)) Directory.Delete(RecDir, true);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Pumps the UI thread until the condition holds, and asserts that it did.</summary>
        public static void Pump(Func<bool> condition, int milliseconds = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "condition not met in time");
        }

        public static void Wait(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public static T Get<T>(object o, string name)
        {
            var t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Calls a click handler as a click on the named control does.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next dialog of type T, once it is shown, with the given action (which
        /// closes it). Message boxes are answered by Answers().
        /// </summary>
        public static void When<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Closes every message box with Yes/OK, and collects their texts.</summary>
        public static List<string> Answers()
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.Yes;
                    }
            };
            timer.Start();
            return texts;
        }

        /// <summary>The main window as the program starts it, once its Presets menu is ready.</summary>
        public static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Pump(() => Get<ToolStripMenuItem>(form, "mnuPreset").Enabled);
            return form;
        }

        public static RadioBass Radio(MainForm form) { return Get<RadioBass>(form, "radioBass"); }

        /// <summary>Pumps until the radio plays a stream whose title has arrived.</summary>
        public static StationInfo Playing(MainForm form)
        {
            RadioBass radio = Radio(form);
            Pump(() => radio.GetPlayerStatus == PlayerStatus.Playing && radio.GetStationInfo.Title != "n/a");
            return radio.GetStationInfo;
        }

        /// <summary>Stops the radio so that no stream outlives the test.</summary>
        public static void Stop(MainForm form)
        {
            Pump(() => Get<Thread>(form, "loadThread") == null || !Get<Thread>(form, "loadThread").IsAlive);
            Radio(form).Stop();
        }
    }
}
