using System.Windows.Forms;
using BraleVel.Database;
using DevExpress.Mvvm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraleVel.Tests;

/// <summary>
/// Starts the add-in as the host does, once per test run: a data folder of its own, the sample job
/// (a copy), the GARRAREN stand-in on a free port, and message boxes answered by the tests.
/// </summary>
public static class Addin
{
    public static string DataRoot { get; }
    public static string JobFile { get; }
    public static GarrarenApi.Server Server { get; }
    public static MessageRecorder Messages { get; } = new();
    public static List<string> Boxes { get; } = new();   // the texts of the WinForms message boxes, as they close

    static Addin()
    {
        DataRoot = Path.Combine(Path.GetTempPath(), "bralevel-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataRoot);
        JobFile = Path.Combine(DataRoot, "job.json");
        Directory.CreateDirectory(DataRoot);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-job.json"), JobFile);
        Autodesk.Fabrication.Job.Load(JobFile);
        AddinCommand.PrepareDataFolder();
        Server = new GarrarenApi.Server(null);
        Server.Start(0);
        PointAt(Server);
        ServiceContainer.Default.RegisterService(Messages);
        CloseMessageBoxes();
    }

    /// <summary>Points the add-in's settings at a GARRAREN stand-in.</summary>
    public static void PointAt(GarrarenApi.Server server)
    {
        DatabaseClient.SetConfigValue("RootApiPath", server.BaseAddress);
        DatabaseClient.SetConfigValue("BraneNoApiPath", server.BaseAddress);
    }

    /// <summary>Stores the seed's account as the Account screen does, or clears it.</summary>
    public static void StoreAccount(bool signedIn)
    {
        var settings = DatabaseClient.GetLocalSettings() ?? new Models.LocalSettings();
        settings.Username = signedIn ? "estimator@brale.test" : null;
        settings.Password = signedIn ? "brale-pass" : null;
        settings.ApiToken = "tok-brale-0001";
        settings.OrganizationGuid = "a1c90f00-0000-4000-8000-00000000b001";
        settings.UserGuid = "0b7e4c2a-1d3f-4a5b-9c6d-000000000001";
        settings.ApplicationGuid = "app-fab-0001";
        settings.CatalogReference = "CAT-BRALE-01";
        DatabaseClient.SetLocalSettings(settings);
    }

    /// <summary>Runs one statement on the add-in's database, with its parameters.</summary>
    public static void Sql(string sql, params (string Name, object Value)[] parameters)
    {
        using var cn = new System.Data.SQLite.SQLiteConnection("URI=file:" + Path.Combine(DataRoot, "GARRAREN", "cinxad.db"));
        cn.Open();
        using var cmd = cn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var p in parameters)
            cmd.Parameters.AddWithValue(p.Name, p.Value);
        cmd.ExecuteNonQuery();
    }

    /// <summary>A new main form, as the add-in's command makes it.</summary>
    public static MainForm Start(bool signedIn = true, bool paid = true)
    {
        if (paid)
            Server.Store.MarkPaid("tok-brale-0001");
        StoreAccount(signedIn);
        Messages.Shown.Clear();
        Boxes.Clear();
        var form = new MainForm();
        form.CreateControl();
        return form;
    }

    // Modal WinForms message boxes (MessageBox.Show) are closed by a timer that runs in their own loop.
    private static void CloseMessageBoxes()
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form.Modal && form.GetType().FullName.Contains("MessageBox"))
                {
                    Boxes.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form));
                    if (form.AcceptButton != null) form.AcceptButton.PerformClick(); else form.Close();
                }
        };
        timer.Start();
    }
}

/// <summary>A GARRAREN stand-in of the test's own, so what it stores reaches no other test; the settings point at it until disposed.</summary>
public sealed class OwnServer : IDisposable
{
    public GarrarenApi.Server Server { get; } = new(null);

    public OwnServer(bool paid)
    {
        _ = Addin.Server; // the add-in's data folder first
        Server.Start(0);
        if (paid)
            Server.Store.MarkPaid("tok-brale-0001");
        Addin.PointAt(Server);
    }

    public void Dispose()
    {
        Addin.PointAt(Addin.Server);
        Server.Stop();
    }
}

/// <summary>Answers the view models' message boxes and keeps what they showed.</summary>
public class MessageRecorder : IMessageBoxService
{
    public List<string> Shown { get; } = new();

    public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon)
    {
        Shown.Add(messageBoxText);
        return button == MessageButton.YesNo || button == MessageButton.YesNoCancel ? MessageResult.Yes : MessageResult.OK;
    }
}
