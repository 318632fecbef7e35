using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Does the calling program's part: opens the settings dialog for one session and, after OK, prints the settings.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var cfg = new AppSettings();
            var session = new AppSession("loozap", "Loozap", cfg);

            using (var form = new FrmTgLoozapComSetting(session))
            {
                if (form.ShowDialog() != DialogResult.OK) return;
            }

            foreach (var property in typeof(AppSettings).GetProperties())
                Console.WriteLine($"{property.Name}: {property.GetValue(cfg)}");
        }
    }
}
