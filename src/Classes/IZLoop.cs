using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace InkZoneConsole.Classes
{
    /// <summary>
    /// The job on the press now, read from document "job" of the CouchDB database "izloop". A
    /// background thread watches the database and, for each change of the job, refills this
    /// loop and hands the job's Type to the callback.
    /// </summary>
    public class IZLoop
    {
        private Action<int> newJobCallback;
        private int jobType;

        public string JobName = "";
        public DateTime JobTime;
        public int Perfector;
        public List<IZUnit> Units = new List<IZUnit>();
        public List<IZUnit> relativeUnits = new List<IZUnit>();
        public ColorSequence colorSequence = new ColorSequence();
        public ColorSequence lastColorSequence = new ColorSequence();
        /// <summary>
        /// While false, new jobs are not read; the changes made meanwhile are read when it is true
        /// again.
        /// </summary>
        public bool EnableDisplayLoop = true;

        public IZLoop(Action<int> _newJobCallback)
        {
            newJobCallback = _newJobCallback;
            Thread thdChanges = new Thread(WatchChanges);
            thdChanges.IsBackground = true;
            thdChanges.Start();
        }

        private void WatchChanges()
        {
            // The first request only learns where the database stands now.
            string since = "now";
            while (true)
            {
                try
                {
                    if (EnableDisplayLoop)
                    {
                        JToken changes = CouchDB.Get("izloop/_changes?since=" + Uri.EscapeDataString(since));
                        since = changes["last_seq"].ToString();
                        if (changes["results"].Any(r => (string)r["id"] == "job"))
                        {
                            fillCouch2Struct();
                            newJobCallback(jobType);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Configs.LogFiles.SaveLogFile("izloop changes " + ex.Message, 3);
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Reads the job. The units and colour sequence read before stay as relativeUnits and
        /// lastColorSequence.
        /// </summary>
        public void fillCouch2Struct()
        {
            JToken job = CouchDB.Get("izloop/job");

            int perfector = (int?)job["Perfector"] ?? 0;
            List<IZUnit> units = new List<IZUnit>();
            ColorSequence sequence = new ColorSequence();
            foreach (JToken u in job["Units"] ?? new JArray())
            {
                IZUnit unit = new IZUnit((int)u["ID"], (string)u["Name"], ColorTranslator.FromHtml((string)u["Color"]),
                    (int)u["Ductor"], u["Keys"].Values<double>().ToArray());
                unit.Densities = (u["Densities"] ?? new JArray()).Values<double>().ToArray();
                unit.Measurments = (u["Measurments"] ?? new JArray()).Values<double>().ToArray();
                // Units from the perfector on print the back of the sheet.
                unit.Front = perfector <= 0 || units.Count < perfector;
                units.Add(unit);
                sequence.Add(unit.Name);
            }

            relativeUnits = Units;
            lastColorSequence = colorSequence;
            jobType = (int?)job["Type"] ?? 0;
            JobName = (string)job["JobName"] ?? "";
            JobTime = DateTime.Now;
            Perfector = perfector;
            colorSequence = sequence;
            Units = units;
        }

        /// <summary>
        /// Writes the job's ink keys as XML: the job name, whether they go directly to the keys,
        /// and each unit's ID, name, ductor and key values.
        /// </summary>
        public void SaveInkkeyFile(string _path, bool _direct)
        {
            XElement root = new XElement("Inkkeys", new XAttribute("JobName", JobName), new XAttribute("Direct", _direct));
            foreach (IZUnit unit in Units)
            {
                XElement xUnit = new XElement("Unit", new XAttribute("ID", unit.ID), new XAttribute("Name", unit.Name), new XAttribute("Ductor", unit.Ductor));
                for (int i = 0; i < unit.KeysCount; i++)
                {
                    xUnit.Add(new XElement("Key", unit.GetKey(i)));
                }
                root.Add(xUnit);
            }
            new XDocument(root).Save(_path);
        }
    }
}
