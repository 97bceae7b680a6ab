/*
 * Names the application's screens and dashboards, with Unknown as the default zero value.
 */
namespace BraleVel.Modules
{
	public enum ModuleType
	{
		Unknown,
		Login,
        AddinDashboard,
        PriceManagementDashboard,
        ProjectDashboard,
        MaterialVendorsDashboard,
        SyncJobDashboard,
        JobDetails,
        DraftRFQ,
        AddinSettings,
        FabricationSettings,
        ProfileSettings
    }
}
