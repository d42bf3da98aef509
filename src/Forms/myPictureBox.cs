/*
 * Extends the WinForms PictureBox with a settable color, integer id, name and boolean flag;
 * nothing reads them here.
 */
using System.Drawing;

namespace InkZoneConsole.Forms
{
    class myPictureBox : System.Windows.Forms.PictureBox
    {
        public Color unitColor { get; set; }
        public int unitID { get; set; }
        public string unitName { get; set; }
        public bool isFront { get; set; }
    }
}
