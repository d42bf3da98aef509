using System;
using System.Collections.Generic;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// One job that the IZAPI program took in: a document of the "izapi" database.
    /// </summary>
    class JobIZAPI
    {
        public JobIZAPI(string _name, DateTime _date, List<ItemAPI> _items)
        {
            name = _name;
            date = _date;
            items = _items;
        }
        public string name { get; set; }
        public DateTime date { get; set; }
        public List<ItemAPI> items { get; set; }
    }
}
