using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Configs;
using InkZoneConsole;
using InkZoneConsole.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InkZoneConsole.Tests
{
    /// <summary>
    /// The CouchDB server that tests/run starts for the tests.
    /// </summary>
    static class Couch
    {
        public const string Url = "http://localhost:5986";

        static Couch()
        {
            LogFiles.m_LogPath = NewFolder();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Points the program at the test server, with the database empty, the settings that tests
        /// change at their defaults, and the settings file and folders in a new folder.
        /// </summary>
        public static void Reset(string db)
        {
            Config.CouchURL = Url;
            Config.MaxRangeKeys = 100;
            Config.ShowAbsolute = true;
            Config.RCI2 = Config.Direct2Keys = false;
            Config.LoadFile(Path.Combine(NewFolder(), "InkZoneConsole.ini"));
            try { Send("DELETE", db, null); } catch (WebException) { }
            Send("PUT", db, null);
        }

        public static string Send(string method, string path, string json)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(Url + "/" + path, method, json ?? "");
            }
        }

        public static void PutJob(int type, string name, int perfector, params string[] units)
        {
            string rev = "";
            try { rev = ",\"_rev\":" + CouchDB.Get("izloop/job")["_rev"].ToString(Newtonsoft.Json.Formatting.None); }
            catch (WebException) { }
            Send("PUT", "izloop/job", string.Format("{{\"Type\":{0},\"JobName\":\"{1}\",\"Perfector\":{2},\"Units\":[{3}]{4}}}", type, name, perfector, string.Join(",", units), rev));
        }

        public static string Unit(int id, string name, string color, params double[] keys)
        {
            return string.Format("{{\"ID\":{0},\"Name\":\"{1}\",\"Color\":\"{2}\",\"Ductor\":{3},\"Keys\":[{4}]}}",
                id, name, color, 10 * id, string.Join(",", keys.Select(k => k.ToString(CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds, for at most five seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    static class Reflect
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(this object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static object Call(this object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>
        /// Raises an event of a control the way a user's action does, through its On... method.
        /// </summary>
        public static void Raise(this Control c, string onMethod, EventArgs e)
        {
            c.GetType().GetMethod(onMethod, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void ClickOn(this Control c)
        {
            c.Raise("OnClick", EventArgs.Empty);
        }

        public static T Find<T>(this Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true).First();
        }
    }

    /// <summary>
    /// The main window, shown, as the program starts it but without Form1_Load (the start test
    /// runs that in the program itself): its watchers never end, and closing it ends the process.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public MainWindow(bool initLoop = true)
        {
            Form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Form, "Form1_Load");
            Form.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), Form, "Form1_FormClosed");
            Form.Show();
            if (initLoop) Form.Call("InitLoopPage", true);
        }

        public Form View
        {
            get { return Form.Get<Form>("ActiveForm"); }
        }

        public IZLoop Loop
        {
            get { return Form.Get<IZLoop>("izloop"); }
        }

        public void Dispose()
        {
            if (Loop != null) Loop.EnableDisplayLoop = false;
            Form.Hide();
        }
    }
}
