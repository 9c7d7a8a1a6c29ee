// Stand-in for the program's guide, Help\Help.exe, which is not part of this source: a small
// window that says so. Help > Guide in the main window starts it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Help
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Form guide = new Form { Text = "Guide", ClientSize = new Size(360, 90), StartPosition = FormStartPosition.CenterScreen };
            guide.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "This window stands in for the program's guide, which is not part of this build."
            });
            Application.Run(guide);
        }
    }
}
