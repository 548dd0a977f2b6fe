/*
 * Defines the information containers a profile declares, the per-ROM items that fill them, and
 * each console's element for a files-in-folder container. Containers and items sit in base-typed
 * lists, so the XmlInclude lists let the derived types round-trip through XmlSerializer. Items and
 * console elements refer to a container by its ID, which is the container's Name in lower case.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBEDOR.EO.Base
{
    // The six info tab controls of the main window.
    public enum InformationContainerTabsPanel
    {
        TopLeft, TopMiddle, TopRight, DownLeft, DownMiddle, DownRight
    }

    /// <summary>
    /// XmlSerializer cannot write or read a derived type stored in a
    /// List&lt;InformationContainer&gt; unless it is named here.
    /// </summary>
    [XmlInclude(typeof(RomDataInformationContainer)), XmlInclude(typeof(FilesInFolderInformationContainer))]
    public class InformationContainer
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public InformationContainerTabsPanel TabsPanel;

        public string ID
        {
            // Lowercased with the current culture, so names that differ only in case share one ID;
            // a null Name throws.
            get { return Name.ToLower(); }
        }
    }

    public class RomDataInformationContainer : InformationContainer
    {
        public RomDataInformationContainer() { }
        public RomDataInformationContainer(string name)
        {
            Name = name;
        }
    }

    public class FilesInFolderInformationContainer : InformationContainer
    {
        [XmlArrayItem("Extension")]
        public List<string> Extensions = new List<string>();
    }

    [XmlInclude(typeof(RomDataICItem)), XmlInclude(typeof(InformationContainerFilesInFolderItem))]
    public class ICItem
    {
        [XmlAttribute]
        public string ParentID;
    }

    public class RomDataICItem : ICItem
    {
        public string Text = "";

        public RomDataICItem() { }
        public RomDataICItem(string id)
        {
            ParentID = id;
        }
    }

    public class InformationContainerFilesInFolderItem : ICItem
    {
        [XmlArrayItem("File")]
        public List<string> Files = new List<string>();

        public InformationContainerFilesInFolderItem() { }
        public InformationContainerFilesInFolderItem(string id)
        {
            ParentID = id;
        }
    }

    // A console's element for a files-in-folder container: the folders its detection remembers.
    public class ICFilesInFolderConsoleItem
    {
        [XmlAttribute]
        public string ParentContainerID;
        /// <summary>
        /// Not serialized; ProfileManager.Load sets it from ParentContainerID.
        /// </summary>
        [XmlIgnore]
        public InformationContainer ParentContainer;
        [XmlArrayItem("Folder")]
        public List<string> MemoryFolders = new List<string>();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MultiDetect : Attribute
    {
    }
}
