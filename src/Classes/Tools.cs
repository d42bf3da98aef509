using System.Drawing;

namespace InkZoneConsole.Classes
{
    static class Tools
    {
        public static Color GetColor4DisplayUnit(IZUnit _unit)
        {
            return _unit.color;
        }

        /// <summary>
        /// Key columns are drawn on white, so a very light colour (R+G+B above 700) is drawn gray.
        /// </summary>
        public static Color GetColor4DisplayKeys(IZUnit _unit)
        {
            Color c = _unit.color;
            return (c.R + c.G + c.B) > 700 ? Color.Gray : c;
        }
    }
}
