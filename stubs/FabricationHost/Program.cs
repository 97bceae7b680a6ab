// Stand-in for the CAD host's part (Autodesk Fabrication cannot be had here): it opens a job file
// in the Fabrication stand-in and runs the add-in's command, as the host would.
using System;
using System.IO;
using System.Windows.Forms;

namespace FabricationHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The job file is written back on save, so the default is the copy beside the exe.
            Autodesk.Fabrication.Job.Load(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-job.json"));
            Application.EnableVisualStyles();
            BraleVel.AddinCommand.Execute();
        }
    }
}
