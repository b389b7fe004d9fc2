/*
 * Pairs window preferences (position, size, visibility, state and name) with a content file name.
 * Both constructors hand the window settings to the base class, then store the file name.
 */
using System;
using System.Windows.Forms;


namespace AsicSimSuite.AsicSimulator
{
    public class FormPreferences : WindowPreferences
    {
        public string ContentFileName { get; set; }

        public FormPreferences(Int32 x, Int32 y, Int32 xSize, Int32 ySize, Boolean visible,
                               FormWindowState state, String name, String contentFileName)
            : base(x, y, xSize, ySize, visible, state, name)
        {
            ContentFileName = contentFileName;
        }

        /// <summary>
        /// Takes the window settings from defaultPref through the base constructor and adds only
        /// the content file name.
        /// </summary>
        public FormPreferences(WindowPreferences defaultPref, String contentFileName)
            : base(defaultPref)
        {
            ContentFileName = contentFileName;
        }
    }
}
