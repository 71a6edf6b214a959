/*
 * Gives each UI test a wizard host: the constructor resets the page statics, sets the culture and
 * loads the strings, flags the services as started and docks the control in a form, and Show
 * displays the form and pumps messages. Next, Back and CurrentPage step through the wizard and
 * inspect it through its m_Pages array and CurrentStep. Field reads private members by reflection,
 * and Answer and WaitForFile deal with modal boxes and with files that other processes write.
 * Dispose closes the form and restores the culture. SeedCapabilities and ResetStatics are also
 * used by tests that build no form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    /// <summary>
    /// Hosts SengokuControl on a shown form the way the example program does, in a fresh sandbox,
    /// and reaches the control's private state for the assertions.
    /// </summary>
    internal sealed class Wizard : IDisposable
    {
        /// <summary>
        /// HKLM key under which the capability values are seeded; the Import subkey below holds the
        /// import values.
        /// </summary>
        public const string Capability = @"SOFTWARE\Sony Corporation\VCM Manager Setting\Capability";
        public const string Import = Capability + @"\Import";

        public readonly SengokuControl Control = new SengokuControl();
        public readonly Form Form = new Form();
        /// <summary>
        /// Captured before the constructor changes the culture, so Dispose can put back the one the
        /// runner had.
        /// </summary>
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>Seeds the capabilities of the photo and music pages, and of the TV pages too.</summary>
        public static void SeedCapabilities(bool tv)
        {
            // Each feature is seeded as a pair, an Import value and a Capability value; photo and
            // music always, and TV only when asked, with the analog import and both TV
            // capabilities.
            Sandbox.SetLocal(Import, "StillImage", 1);
            Sandbox.SetLocal(Capability, "AlzMgrImage", 1);
            Sandbox.SetLocal(Import, "Music", 1);
            Sandbox.SetLocal(Capability, "AlzMgrMusic", 1);
            if (tv)
            {
                Sandbox.SetLocal(Import, "RecordedTVAnalog", 1);
                Sandbox.SetLocal(Capability, "AlzMgrEPG", 1);
                Sandbox.SetLocal(Capability, "AlzMgrCM", 1);
            }
        }

        /// <summary>Resets the process-wide page state that one wizard leaves behind.</summary>
        public static void ResetStatics()
        {
            // These fields are static on BasicPage, so they carry over from one wizard to the next
            // in the same test process; m_bFolderSaved goes back to true and the folder lists back
            // to empty.
            BasicPage.m_iStartPageDescription = 0;
            BasicPage.m_bRuntime = false;
            BasicPage.m_bTMP = false;
            BasicPage.m_bVCFSExist = false;
            BasicPage.m_bVCFSPath = string.Empty;
            BasicPage.m_bFolderSaved = true;
            BasicPage.UserMusicFolder = new System.Collections.Generic.List<string>();
            BasicPage.UserPhotoFolder = new System.Collections.Generic.List<string>();
        }

        public Wizard(bool japanese, bool purview = true, string appName = null)
        {
            ResetStatics();
            // The culture is set before LoadStringResource, so the string load runs under the
            // chosen UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(japanese ? "ja-JP" : "en-US");
            StringTable.LoadStringResource();
            Control.IAzMgrInit = true;
            Control.INSMgrInit = true;
            Control.IAsyncInit = true;
            Control.StartWithPurview = purview;
            Control.AppName = appName;
            Form.ClientSize = new Size(800, 600);
            Control.Dock = DockStyle.Fill;
            Form.Controls.Add(Control);
            // Same closing rule as the example host: until the control reports that it has exited,
            // a close asks CloseParentWindow and is cancelled when that returns false.
            Form.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (!Control.ControlExit)
                {
                    e.Cancel = !Control.CloseParentWindow();
                }
            };
        }

        public Wizard Show()
        {
            Form.Show();
            // DoEvents lets the load and layout messages run before the test inspects the form.
            Application.DoEvents();
            return this;
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            FieldInfo field = null;
            // GetField on a derived type does not return private fields declared on a base class,
            // so the loop climbs the base types; a name found nowhere leaves field null, and
            // GetValue then throws NullReferenceException.
            while (field == null && type != null)
            {
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                type = type.BaseType;
            }
            return (T)field.GetValue(target);
        }

        public BasicPage[] Pages
        {
            // Null slots in m_Pages are dropped here; Page<T> then needs exactly one page of that
            // type, or Single throws.
            get { return Field<BasicPage[]>(Control, "m_Pages").Where(p => p != null).ToArray(); }
        }

        public T Page<T>() where T : BasicPage
        {
            return Pages.OfType<T>().Single();
        }

        public Type CurrentPage
        {
            // Indexes m_Pages directly with CurrentStep rather than using Pages, whose positions
            // shift when null slots are dropped.
            get { return Field<BasicPage[]>(Control, "m_Pages")[Control.CurrentStep].GetType(); }
        }

        public void Next()
        {
            // Calls the control's handler directly; Back has no accessible handler, so it clicks
            // the private button instead.
            Control.buttonNext_Click(null, EventArgs.Empty);
            Application.DoEvents();
        }

        public void Back()
        {
            Field<Button>(Control, "buttonBack").PerformClick();
            Application.DoEvents();
        }

        /// <summary>Answers the next message box the wizard shows, so that no test waits on it.</summary>
        public static void Answer(DialogResult answer)
        {
            // Must be called before the action that opens the box, which runs a modal loop; the
            // timer ticks inside that loop every 100 ms until a form whose type is named
            // MessageBoxForm is open, then disposes itself and sets DialogResult, which closes the
            // box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        timer.Dispose();
                        open.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Waits up to five seconds for a file that another process writes.</summary>
        public static string WaitForFile(string path)
        {
            // 50 polls of 100 ms give the five seconds; if the file still does not exist,
            // ReadAllText throws FileNotFoundException.
            for (int i = 0; i < 50 && !System.IO.File.Exists(path); i++)
            {
                Thread.Sleep(100);
            }
            // A further pause after the file appears, so the writer can finish before the file is
            // read.
            Thread.Sleep(100);
            return System.IO.File.ReadAllText(path);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                // The private m_bExit is set by reflection before Close, which runs the
                // FormClosing handler wired in the constructor; a form that the wizard has already
                // closed is only disposed.
                typeof(SengokuControl).GetField("m_bExit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Control, true);
                Form.Close();
            }
            Form.Dispose();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }
    }
}
