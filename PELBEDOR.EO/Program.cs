using PELBEDOR.EO.Base;
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace PELBEDOR.EO
{
    static class Program
    {
        public static ProfileManager ProfileManager = new ProfileManager();
        public static Settings Settings;
        public static ResourceManager ResourceManager = new ResourceManager("PELBEDOR.EO.LanguageResources.Resource", typeof(Program).Assembly);
        public static string Language;
        // Culture name and display name of each language that has its strings.
        public static string[,] SupportedLanguages = { { "en-US", "English" }, { "fr-FR", "Français" } };

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start(args));
        }

        // Reads the settings, sets the language and builds the main window, with the profile named by the first argument.
        internal static Frm_Main Start(string[] args)
        {
            Settings = Settings.Load();
            Language = Settings.Language;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Language);

            Frm_Main main = new Frm_Main();
            if (args.Length > 0)
                main.OpenProfile(args[0]);
            return main;
        }
    }
}
