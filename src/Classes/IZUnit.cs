/*
 * Keeps a list of key values limited to 0 to 100 with one selection flag per key, plus density and
 * measurement arrays and plain descriptive fields. Key and selection access shares one lock, and
 * NewKeys is the only method that fills both lists, so they stay the same length. ColorSequence
 * keeps an ordered list of colour names and compares sequences position by position, ignoring
 * case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace InkZoneConsole.Classes
{
    public class IZUnit
    {
        /// <summary>
        /// Keys and Select are indexed together: entry i of Select marks whether key i is selected.
        /// </summary>
        private List<double> Keys = new List<double>();
        private List<bool> Select = new List<bool>();
        private List<double> Density = new List<double>();
        private List<double> Measured = new List<double>();

        /// <summary>
        /// Guards Keys and Select only; Density, Measured and nrSelection are read without it.
        /// </summary>
        private object oLock = new object();

        private string cName = string.Empty;
        private bool bFront = true;
        private Color cColor = Color.Orange;
        private int cDuctor = 0;
        private double _target;
        public int ID=0;

        public IZUnit()
        {
            cName = string.Empty;
            cColor = Color.Orange;
            cDuctor = 0;
            bFront = true;

            Keys.Clear();
            Density.Clear();
            Measured.Clear(); 
            Select.Clear();
        }

        public IZUnit(int _id,string _name, Color _color, int _ductor, double[] _values)
        {
            ID = _id;
            cName = _name;
            cColor = _color;
            cDuctor = _ductor;
            bFront = true;

            Keys.Clear();
            Density.Clear();
            Measured.Clear();
            Select.Clear();

            NewKeys(_values);
        }

        public int KeysCount
        {
            get { return Keys.Count(); }
        }

        /// <summary>
        /// Replaces all keys and resets every flag to false, sized to the new array, inside one
        /// lock so locked readers never see mismatched lengths.
        /// </summary>
        public void NewKeys(double[] _values)
        {
            lock (oLock)
            {
                Keys.Clear();
                Keys.AddRange(_values);
                Select.Clear();
                Select.AddRange(Enumerable.Repeat(false, _values.Length));
            }
        }

        /// <summary>
        /// An index at or past the end returns 0, so a missing key reads the same as a zero key.
        /// </summary>
        public double GetKey(int _index)
        {
            double vReturn = 0;
            lock (oLock)
            {
                if (_index < Keys.Count)
                {
                    vReturn = Keys[_index];
                }
            }
            return vReturn;
        }

        /// <summary>
        /// Writes are dropped silently when the index is past the end or the value lies outside 0
        /// to 100; 100 is stored, 100.5 is ignored.
        /// </summary>
        public void SetKey(int _index, double _value)
        {
            lock (oLock)
            {
                if (_index < Keys.Count)
                    if ((_value >= 0) && (_value <= 100))
                    {
                        Keys[_index] = _value;
                    }
            }
        }

        /// <summary>
        /// Only values are zeroed; the count and the selection flags stay as they were.
        /// </summary>
        public void SetKeysTo0()
        {
            lock (oLock)
            {
                for (int i = 0; i < Keys.Count; i++) 
                    Keys[i] = 0;
            }
        }

        /// <summary>
        /// The getter returns a new array each time, so changing it does not touch the unit; the
        /// setter replaces all values.
        /// </summary>
        public double[] Densities
        {
            get { return Density.ToArray(); }
            set
            {
                Density.Clear();
                Density.AddRange(value);
            }
        }

        public double[] Measurments
        {
            get { return Measured.ToArray(); }
            set
            {
                Measured.Clear();
                Measured.AddRange(value);
            }
        }

        public bool Front
        {
            get { return bFront; }
            set { bFront = value; }
        }

        public bool GetSelect(int _index)
        {
            bool bReturn = false;
            lock (oLock)
            {
                if (_index < Select.Count)
                {
                    bReturn = Select[_index];
                }
            }
            return bReturn;
        }

        public void SetSelect(int _index, bool _value)
        {
            lock (oLock)
            {
                if (_index < Select.Count)
                {
                    Select[_index] = _value;
                }
            }
        }

        public void SetSelect(bool _value)
        {
            lock (oLock)
            {
                for (int i = 0; i < Select.Count; i++)
                    Select[i] = _value;
            }
        }

        /// <summary>
        /// Counts flags that are true; for false, true, true it gives 2.
        /// </summary>
        public int nrSelection
        {
            get
            {
                return Select.Count(x => x);
            }
        }

        public string Name
        {
            get { return cName; }
            set { cName = value; }
        }

        public Color color
        {
            get { return cColor; }
            set { cColor = value; }
        }

        public int Ductor
        {
            get { return cDuctor; }
            set { cDuctor = value; }
        }
    }

    public class ColorSequence
    {
        private List<string> colors;

        public ColorSequence()
        {
            colors = new List<string>();
        }

        /// <summary>
        /// Copies the names into a new list, so later adds or clears on either sequence leave the
        /// other alone; null yields an empty sequence.
        /// </summary>
        public ColorSequence(ColorSequence _colors)
        {
            if (_colors == null)
                colors = new List<string>();
            else
                colors = new List<string>(_colors.Get());
        }

        public void Add(string item)
        {
            colors.Add(item);
        }

        public void Clear()
        {
            colors.Clear();
        }

        /// <summary>
        /// Returns the live list, not a copy: adding to it changes this sequence.
        /// </summary>
        public List<string> Get()
        {
            return colors;
        }

        /// <summary>
        /// Order matters and case does not: Cyan, Black equals CYAN, black but not Black, Cyan.
        /// </summary>
        public bool isEqual(ColorSequence _colorSequence)
        {
            List<string> _seqColors = _colorSequence.Get();
            if (colors.Count != _seqColors.Count)
                return false;

            for (int i = 0; i < colors.Count; i++)
            {
                if (colors[i].ToUpper() != _seqColors[i].ToUpper())
                    return false;
            }
            return true;
        }
    }
}
