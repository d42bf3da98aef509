/*
 * Holds three strings from the constructor, each readable and writable afterward as Item1 to
 * Item3.
 */
namespace InkZoneConsole.Forms
{
    class ItemAPI
    {
        public ItemAPI(string i1, string i2, string i3)
        {
            Item1 = i1;
            Item2 = i2;
            Item3 = i3;
        }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Item3 { get; set; }
    }
}
