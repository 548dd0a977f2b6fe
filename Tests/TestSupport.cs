/*
 * Supports xUnit tests that drive the Windows Forms program through reflection, with test
 * parallelization turned off because the tests share the settings file, the static
 * Program.ProfileManager and the thread's UI culture. Each test gets a fresh temporary folder,
 * deleted settings and a new profile manager. WriteProfile roots the sample profile's rom paths in
 * that folder. Start builds the main window and tracks it so Dispose can free it. Get and Call
 * reach non-public fields and methods. Answer and OnModal arm a polling timer before a test opens
 * a modal window, so the timer can answer it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELBEDOR.EO.Tests
{
    // Each test starts on fresh settings and a profile of its own, in a folder of its own.
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// Sample profile with three consoles in two groups. NES has two categories, three roms and
        /// one emulator, and Zelda has neither categories nor info items. Tab priority lists Year
        /// before Genre.
        /// </summary>
        public const string ProfileXml = @"<?xml version=""1.0""?>
<Profile xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <ConsoleGroups>
    <ConsolesGroup Name=""Nintendo"">
      <Consoles>
        <Console Name=""NES"">
          <Categories>
            <ConsoleCategory Name=""Platform"" />
            <ConsoleCategory Name=""Racing"" />
          </Categories>
          <Roms>
            <Rom Name=""Super Mario Bros""><Path>Super Mario Bros.nes</Path><Categories><Category>Platform</Category></Categories>
              <ICItems><ICItem xsi:type=""RomDataICItem"" ParentID=""genre""><Text>Platform action</Text></ICItem></ICItems></Rom>
            <Rom Name=""Mario Kart""><Path>Mario Kart.nes</Path><Categories><Category>Racing</Category></Categories>
              <ICItems><ICItem xsi:type=""RomDataICItem"" ParentID=""genre""><Text>Racing</Text></ICItem><ICItem xsi:type=""RomDataICItem"" ParentID=""year""><Text>1992</Text></ICItem></ICItems></Rom>
            <Rom Name=""Zelda""><Path>Zelda.nes</Path></Rom>
          </Roms>
          <Emulators>
            <Emulator Name=""Emu""><ProgramPath>emulator.sh</ProgramPath></Emulator>
          </Emulators>
          <ICElements><ICFilesInFolderConsoleItem ParentContainerID=""snapshots"" /></ICElements>
        </Console>
        <Console Name=""SNES"" />
      </Consoles>
    </ConsolesGroup>
    <ConsolesGroup Name=""Sega"">
      <Consoles>
        <Console Name=""Genesis"" />
      </Consoles>
    </ConsolesGroup>
  </ConsoleGroups>
  <InformationContainers>
    <InformationContainer xsi:type=""RomDataInformationContainer"" Name=""Genre"" TabsPanel=""TopLeft"" />
    <InformationContainer xsi:type=""RomDataInformationContainer"" Name=""Year"" TabsPanel=""TopLeft"" />
    <InformationContainer xsi:type=""FilesInFolderInformationContainer"" Name=""Snapshots"" TabsPanel=""DownLeft""><Extensions><Extension>.png</Extension></Extensions></InformationContainer>
  </InformationContainers>
  <TabsPriorityEnabled>true</TabsPriorityEnabled>
  <TabsPriority_TopLeft><string>Year</string><string>Genre</string></TabsPriority_TopLeft>
</Profile>";

        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so each instance gets a
        /// distinct folder.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "pelbedor-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Kept so Dispose can stop timers whose modal window never appeared; otherwise they would
        /// keep ticking into later tests.
        /// </summary>
        private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        protected ProgramTest()
        {
            Directory.CreateDirectory(Folder);
            // File.Delete does not throw when the file is absent, so this works on a first run
            // too.
            File.Delete(Settings.FilePath);
            Program.ProfileManager = new PELBEDOR.EO.Base.ProfileManager();
        }

        public void Dispose()
        {
            foreach (System.Windows.Forms.Timer timer in timers)
                timer.Dispose();
            foreach (Form form in forms)
                form.Dispose();
            // Puts back a culture a test may have changed on the shared thread.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            File.Delete(Settings.FilePath);
            // The recursive delete also removes any files the test wrote into the folder.
            Directory.Delete(Folder, true);
        }

        protected string WriteProfile(string xml = ProfileXml)
        {
            string path = Path.Combine(Folder, "profile.eop");
            // Only <Path> elements change, so <Path>Zelda.nes</Path> becomes the folder path plus
            // Zelda.nes. The <ProgramPath> element is left relative because it does not contain
            // "<Path>".
            File.WriteAllText(path, xml.Replace("<Path>", "<Path>" + Folder + Path.DirectorySeparatorChar));
            return path;
        }

        // Builds and shows the main window as Main does.
        protected Frm_Main Start(params string[] args)
        {
            Frm_Main main = Program.Start(args);
            forms.Add(main);
            main.Show();
            // Processes pending messages so the shown window has handled its startup events before
            // the test inspects it.
            Application.DoEvents();
            return main;
        }

        // A left click on a tree node, x pixels from the tree's left edge.
        protected static void Click(TreeView tree, TreeNode node, int x = 100)
        {
            // The y value of Bounds.Y plus 2 places the point inside the node's row. OnMouseClick
            // is invoked directly instead of sending a real mouse message.
            Call(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, node.Bounds.Y + 2, 0));
        }

        // Starts on the profile with the tree expanded and the NES console selected.
        protected Frm_Main StartOnNes(string path)
        {
            Frm_Main main = Start(path);
            TreeView tree = Get<TreeView>(main, "treeView_consoles");
            // Expanding makes the console nodes visible so Click gets real bounds for them. In the
            // sample profile, the first child of the first group is NES.
            tree.ExpandAll();
            Click(tree, tree.Nodes[0].Nodes[0]);
            return main;
        }

        protected static T Get<T>(object owner, string name)
        {
            // Reads instance fields only. An unknown name makes GetField return null, and the call
            // then throws a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        // Calls a method of the owner's, a protected On... one to raise an event as the control would.
        protected static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the inner exception with its own stack trace, so the test sees the real
                // failure. The return statement after it is never reached.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                return null;
            }
        }

        // Answers the next modal window: a file dialog takes fileName, other windows close with result.
        // Returns the captions of the windows answered.
        protected List<string> Answer(DialogResult result, string fileName = null)
        {
            return OnModal(form =>
            {
                // A combo box that is not DropDownList accepts typed text and is taken as the
                // file-name box.
                ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                if (fileName != null && name != null)
                {
                    name.Text = fileName;
                    // First throws if the window has no Save or Open button.
                    form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                else
                    form.DialogResult = result;
            });
        }

        // Runs the action on the next modal window, once it is shown.
        protected List<string> OnModal(Action<Form> action)
        {
            // Returned empty and filled later by the timer, so read it only after the modal call
            // has returned.
            List<string> captions = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timers.Add(timer);
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                // ToArray copies the list because the action may close forms during the loop.
                // Every modal form open at that tick is handled before the stopped timer ends.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    timer.Stop();
                    captions.Add(form.Text);
                    action(form);
                }
            };
            // The timer ticks only while the UI thread pumps messages, such as inside the modal
            // loop the test starts next.
            timer.Start();
            return captions;
        }
    }
}
