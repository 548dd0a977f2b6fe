/*
 * Holds the program's preferences and keeps them as XML through XmlSerializer. Load returns a new
 * object with the field defaults when Settings.xml is absent and otherwise deserializes it; Save
 * overwrites the whole file through FileMode.Create.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PELBEDOR.EO
{
    // The program's settings, kept in Settings.xml beside the program.
    public class Settings
    {
        public bool AlwaysSaveProfileWhenExit;
        public bool ClearTempFolder = true;
        public bool CloseEmuInProgramExit = true;
        public string Language = "en-US";
        public List<string> RecentProfiles = new List<string>();
        public bool EmuPanelVisible = true;

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"); }
        }

        public static Settings Load()
        {
            // When the file exists, any field missing from it keeps its initializer value, because
            // XmlSerializer builds the object before it reads the elements.
            if (!File.Exists(FilePath))
                return new Settings();
            using (FileStream stream = File.OpenRead(FilePath))
            {
                return (Settings)new XmlSerializer(typeof(Settings)).Deserialize(stream);
            }
        }

        public void Save()
        {
            using (FileStream stream = new FileStream(FilePath, FileMode.Create))
            {
                new XmlSerializer(typeof(Settings)).Serialize(stream, this);
            }
        }
    }
}
