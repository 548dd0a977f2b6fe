/*
 * Saves and loads the current Profile as XML. Any failure is reported in a message box, and the
 * method returns false instead of throwing. FilePath changes only after a successful save or load.
 * Load replaces Profile only after the whole file has been read and joined, so a failed load
 * leaves the previous profile in place.
 */
using PELBEDOR.Forms;
using System;
using System.IO;
using System.Xml.Serialization;

namespace PELBEDOR.EO.Base
{
    public class ProfileManager
    {
        public Profile Profile = new Profile();
        public string FilePath = "";

        public bool Save(string path)
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    new XmlSerializer(typeof(Profile)).Serialize(stream, Profile);
                }
                FilePath = path;
                return true;
            }
            catch (Exception ex)
            {
                MessageDialog.ShowMessage(ex.Message, "PELBEDOR.EO");
                return false;
            }
        }

        public bool Load(string path)
        {
            try
            {
                Profile loaded;
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    loaded = (Profile)new XmlSerializer(typeof(Profile)).Deserialize(stream);
                }
                // A console's element names its container by ID: join it to the profile's container.
                foreach (ConsolesGroup group in loaded.ConsoleGroups)
                    foreach (Console console in group.Consoles)
                        foreach (ICFilesInFolderConsoleItem element in console.ICElements)
                            element.ParentContainer = loaded.InformationContainers.Find(ic => ic.ID == element.ParentContainerID);
                Profile = loaded;
                FilePath = path;
                return true;
            }
            catch (Exception ex)
            {
                // XmlSerializer wraps parse errors in an InvalidOperationException whose inner
                // exception holds the detail, so that message is shown when present.
                MessageDialog.ShowMessage((ex.InnerException ?? ex).Message, "PELBEDOR.EO");
                return false;
            }
        }
    }
}
