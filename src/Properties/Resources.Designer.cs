//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx. The art is missing: every image is the
// same blank placeholder (Resources/blank.png).
//------------------------------------------------------------------------------

namespace InkZoneConsole.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("InkZoneConsole.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap config1 { get { return GetBitmap("config1"); } }
        internal static Bitmap config_selected { get { return GetBitmap("config_selected"); } }
        internal static Bitmap jobs { get { return GetBitmap("jobs"); } }
        internal static Bitmap jobs_default { get { return GetBitmap("jobs_default"); } }
        internal static Bitmap press4 { get { return GetBitmap("press4"); } }
        internal static Bitmap press4_default { get { return GetBitmap("press4_default"); } }
        internal static Bitmap perfector { get { return GetBitmap("perfector"); } }
        internal static Bitmap izcj_default { get { return GetBitmap("izcj_default"); } }
        internal static Bitmap ok_green1 { get { return GetBitmap("ok_green1"); } }
        internal static Bitmap open { get { return GetBitmap("open"); } }
        internal static Bitmap Create { get { return GetBitmap("Create"); } }
        internal static Bitmap SendKeys { get { return GetBitmap("SendKeys"); } }
        internal static Bitmap SendKeys2Loop { get { return GetBitmap("SendKeys2Loop"); } }
        internal static Bitmap LoadKeys { get { return GetBitmap("LoadKeys"); } }
        internal static Bitmap close { get { return GetBitmap("close"); } }
        internal static Bitmap ductor1 { get { return GetBitmap("ductor1"); } }
        internal static Bitmap absolute_s { get { return GetBitmap("absolute_s"); } }
        internal static Bitmap absolute_u { get { return GetBitmap("absolute_u"); } }
        internal static Bitmap relative_s { get { return GetBitmap("relative_s"); } }
        internal static Bitmap relative_u { get { return GetBitmap("relative_u"); } }
        internal static Bitmap LoopEnable2 { get { return GetBitmap("LoopEnable2"); } }
        internal static Bitmap LoopDisable2 { get { return GetBitmap("LoopDisable2"); } }
    }
}
