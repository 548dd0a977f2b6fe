/*
 * Describes one ROM: its name, path, category names and its items for information containers, each
 * found by ParentID; the lookup returns the first match or null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELBEDOR.EO.Base
{
    public class Rom
    {
        [XmlAttribute]
        public string Name;
        public string Path;
        [XmlArrayItem("Category")]
        public List<string> Categories = new List<string>();
        public List<ICItem> ICItems = new List<ICItem>();

        public ICItem GetICItem(string id)
        {
            return ICItems.Find(item => item.ParentID == id);
        }

        public bool IsICItemExist(string id)
        {
            return GetICItem(id) != null;
        }
    }
}
