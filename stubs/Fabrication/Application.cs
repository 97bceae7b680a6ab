// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the application's current profile, read from the job file.
namespace Autodesk.Fabrication.ApplicationServices;

public static class Application
{
    public static string CurrentProfile => JobFile.Current.CurrentProfile;
}
