using System.Drawing;
using System.Windows.Forms;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// The create view. Its button is hidden and nothing says what it holds: an empty view.
    /// </summary>
    class frmCreate : Form
    {
        public frmCreate()
        {
            this.BackColor = SystemColors.Window;
            this.Name = "frmCreate";
            this.Text = "frmCreate";
        }
    }
}
