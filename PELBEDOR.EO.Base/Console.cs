/*
 * Holds one console's data for the profile's XML: its name, categories, ROMs, emulators and
 * files-in-folder elements, with lookups by category name and by container ID. Icons are XmlIgnore
 * and are not written to the file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace PELBEDOR.EO.Base
{
    public class Console
    {
        [XmlAttribute]
        public string Name;
        [XmlIgnore]
        public Image Icon;
        public List<ConsoleCategory> Categories = new List<ConsoleCategory>();
        public List<Rom> Roms = new List<Rom>();
        public List<Emulator> Emulators = new List<Emulator>();
        public List<ICFilesInFolderConsoleItem> ICElements = new List<ICFilesInFolderConsoleItem>();

        public bool IsCategoryExist(string name)
        {
            return Categories.Exists(category => category.Name == name);
        }

        public ICFilesInFolderConsoleItem GetICElementByID(string id)
        {
            // Matches on the joined ParentContainer, not on ParentContainerID, so elements whose
            // ParentContainer is still null are skipped; returns the first match, or null.
            return ICElements.Find(element => element.ParentContainer != null && element.ParentContainer.ID == id);
        }
    }

    public class ConsoleCategory
    {
        [XmlAttribute]
        public string Name;
        [XmlIgnore]
        public Image Icon;
    }

    public class Emulator
    {
        [XmlAttribute]
        public string Name;
        public string ProgramPath;
    }
}
