/*
 * Holds the whole profile that ProfileManager writes and reads as XML: console groups, the
 * declared information containers, a flag, and one list of strings for each of the six
 * InformationContainerTabsPanel values.
 */
using System.Collections.Generic;

namespace PELBEDOR.EO.Base
{
    public class Profile
    {
        public List<ConsolesGroup> ConsoleGroups = new List<ConsolesGroup>();
        public List<InformationContainer> InformationContainers = new List<InformationContainer>();

        public bool TabsPriorityEnabled;
        public List<string> TabsPriority_TopLeft = new List<string>();
        public List<string> TabsPriority_TopMiddle = new List<string>();
        public List<string> TabsPriority_TopRight = new List<string>();
        public List<string> TabsPriority_DownLeft = new List<string>();
        public List<string> TabsPriority_DownMiddle = new List<string>();
        public List<string> TabsPriority_DownRight = new List<string>();

        public bool IsConsolesGroupExist(string name)
        {
            // Names must match exactly, including case.
            return ConsoleGroups.Exists(group => group.Name == name);
        }
    }
}
