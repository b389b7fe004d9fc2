/*
 * Records and restores a form's position, size, visibility and window state. Save reads these from
 * a live form and Apply writes them back, so the two work as a pair. The copy constructor
 * duplicates a default set, and the empty constructor leaves every field at its default.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AsicSimSuite.AsicSimulator
{
    public class WindowPreferences
    {
        private int x;
        private int y;
        private int xSize;
        private int ySize;
        private bool visible;
        private FormWindowState state;
        private string name;

        public WindowPreferences(int x, int y, int xSize, int ySize, bool visible, FormWindowState state, string name)
        {
            this.name = name;
            this.x = x;
            this.y = y;
            this.xSize = xSize;
            this.ySize = ySize;
            this.state = state;
            this.visible = visible;
        }
 
		public WindowPreferences( WindowPreferences defaultPref )
		{
			this.name = defaultPref.name;
			this.x = defaultPref.x;
			this.y = defaultPref.y;
			this.xSize = defaultPref.xSize;
			this.ySize = defaultPref.ySize;
			this.state = defaultPref.state;
			this.visible = defaultPref.visible;
		}

		public WindowPreferences()
		{
		}

        public int X
        {
            get { return x; }
            set { x = value; }
        }
        public int Y
        {
            get { return y; }
            set { y = value; }
        }
        public int XSize
        {
            get { return xSize; }
            set { xSize = value; }
        }
        public int YSize
        {
            get { return ySize; }
            set { ySize = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        public FormWindowState State
        {
            get { return state; }
            set { state = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public void Save(Form win)
        {
            state = win.WindowState;
			// Forcing Normal before reading Location and size records the restored bounds rather
			// than the maximized or minimized ones; the form stays Normal until Apply reinstates
			// the saved state.
			win.WindowState = FormWindowState.Normal;
            x = win.Location.X;
            y = win.Location.Y;
			xSize = win.Width;
			ySize = win.Height;
        }
        public void Apply(Form win)
        {
            win.Location = new System.Drawing.Point(this.X, this.Y);
			// Only borderless and sizable forms take the saved size; forms with fixed borders keep
			// their designed size and are only moved.
			switch( win.FormBorderStyle )
			{
			case FormBorderStyle.None:
			case FormBorderStyle.Sizable:
			case FormBorderStyle.SizableToolWindow:
				win.Width = this.XSize;
				win.Height = this.YSize;
				break;
			}
            win.Visible = this.Visible;
			// State is set last so that a saved Maximized state is applied on top of the restored
			// bounds set above.
			win.WindowState = this.State;
		}
    }

}
