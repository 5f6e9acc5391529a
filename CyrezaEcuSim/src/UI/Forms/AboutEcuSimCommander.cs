/*
 * Builds a fixed-size dialog with no minimize or maximize button and no taskbar entry, showing the
 * program name and version centered in one label that fills the window.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Cyreza.EcuSim.UI.Forms
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class AboutEcuSimCommander : Form
    {
        public AboutEcuSimCommander()
        {
            Text = "About ECUsim Commander";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The version is that of the assembly running this code, formatted by
            // Version.ToString.
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "ECUsim Commander\r\nVersion " + Assembly.GetExecutingAssembly().GetName().Version
            });
        }
    }
}
