/*
 * Shows one information container's data for a rom in a read-only, scrollable text box that fills
 * the control. ShowRom first empties the box through StopMedia and then fills it from the rom's
 * item for ICID.
 */
using PELBEDOR.EO.Base;
using System.Windows.Forms;

namespace PELBEDOR.EO.Controls
{
    // Shows one information container's item of the selected rom: its text, or its list of files.
    public class ICControl : UserControl
    {
        private TextBox textBox = new TextBox();

        public string ICID;
        public bool IsInfoOk;

        public ICControl(InformationContainer container)
        {
            ICID = container.ID;
            Dock = DockStyle.Fill;
            textBox.Dock = DockStyle.Fill;
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            Controls.Add(textBox);
        }

        public void ShowRom(Rom rom)
        {
            StopMedia();
            ICItem item = rom.GetICItem(ICID);
            if (item is RomDataICItem)
                textBox.Text = ((RomDataICItem)item).Text;
            else if (item is InformationContainerFilesInFolderItem)
                textBox.Lines = ((InformationContainerFilesInFolderItem)item).Files.ToArray();
            // A null item or one of another type leaves the text empty from StopMedia, so IsInfoOk
            // ends false; a files item with an empty list also gives empty text and false.
            IsInfoOk = textBox.Text != "";
        }

        public void StopMedia()
        {
            textBox.Text = "";
            IsInfoOk = false;
        }
    }
}
