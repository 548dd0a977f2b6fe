/*
 * Groups consoles under a named heading in the profile's XML; IsConsoleExist checks for a console
 * by exact, case-sensitive name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace PELBEDOR.EO.Base
{
    public class ConsolesGroup
    {
        [XmlAttribute]
        public string Name;
        [XmlIgnore]
        public Image Icon;
        public List<Console> Consoles = new List<Console>();

        public bool IsConsoleExist(string name)
        {
            return Consoles.Exists(console => console.Name == name);
        }
    }
}
