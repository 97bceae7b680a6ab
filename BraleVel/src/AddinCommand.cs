using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BraleVel
{
    /// <summary>
    /// The command Fabrication runs: it makes the GARRAREN data folder when it is missing, then
    /// shows the main form.
    /// </summary>
    public static class AddinCommand
    {
        public static void Execute()
        {
            PrepareDataFolder();
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Makes %AppData%\GARRAREN with its layouts folder, the database built from the shipped
        /// schema and settings, and the price update report template, leaving what exists.
        /// </summary>
        public static void PrepareDataFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARRAREN");
            Directory.CreateDirectory(Path.Combine(folder, "layouts"));
            string database = Path.Combine(folder, "cinxad.db");
            if (!File.Exists(database))
            {
                using (var connection = new SQLiteConnection("URI=file:" + database))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = ReadResource("Schema.sql") + ReadResource("Seed.sql");
                    command.ExecuteNonQuery();
                }
            }
            string template = Path.Combine(folder, "PriceUpdateReport.xlsx");
            if (!File.Exists(template))
            {
                using (var file = File.Create(template))
                    Assembly.GetExecutingAssembly().GetManifestResourceStream("PriceUpdateReport.xlsx").CopyTo(file);
            }
        }

        private static string ReadResource(string name)
        {
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(name)))
                return reader.ReadToEnd();
        }
    }
}
