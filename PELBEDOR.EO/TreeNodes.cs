/*
 * Tree nodes that mirror the profile's levels, each keeping its model object and taking that
 * object's name as its text. A group node builds nodes for its consoles, and each console node
 * builds nodes for its categories, so one group node builds its whole subtree.
 */
using PELBEDOR.EO.Base;
using System.Windows.Forms;

namespace PELBEDOR.EO
{
    public class TreeNodeConsolesGroup : TreeNode
    {
        public ConsolesGroup ConsolesGroup;

        /// <summary>
        /// The text is copied from Name once, so renaming the model later does not change the node
        /// by itself.
        /// </summary>
        public TreeNodeConsolesGroup(ConsolesGroup consolesGroup) : base(consolesGroup.Name)
        {
            ConsolesGroup = consolesGroup;
            foreach (Base.Console console in consolesGroup.Consoles)
                Nodes.Add(new TreeNodeConsole(console));
        }
    }

    public class TreeNodeConsole : TreeNode
    {
        public Base.Console Console;

        public TreeNodeConsole(Base.Console console) : base(console.Name)
        {
            Console = console;
            foreach (ConsoleCategory category in console.Categories)
                Nodes.Add(new TreeNodeConsoleCategory(category));
        }
    }

    public class TreeNodeConsoleCategory : TreeNode
    {
        public ConsoleCategory ConsoleCategory;

        public TreeNodeConsoleCategory(ConsoleCategory consoleCategory) : base(consoleCategory.Name)
        {
            ConsoleCategory = consoleCategory;
        }
    }
}
