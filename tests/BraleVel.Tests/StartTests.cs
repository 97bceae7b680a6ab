/*
 * Checks that starting the add-in twice without signing in creates the GARRAREN data folder
 * contents and adds the job's "GARRAREN Guid" tag exactly once, with an empty value. It also
 * checks that selecting a module places it on the main form.
 */
using System.Data.SQLite;
using BraleVel.Database;
using BraleVel.Modules;
using Xunit;

namespace BraleVel.Tests;

public class StartTests
{
    [Fact]
    public void StartMakesTheDataFolderAndTagsTheJobOnce()
    {
        var folder = Path.Combine(Addin.DataRoot, "GARRAREN");
        Addin.Start(signedIn: false);
        Addin.Start(signedIn: false);

        Assert.True(File.Exists(Path.Combine(folder, "cinxad.db")));
        Assert.True(File.Exists(Path.Combine(folder, "PriceUpdateReport.xlsx")));
        Assert.True(Directory.Exists(Path.Combine(folder, "layouts")));
        var sample = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-job.json")));
        // The bundled sample job has no such tag, so the tag seen afterwards was added by Start.
        Assert.DoesNotContain(sample["CustomData"], x => (string)x["Data"]["Description"] == "GARRAREN Guid");
        var tag = Assert.Single(Autodesk.Fabrication.Job.Info.Custom, x => x.Data.Description == "GARRAREN Guid");
        Assert.Equal(string.Empty, ((Autodesk.Fabrication.CustomJobDataStringValue)tag).Value);
        // The saved job file also holds a single tag, though Start ran twice.
        Assert.Single(Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Addin.JobFile))["CustomData"], x => (string)x["Data"]["Description"] == "GARRAREN Guid");
    }

    [Fact]
    public void SelectingAModuleShowsItInTheMainForm()
    {
        var form = Addin.Start();

        form.ViewModel.SelectModule(ModuleType.ProfileSettings);

        var module = Assert.IsType<ProfileSettings>(form.ViewModel.SelectedModule);
        Assert.True(form.Contains(module));
    }
}
