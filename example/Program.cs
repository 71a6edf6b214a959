using System;
using System.Drawing;
using System.Windows.Forms;
using Sony.PELVOVAN.Utility.Entertainment.SettingWizard;

namespace Example
{
    /// <summary>
    /// The host's part: a form holding the wizard control. -a"name" sets the application name and
    /// -x (which the relaunch passes) means the wizard was started with administrator rights. The
    /// exit code is the wizard's result.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            StringTable.LoadStringResource();
            SengokuControl control = new SengokuControl();
            // This host starts no services; the stand-ins are always ready.
            control.IAzMgrInit = true;
            control.INSMgrInit = true;
            control.IAsyncInit = true;
            control.UserName = Environment.UserName;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-a"))
                {
                    control.SetApplicationName(arg.Substring(2).Trim('"'));
                }
                else if (arg == "-x")
                {
                    control.StartWithPurview = true;
                }
            }

            Form form = new Form();
            form.Text = StringTable.FORM_TEXT;
            form.ClientSize = new Size(800, 600);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (!control.ControlExit)
                {
                    e.Cancel = !control.CloseParentWindow();
                }
            };
            Application.Run(form);
            return (int)control.m_rvCode;
        }
    }
}
