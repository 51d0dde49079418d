// Stand-in for JDragControl, which no registry here serves: pressing the left mouse button on TargetControl
// and moving the mouse moves GetForm by the same distance.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JDragControl
{
    public class JDragControl : Component
    {
        private Control targetControl;
        private Point pressed;

        public JDragControl(IContainer container)
        {
            container.Add(this);
        }

        public Form GetForm { get; set; }

        public Control TargetControl
        {
            get { return targetControl; }
            set
            {
                targetControl = value;
                targetControl.MouseDown += (sender, e) => pressed = e.Location;
                targetControl.MouseMove += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        GetForm.Location += new Size(e.X - pressed.X, e.Y - pressed.Y);
                    }
                };
            }
        }
    }
}
