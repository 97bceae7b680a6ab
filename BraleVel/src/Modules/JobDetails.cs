/*
 * Shows the job's items as stored in GARRAREN and lets the user filter them, pick some and put
 * them into a draft RFQ. Loading fetches the items from the GARRAREN API into the local database.
 * Faceted-search checkboxes built from database filters then narrow the rows, and
 * rgpGrouped_SelectedIndexChanged rebinds the grid, either grouped or row by row. Sync Now either
 * creates the GARRAREN job and uploads the model's items as a zipped CSV, or, for an already
 * linked job, uploads a zipped list of deleted items. garrarenGuid decides which paths run, and
 * gridDataSource holds the filtered rows that every grid rebind starts from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BraleVel.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using BraleVel.API;
using BraleVel.Database;
using LINQtoCSV;
using Autodesk.Fabrication;
using BraleVel.Forms;
using Newtonsoft.Json;
using BraleVel.Models;
using Ionic.Zip;
using BraleVel.ViewModels;
using Services = BraleVel.Models.Services;

namespace BraleVel.Modules
{
    public partial class JobDetails : BaseModule
    {
        /// <summary>
        /// Empty means the job has no GARRAREN link. Load, item loading, sync and the RFQ handler
        /// all branch on it. The constructor reads it from the job, and btnSyncProject_Click sets
        /// it after creating the GARRAREN job.
        /// </summary>
        string garrarenGuid = string.Empty;
        /// <summary>
        /// Id of the job's open draft RFQ, 0 when there is none. At 0, btnRFQ_ItemClick asks for a
        /// new RFQ; otherwise it appends the selected items to this one.
        /// </summary>
        int rfqId = 0;
        /// <summary>
        /// Rows returned by DatabaseClient.GetJobItems for the current filters. The ungrouped view
        /// binds this list itself, while the grouped view is rebuilt from it on each rebind.
        /// </summary>
        private List<JobItemDetailView> gridDataSource = new List<JobItemDetailView>();
        /// <summary>
        /// Collections rebuilt per export: UploadProjectItems and ProcessAncillary fill
        /// projectItemsExport, and services holds the choices made in ServiceTypesForm during the
        /// current sync.
        /// </summary>
        private Dictionary<string, string> activeFilters = new Dictionary<string, string>();
        string currentFacetedSearchFilter = "[";
        List<JobItemsExport> projectItemsExport = new List<JobItemsExport>();
        List<Models.Services> services = new List<Models.Services>();
        /// <summary>
        /// Row count of projectItemsExport after the last exported model item, ancillary rows
        /// included.
        /// </summary>
        int modelItemsNo = 0;
        /// <summary>
        /// When true, Load fetches the items from GARRAREN as soon as the module loads.
        /// </summary>
        bool loadItems = true;
        /// <summary>
        /// The six faceted-search groups, recreated by every CreateFacetedSearchControls call.
        /// LocalFacetedSearchChanged reads their checkboxes in this fixed order: service, service
        /// type, source, material, spool, zone.
        /// </summary>
        LayoutControlGroup accService;
        LayoutControlGroup accServiceType;
        LayoutControlGroup sourceGroup;
        LayoutControlGroup materialGroup;
        LayoutControlGroup spoolGroup;
        LayoutControlGroup zoneGroup;

        /// <summary>
        /// Both are taken from the main form when the module is constructed, so the main form and
        /// its view model must already exist by then.
        /// </summary>
        BraneNo.BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        MainViewModel MainViewModel = AppProvider.MainForm.ViewModel;

        /// <summary>
        /// False while CreateFacetedSearchControls builds checkboxes. Restoring a Checked state
        /// then does not run LocalFacetedSearchChanged, which would otherwise rebuild the panel
        /// from inside its own rebuild.
        /// </summary>
        bool shouldExecuteChanges = true;

        /// <summary>
        /// Set by InitBindings so that repeated InitViewModel calls wire the bindings only once.
        /// </summary>
        private bool IsBindingInitialized;

        public JobDetailsViewModel ViewModel => GetViewModel<JobDetailsViewModel>();

        /// <summary>
        /// ViewModel.Init runs on every call, while the bindings are set up only on the first.
        /// </summary>
        public override void InitViewModel()
        {
            ViewModel.Init();
            if (!IsBindingInitialized)
            {
                InitBindings();
            }
        }

        private void InitBindings()
        {
            mvvmContext.ViewModelType = typeof(JobDetailsViewModel);
            mvvmContext.OfType<JobDetailsViewModel>();
            lblTitle.Text = "Job Items";
            IsBindingInitialized = true;
        }
        /// <summary>
        /// The designer controls are created first. The job's custom data is read after that, so
        /// garrarenGuid is known before Load runs.
        /// </summary>
        public JobDetails() : base(typeof(JobDetailsViewModel))
        {
            InitializeComponent();

            // Looks for the job's custom entry described "GARRAREN Guid". When there is none, garrarenGuid
            // stays empty, and the rest of the module treats the job as never synced with GARRAREN.
            int counter = 0;
            foreach (Autodesk.Fabrication.CustomJobData entry in Autodesk.Fabrication.Job.Info.Custom)
            {
                var custom = entry.Data;
                // counter records the highest custom entry id seen up to the match.
                if (custom.Id > counter)
                {
                    counter = custom.Id;
                }
                if (custom.Description == "GARRAREN Guid")
                {
                    // The entry found is taken as a string-valued entry, and its Value becomes the
                    // GARRAREN id. The break means a later entry with the same description is
                    // ignored.
                    var guidEntry = entry as Autodesk.Fabrication.CustomJobDataStringValue;
                    garrarenGuid = guidEntry.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// When the job is linked, the local database is asked for a draft RFQ stored under its id,
        /// and the transaction buttons are switched to match. When the job is not linked, neither
        /// branch runs and the buttons keep their designer state. Items are then loaded if
        /// loadItems is set. Any exception ends in a message box.
        /// </summary>
        private void JobDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // Drops any grid filter left from an earlier visit, so the rows shown match the
                // faceted-search panel.
                this.grvJobItems.ActiveFilter.Clear();

                if (!string.IsNullOrEmpty(garrarenGuid))
                {
                    var rfq = DatabaseClient.GetRfq(garrarenGuid);
                    // An id of 0 means no draft RFQ is stored for this job. Otherwise the toolbar
                    // offers the open transaction and adding items instead of starting a new
                    // transaction.
                    if (rfq.id != 0)
                    {
                        this.rfqId = rfq.id;
                        this.MainViewModel.RfqId = rfq.id;
                        this.lblOpenTransaction.Text = "Open Transaction: " + rfq.number;
                        this.btnAddItems.Visible = true;
                        this.btnNewTransaction.Visible = false;
                        this.btnOpenTransaction.Visible = true;
                    }
                    else
                    {
                        // With no open RFQ, only New Transaction stays usable for creating one.
                        this.lblOpenTransaction.Visible = false;
                        this.btnAddItems.Visible = false;
                        this.btnOpenTransaction.Visible = false;
                    }
                }
                
                if (loadItems == true)
                {
                    btnLoadItems_Click(null, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the grid's column layout whenever focus leaves the module. The file name is
        /// appended to GridLayoutPath directly, so that path must end in a separator.
        /// </summary>
        private void JobDetails_Leave(object sender, EventArgs e)
        {
            this.MainViewModel.SaveGridLayout(this.grvJobItems, this.MainViewModel.GridLayoutPath + "JobItemsGrid.xml");
        }

        /// <summary>
        /// Rebuilds the whole module from GARRAREN. The filter panel is cleared, the items are
        /// fetched and stored locally, then read back with the initial filters, and the cost codes
        /// are fetched. An unlinked job gets a message instead. Either way the grid is rebound in
        /// grouped mode, and the finally closes any busy screen.
        /// </summary>
        void btnLoadItems_Click(object sender, EventArgs e)
        {
            try
            {
				ClearContentControl();
				if (string.IsNullOrEmpty(garrarenGuid))
				{
					MessageBox.Show("Job was never synchronized with GARRAREN.  Click 'Sync Now' to create the job with GARRAREN", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// Asks for the detailed view of up to 100000 items, sent as zipped JSON.
					var projectItemsParameters = new Dictionary<string, string>();
					projectItemsParameters.Add("view", "details");
					projectItemsParameters.Add("limit", "100000");
					projectItemsParameters.Add("format", "json_zip");

					// The request URL comes from the "GetProjectItems" config template, filled
					// with the API token and the job's GARRAREN id in that order.
					var projectItems = ApiClient.GetCompressedWithModel<JobItemDetailView>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetProjectItems"), MainViewModel.LocalSettings.ApiToken, garrarenGuid), MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, projectItemsParameters);

					foreach (JobItemDetailView row in projectItems.rows)
					{
						// Every row passes through SetNestedProperties before the rows are handed
						// to the database insert below.
						row.SetNestedProperties();
					}

					// Cleanup runs before the insert. GetJobItems and GetInitialFilters then read
					// back what InsertTempJobItems stored for this job.
					DatabaseClient.Cleanup();
					DatabaseClient.InsertTempJobItems(projectItems.rows, garrarenGuid);

					var jobItems = DatabaseClient.GetJobItems();
					gridDataSource = jobItems;

					var filters = DatabaseClient.GetInitialFilters();
					// An empty current-filter list means every checkbox starts unchecked.
					CreateFacetedSearchControls(filters, new List<Models.ItemFilter>());

					var costCodes = ApiClient.GetWithModel<MaterialCostCode>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetMaterialCostCodes"), MainViewModel.LocalSettings.ApiToken), null);
					// The rows feed the lookup editor of the Cost Code column. The editor shows
					// the name and also stores the name in material_cost_code_name.
					lkpMaterialCostCodes.DataSource = costCodes.rows;
				}

				// Index 0 is "Grouped". The handler is called explicitly because
				// SelectedIndexChanged fires only when the index actually changes, and the grid
				// must be rebound even if it was already 0.
				rgpGrouped.SelectedIndex = 0;
				rgpGrouped_SelectedIndexChanged(null, new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

        void btnSyncProject_Click(object sender, EventArgs e)
        {
            // Each sync starts with no chosen services, so choices from an earlier sync are not
            // reused.
            this.services.Clear();
            try
            {
                // A job already linked to GARRAREN only has its deleted items synced. The return still
                // runs the finally block that closes the busy screen.
                if (!string.IsNullOrEmpty(garrarenGuid))
                {
					// Shows the busy screen. The finally below closes it on every path, the early
					// return included.
					SplashScreenManager.ShowForm(AppProvider.MainForm, typeof(BusyScreen), true, true, false);
					SplashScreenManager.Default.SetWaitFormDescription("Synchronizing deleted job items...");

					GenerateDeletedItemsList();

					return;
                }

				// The job is created only if CreateJobForm returns OK. Any other result leaves the
				// try with nothing changed.
				CreateJobForm frmCreateJob = new CreateJobForm();
				frmCreateJob.ShowDialog(this.Parent);

                if (frmCreateJob.DialogResult == DialogResult.OK)
                {
					// When the services form is not shown, services stays empty and
					// UploadProjectItems exports no items.
					if (MainViewModel.CurrentUserInformation.Settings.always_show_services == true)
                    {
                        var frmServices = new ServiceTypesForm();
                        frmServices.ShowDialog();
                        this.services = frmServices.services;
                    }

                    SplashScreenManager.ShowForm(AppProvider.MainForm, typeof(BusyScreen), true, true, false);
					SplashScreenManager.Default.SetWaitFormDescription("Creating job...");
					// The new job takes number, name and description from the dialog, with status
					// "NOT SPECIFIED".
					var job = new Models.Job()
					{
						number = frmCreateJob.jobNumber,
						name = frmCreateJob.jobName,
						description = frmCreateJob.jobDescription,
						status = "NOT SPECIFIED"
					};

					job.external_references = new List<JobExternalReference>();
					// Records the sync day as a short date string in the current culture.
					job.external_references.Add(new JobExternalReference() { type = "Custom", description = "AddinLastSyncDate", value = DateTime.Now.ToShortDateString() });

					// Joins the ticked service names, each followed by ';'. For example, Plumbing
					// and HVAC ticked give "Plumbing;HVAC;"; nothing ticked gives an empty string.
					var selectedServiceNames = string.Empty;
					foreach (var service in this.services)
                    {
						if (service.IsSelected == true)
                        {
							selectedServiceNames += service.Name + ";";
                        }
                    }

					job.external_references.Add(new JobExternalReference() { type = "Services", description = "JobSyncServices", value = selectedServiceNames });


					// The response is read right away for the new job's id, so it must carry at
					// least one row; rows[0].garraren_id is used below.
					var parameters = new Dictionary<string, string>();
					parameters.Add("body", "json");
					parameters.Add("synchronous", "1");

					// Null properties of the job are left out of the JSON body.
					var myContent = JsonConvert.SerializeObject(job, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
					var response = ApiClient.Post(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostJob"), MainViewModel.LocalSettings.ApiToken), myContent, parameters);

					// Stores the new GARRAREN id in the job's "GARRAREN Guid" entry and saves the job, so
					// the constructor finds it next time. Only the first such entry is updated. If
					// none exists, the id is not kept with the job, though the items below are
					// still uploaded under it.
					foreach (Autodesk.Fabrication.CustomJobData entry in Autodesk.Fabrication.Job.Info.Custom.ToList<Autodesk.Fabrication.CustomJobData>())
					{
						if (entry.Data.Description == "GARRAREN Guid")
						{
							var guidEntry = entry as Autodesk.Fabrication.CustomJobDataStringValue;
							guidEntry.Value = response.rows[0].garraren_id;
							this.garrarenGuid =  response.rows[0].garraren_id;
							this.MainViewModel.JobGuid = this.garrarenGuid;
							(this.MainViewModel.JobNumber, this.MainViewModel.JobName) = (job.number, job.name);
							Autodesk.Fabrication.Job.Save();
							break;
						}
					}

					// The items are uploaded under the id from the response, whether or not the
					// job's custom entry was updated.
					SplashScreenManager.Default.SetWaitFormDescription("Uploading job items...");
					this.UploadProjectItems(response.rows[0].garraren_id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }

		/// <summary>
		/// Turns the model's items into export rows, writes them to a CSV, zips it and uploads the
		/// zip to the "PostJobItemsFile" endpoint. That endpoint is filled with the token,
		/// organization, GARRAREN project id and user GUID, in that order. Each item row is
		/// followed by one row for each of its ancillaries.
		/// </summary>
		void UploadProjectItems(string p_garrarenProjectId)
        {
			// Work files go to %AppData%\GARRAREN\ under a fresh GUID name. Nothing here creates that
			// folder, so it must already exist.
			var workFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRAREN\\";

			// A new GUID per call gives each upload its own CSV and zip file names.
			var guid = Guid.NewGuid().ToString();
			// Default line separator uses \n, supply a CsvFileDescription to override
			var fileNameCsv = workFolder + guid + ".csv";

			// Each upload exports the job's items afresh, so rows of an earlier upload are dropped.
			projectItemsExport.Clear();
			foreach (Autodesk.Fabrication.Item item in Autodesk.Fabrication.Job.Items.ToList<Autodesk.Fabrication.Item>())
			{
				// Only items whose service type name matches a service ticked in the services form
				// are exported; with services empty, none are.
				if (services.Where(x => x.Name == item.ServiceType.Name && x.IsSelected == true).FirstOrDefault() != null)
				{
					double dimensionLength = 0;

					// If an item has several dimensions named "Length", the last one wins; with
					// none, dimensionLength stays 0.
					foreach(Autodesk.Fabrication.ItemDimensionBase dimensions in item.Dimensions.ToList<Autodesk.Fabrication.ItemDimensionBase>())
                    {
						if (dimensions.Name == "Length")
						{
							dimensionLength = dimensions.Value;
						}
					}

					string strSize = string.Empty;
					string strMfName = string.Empty;
					string strHph = string.Empty;
					bool hasAncillaries = false;

					// Recorded as "True" or "False" in the AD_Ancillaries attribute of the parent
					// row.
					if (item.Ancillaries.Count > 0)
					{
						hasAncillaries = true;
					}

					// Straight Pipework is counted in feet: a length of 150 gives 150/12 = 12.5
					// with unit "Feet". Every other item uses its Quantity with unit "Each".
					string strUom = item.IsStraight && item.ServiceType.Name == "Pipework" ? "Feet" : "Each"; // "Feet" || "Each"
					double exportQuantity = item.IsStraight && item.ServiceType.Name == "Pipework" ? Math.Round(dimensionLength / 12, 4) : item.Quantity;
					// An item with no price list exports an empty price list name.
					string strPriceList = item.PriceList != null ? item.PriceList.Name : string.Empty;

					// Weight is item.Weight times exportQuantity, e.g. 2.5 over 8.3333 feet gives
					// 20.83. Quantity turns any positive length into feet whatever the service
					// type, while Qty does so only for straight pipework. Attributes is a
					// pipe-separated list of key:value pairs; top-level items leave AD_Parent_Item
					// and AD_Parent empty.
					projectItemsExport.Add(new JobItemsExport {
						UniqueId = item.UniqueId,
						DatabaseId = item.DatabaseId,
					    HPHCode = strHph,
						Number = string.Empty,
						Description = item.Name,
						SourceName = item.SourceName,
						Material = item.Material != null ? item.Material.Name : string.Empty,
						Material1 = item.Material != null ? item.Material.Abreviation : string.Empty,
						Weight = item.Weight * exportQuantity,
						Size = strSize,
						Quantity = dimensionLength > 0 ? Math.Round(dimensionLength / 12, 4) : dimensionLength,
						Qty = item.IsStraight && item.ServiceType.Name == "Pipework" ? Math.Round(dimensionLength / 12, 4) : item.Quantity,
						SpoolName = item.SpoolName,
						Service = item.Service != null ? item.Service.Name : string.Empty,
						ServiceType = item.Service != null ? item.ServiceType.Name : string.Empty,
						Section = item.Section != null ? item.Section.Description : string.Empty,
						DrawingName = item.DrawingName,
						Zone = item.Zone,
						Alternate = item.Alternate,
						Company = string.Empty,
						Status = item.Status != null ? item.Status.Name : string.Empty,
						Order = item.Order,
						Pallet = item.Pallet,
						EquipmentTag = item.EquipmentTag,
						MfrName = strMfName,
						ModelName = Path.GetFileName(item.DrawingName),
						Workorder = string.Empty,
						Phase = string.Empty,
						CostCode = string.Empty,
						GarrarenProjectItemId = string.Empty,
						RequestQty = string.Empty,
						AllowSubstitutions = string.Empty,
						OrderByDate = string.Empty,
						DeliverByDate = string.Empty,
						PackagingInstructions = string.Empty,
						LabelingInstructions = string.Empty,
						DeliveryInstructions = string.Empty,
						DeliverToLocation = string.Empty,
						VendorName = string.Empty,
						AvailabilityType = string.Empty,
						AvailabilityLocation = string.Empty,
						RequisitionNumber = string.Empty,
						LeadTime = string.Empty,
						ProcurementStatus = string.Empty,
						CID = item.CID,
						ServiceGroup = item.Service != null ? item.Service.Group : string.Empty,
						Spec = item.Specification != null ? item.Specification.Name : string.Empty,
						InstallType = strHph,
						IsStraight = item.IsStraight,
						GarrarenProfileGuid = string.Empty,
						GarrarenProjectGuid = string.Empty,
						SyncDate = DateTime.Now.ToShortDateString(),
						GarrarenCategoryGuid = string.Empty,
						GarrarenLaborCostCodeGuid = string.Empty,
						Taxable = string.Empty,
						TaxGroupGarrarenGuid = string.Empty,
						IsDeleted = string.Empty,
						Attributes = "AD_Parent_Item:|AD_Size:" + strSize + "|AD_UOM:" + strUom + "|AD_PriceList:" + strPriceList + "|AD_Ancillaries:" + hasAncillaries.ToString() + "|AD_Parent:"
					});

					// The ancillary rows follow their parent's row in the CSV, and each carries
					// the parent's UniqueId.
					foreach (Autodesk.Fabrication.AncillaryUsage ancillaryUsage in item.Ancillaries.ToList<Autodesk.Fabrication.AncillaryUsage>())
					{
						ProcessAncillary(ancillaryUsage, item);
					}

					// Updated after each exported item, so it ends as the total row count,
					// ancillaries included.
					modelItemsNo = projectItemsExport.Count;
				}
			}

			// Comma-separated with a header row from the JobItemsExport properties. The ASCII
			// encoding writes any non-ASCII character in names or descriptions as '?'.
			var csvDescription = new CsvFileDescription
			{
				SeparatorChar = ',', // or any other Char
				FirstLineHasColumnNames = true, // or false
				UseFieldIndexForReadingData = true, // or false
				TextEncoding = Encoding.ASCII // or any other Encoding
			};

			// Write
			CsvContext csvContext = new CsvContext();
			csvContext.Write(projectItemsExport, fileNameCsv, csvDescription);

			// The zip holds the CSV at its root under its own name and is saved beside it as
			// "<guid>.csv.zip", which is the file uploaded.
			using (ZipFile zipFile = new ZipFile())
			{
				zipFile.AddFile(fileNameCsv, "");
				zipFile.Save(fileNameCsv + ".zip");
			}

			var auth_token = MainViewModel.LocalSettings.ApiToken;
			var client_organization = MainViewModel.LocalSettings.OrganizationGuid;
			var profileGuid = MainViewModel.LocalSettings.UserGuid;

			ApiClient.UploadFile(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostJobItemsFile"), auth_token, client_organization, p_garrarenProjectId, profileGuid), fileNameCsv + ".zip", MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);
		}

		/// <summary>
		/// Adds one export row for an ancillary of item. Location fields such as spool, service,
		/// section, drawing, zone and status are copied from the parent item, since the ancillary
		/// has none of its own.
		/// </summary>
		void ProcessAncillary(Autodesk.Fabrication.AncillaryUsage ancillary, Autodesk.Fabrication.Item item)
        {
			string strSize = string.Empty;
			string strMfName = string.Empty;
			string strHph = string.Empty;
			// SupportRod and AncillaryMaterial are counted in feet: a Length of 30 gives Qty 30/12
			// = 2.5 with unit "Feet". Other types keep ancillary.Qty and "Each". Quantity uses the
			// length in feet whenever it is positive, whatever the type.
			string strUom = ancillary.AncillaryType.ToString() == "SupportRod" || ancillary.AncillaryType.ToString() == "AncillaryMaterial" ? "Feet" : "Each"; // "Feet" || "Each"
			// The price list name comes from the parent item.
			string strPriceList = item.PriceList != null ? item.PriceList.Name : string.Empty;

			// The UniqueId key is the parent UniqueId, a dash and the ProductId, e.g. "A12" and
			// "P7" give "A12-P7". GenerateDeletedItemsList builds the same key, so both must stay
			// in step for the model and GARRAREN id sets to match. Ancillary rows get ServiceType
			// "Ancillary" and the parent UniqueId in AD_Parent_Item and AD_Parent; the grid's
			// ancillaries rule highlights any row whose parent is not empty.
			projectItemsExport.Add(new JobItemsExport
			{
				UniqueId = item.UniqueId + '-' + ancillary.ProductId,
				DatabaseId = ancillary.ProductId,
				Qty = ancillary.AncillaryType.ToString() == "SupportRod" || ancillary.AncillaryType.ToString() == "AncillaryMaterial" ? Math.Round(ancillary.Length / 12, 4) : ancillary.Qty,
				Quantity = ancillary.Length > 0 ? Math.Round(ancillary.Length / 12, 4) : ancillary.Qty,
				SourceName = ancillary.Ancillary.Description,
				SpoolName = item.SpoolName,
				Service = item.Service != null ? item.Service.Name : string.Empty,
				Section = item.Section != null ? item.Section.Description : string.Empty,
				DrawingName = item.DrawingName,
				Zone = item.Zone,
				Alternate = item.Alternate,
				Status = item.Status != null ? item.Status.Name : string.Empty,
				MfrName = strMfName,
				ModelName = Path.GetFileName(item.DrawingName),
				ServiceGroup = item.Service != null ? item.Service.Group : string.Empty,
				InstallType = strHph,
				SyncDate = DateTime.Now.ToShortDateString(),
				ServiceType = "Ancillary",
				Ancillaries = ancillary.AncillaryType.ToString(),
				Attributes = "AD_Parent_Item:" + item.UniqueId + "|AD_Size:" + strSize + "|AD_UOM:" + strUom + "|AD_PriceList:" + strPriceList + "|AD_Ancillaries:|AD_Parent:" + item.UniqueId,
			});
		}

		/// <summary>
		/// Finds items that are in GARRAREN but no longer in the model, and uploads them. The model
		/// keys (item UniqueIds, plus parent-dash-ProductId for ancillaries) and the GARRAREN
		/// model_item_guid values go into the local database. The database returns the deleted
		/// rows, which are written to a CSV, zipped and posted to "PostDeletedJobItemsFile".
		/// </summary>
		void GenerateDeletedItemsList()
        {
			// Cleanup runs before both compare inserts, so the comparison works on the two sets
			// stored below.
			DatabaseClient.Cleanup();

			var allModelItemsList = new List<string>();
			var deletedItemsList = new List<DeletedJobItems>();

			foreach (Autodesk.Fabrication.Item item in Autodesk.Fabrication.Job.Items.ToList<Autodesk.Fabrication.Item>())
			{
                // Item and ancillary keys must be built exactly as UploadProjectItems and
                // ProcessAncillary build UniqueId, or matching rows would look deleted.
                allModelItemsList.Add(item.UniqueId);
                foreach (Autodesk.Fabrication.AncillaryUsage ancillaryUsage in item.Ancillaries.ToList<Autodesk.Fabrication.AncillaryUsage>())
                {
                    allModelItemsList.Add(item.UniqueId + "-" + ancillaryUsage.ProductId);
                }
            }

			// The model set and the GARRAREN set are stored under the tags "MODEL" and "GARRAREN";
			// GetDeletedJobItemsDataSet runs only after both are in.
			DatabaseClient.InsertTempJobCompare(allModelItemsList, garrarenGuid, "MODEL");

			// The list is reused for the GARRAREN ids once the model ids are stored.
			allModelItemsList.Clear();

			var projectItemsParameters = new Dictionary<string, string>();
			projectItemsParameters.Add("view", "details");
			// This request asks for at most 10000 items, in zipped JSON.
			projectItemsParameters.Add("limit", "10000");
			projectItemsParameters.Add("format", "json_zip");

			var projectItems = ApiClient.GetCompressedWithModel<JobItemDetailView>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetProjectItems"), MainViewModel.LocalSettings.ApiToken, garrarenGuid), MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, projectItemsParameters);

			foreach (JobItemDetailView row in projectItems.rows)
            {
				// The GARRAREN side of the comparison is each row's model_item_guid, the key
				// stored when the item was uploaded.
				allModelItemsList.Add(row.model_item_guid);
            }

			DatabaseClient.InsertTempJobCompare(allModelItemsList, garrarenGuid, "GARRAREN");

			// Whatever rows the database comparison returns become the contents of the uploaded
			// CSV.
			deletedItemsList = DatabaseClient.GetDeletedJobItemsDataSet();

			var workFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRAREN\\";

			// Same work-folder and file-naming scheme as UploadProjectItems: a fresh GUID names
			// the CSV, and its zip sits beside it.
			var guid = Guid.NewGuid().ToString();
			// Default line separator uses \n, supply a CsvFileDescription to override
			var fileNameCsv = workFolder + guid + ".csv";

			var csvDescription = new CsvFileDescription
			{
				SeparatorChar = ',', // or any other Char
				FirstLineHasColumnNames = true, // or false
				UseFieldIndexForReadingData = true, // or false
				TextEncoding = Encoding.ASCII // or any other Encoding
			};

			// Write
			CsvContext csvContext = new CsvContext();
			csvContext.Write(deletedItemsList, fileNameCsv, csvDescription);

			using (ZipFile zipFile = new ZipFile())
			{
				zipFile.AddFile(fileNameCsv, "");
				zipFile.Save(fileNameCsv + ".zip");
			}

			var auth_token = MainViewModel.LocalSettings.ApiToken;

			// This endpoint needs only the API token; the job is not part of the URL.
			ApiClient.UploadFile(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostDeletedJobItemsFile"), auth_token), fileNameCsv + ".zip", MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);
		}

		private void rgpFilters_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Rebinds the grid from gridDataSource in the mode picked by rgpGrouped. The switch
		/// compares item descriptions, so the case labels must match the designer's "Grouped" and
		/// "Ungrouped" texts, and SelectedIndex must point to an item. A text matching neither case
		/// leaves the grid as it was.
		/// </summary>
		private void rgpGrouped_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (this.rgpGrouped.Properties.Items[this.rgpGrouped.SelectedIndex].Description)
			{
				case "Grouped":
					// Rows merge only when every key field matches, the prices and is_in_rfq2
					// included, so an item already in an RFQ never shares a row with one that is
					// not. Quantities and extended prices add up; unit_price is a key field, so the
					// group keeps the rows' shared unit price. individual_items keeps the source
					// rows so btnRFQ_ItemClick can expand the group. selected is false on every
					// rebuilt group, so each rebind clears grouped selections.
					var groupedItems = this.gridDataSource
						.GroupBy(x => new
						{
							x.allow_substitutes,
							x.ad_size,
							x.description,
							x.mfr_name,
							x.mfr_part_number,
							x.org_system_id,
							x.hph_code,
							x.org_item_id,
							x.weight,
							x.weight_uom,
							x.material_cost_code_name,
							x.uom,
							x.service_type,
							x.is_straight,
							x.price,
							x.multiplier,
							x.unit_price,
							x.extended_price,
							x.is_in_rfq2
						})
						.Select(g => new JobItemDetailView
						{
							selected = false,
							allow_substitutes = g.First().allow_substitutes,
							ad_size = g.First().ad_size,
							description = g.First().description,
							mfr_name = g.First().mfr_name,
							mfr_part_number = g.First().mfr_part_number,
							org_system_id = g.First().org_system_id,
							hph_code = g.First().hph_code,
							org_item_id = g.First().org_item_id,
							weight = g.First().weight,
							weight_uom = g.First().weight_uom,
							material_cost_code_name = g.First().material_cost_code_name,
							quantity = g.Sum(s => s.quantity),
							original_quantity = g.Sum(s => s.original_quantity),
							uom = g.First().uom,
							initial_quantity = g.Sum(s => s.initial_quantity),
							service_type = g.First().service_type,
							is_straight = g.First().is_straight,
							price = g.First().price,
							multiplier = g.First().multiplier,
							unit_price = g.First().unit_price,
							extended_price = g.Sum(s => s.extended_price),
							individual_items = g.ToList(),
							is_in_rfq2 = g.First().is_in_rfq2
						})
						.ToList();

					// Only one row-highlight rule is on at a time. Grouped rows are coloured by
					// is_in_rfq2, ungrouped rows by is_in_rfq, and each colours the row when the
					// value equals "1".
					this.grvJobItems.FormatRules["ungroupedFormat"].Enabled = false;
					this.grvJobItems.FormatRules["groupedFormat"].Enabled = true;

					// RefreshDataSource makes the grid reread the list. This matters in the
					// ungrouped case, where the same list object may be assigned again.
					this.grdJobItems.DataSource = groupedItems;
					this.grdJobItems.RefreshDataSource();
					break;
				case "Ungrouped":
					this.grvJobItems.FormatRules["ungroupedFormat"].Enabled = true;
					this.grvJobItems.FormatRules["groupedFormat"].Enabled = false;

					this.grdJobItems.DataSource = this.gridDataSource;
					this.grdJobItems.RefreshDataSource();
					break;
			}
		}
		/// <summary>
		/// Removes the filter groups and their checkboxes, so CreateFacetedSearchControls can build
		/// the panel from scratch.
		/// </summary>
		void ClearContentControl()
		{
			this.lycFacetedSearch.Clear(true, true);
		}

		/// <summary>
		/// Builds six collapsible groups from filters[0] to filters[5] in fixed order: service,
		/// service type, source, material, spool and zone. filters must have at least six entries.
		/// currentFilters is either empty or six entries in the same order, and a checkbox starts
		/// checked when its text is among the matching entry's values. Each group keeps the
		/// filter's Level in its Tag.
		/// </summary>
		void CreateFacetedSearchControls(List<Models.ItemFilter> filters, List<Models.ItemFilter> currentFilters)
		{
			// Stops the Checked assignments below from firing the search handler while the panel
			// is being built.
			shouldExecuteChanges = false;

			this.lycFacetedSearch.OptionsView.AllowExpandAnimation = DevExpress.Utils.DefaultBoolean.True;
			Models.ItemFilter filter = new Models.ItemFilter();

			accService = lycFacetedSearch.AddGroup();

			accService.ExpandButtonVisible = true;
			accService.Name = "accService";

			// Positions are fixed: index 0 is always the service group, and
			// LocalFacetedSearchChanged rebuilds newFilter in the same order.
			filter = filters[0];
			accService.Text = filter.Header;
			accService.Tag = filter.Level;

			// A filter with null or no values gives a group header with no checkboxes.
			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Name = "srvcCheck", Text = str };

					// An empty currentFilters means a fresh panel, as after loading or clearing
					// filters, so nothing is pre-checked.
					if (currentFilters.Count > 0)
					{
						if (currentFilters[0].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}

					// Every checkbox shares one handler, which reads all groups again rather than
					// just the box that changed.
					chk.CheckedChanged += LocalFacetedSearchChanged;

					accService.AddItem(string.Empty, chk);
				}
			}

			accServiceType = lycFacetedSearch.AddGroup();

			accServiceType.ExpandButtonVisible = true;
			accServiceType.Name = "accServiceType";

			filter = filters[1];
			accServiceType.Text = filter.Header;
			accServiceType.Tag = filter.Level;

			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Text = str, Name = "srvcgCheck" };

					if (currentFilters.Count > 0)
					{
						if (currentFilters[1].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}

					chk.CheckedChanged += LocalFacetedSearchChanged;

					accServiceType.AddItem(string.Empty, chk);
				}
			}

			sourceGroup = lycFacetedSearch.AddGroup();

			sourceGroup.ExpandButtonVisible = true;
			sourceGroup.Name = "sourceGroup";

			filter = filters[2];
			sourceGroup.Text = filter.Header;
			sourceGroup.Tag = filter.Level;

			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Text = str, Name = "srcCheck" };

					if (currentFilters.Count > 0)
					{
						if (currentFilters[2].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}

					chk.CheckedChanged += LocalFacetedSearchChanged;

					sourceGroup.AddItem(string.Empty, chk);
				}
			}

			materialGroup = lycFacetedSearch.AddGroup();

			materialGroup.ExpandButtonVisible = true;
			materialGroup.Name = "materialGroup";

			filter = filters[3];
			materialGroup.Text = filter.Header;
			materialGroup.Tag = filter.Level;

			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Text = str, Name = "matCheck" };

					if (currentFilters.Count > 0)
					{
						if (currentFilters[3].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}

					chk.CheckedChanged += LocalFacetedSearchChanged;

					materialGroup.AddItem(string.Empty, chk);
				}
			}

			spoolGroup = lycFacetedSearch.AddGroup();

			spoolGroup.ExpandButtonVisible = true;
			spoolGroup.Name = "spoolGroup";

			filter = filters[4];
			spoolGroup.Text = filter.Header;
			spoolGroup.Tag = filter.Level;

			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Text = str, Name = "spoolCheck" };

					if (currentFilters.Count > 0)
					{
						if (currentFilters[4].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}

					chk.CheckedChanged += LocalFacetedSearchChanged;

					spoolGroup.AddItem(string.Empty, chk);
				}
			}

			zoneGroup = lycFacetedSearch.AddGroup();

			zoneGroup.ExpandButtonVisible = true;
			zoneGroup.Name = "zoneGroup";

			filter = filters[5];
			zoneGroup.Text = filter.Header;
			zoneGroup.Tag = filter.Level;

			if (filter.Values != null && filter.Values.Count > 0)
			{
				foreach (string str in filter.Values)
				{
					var chk = new CheckEdit { Text = str, Name = "zoneCheck" };

					if (currentFilters.Count > 0)
					{
						if (currentFilters[5].Values.Contains(str))
						{
							chk.Checked = true;
						}
					}
					chk.CheckedChanged += LocalFacetedSearchChanged;

					zoneGroup.AddItem(string.Empty, chk);
				}
			}


			// The trailing empty space item takes up the height left below the groups before
			// BestFit sizes the layout.
			lycFacetedSearch.AddItem(new EmptySpaceItem());
			lycFacetedSearch.BestFit();

			// Only from here on do checkbox clicks by the user run the search.
			shouldExecuteChanges = true;
		}

		/// <summary>
		/// Runs when the user ticks or clears any filter box. It collects the checked texts of each
		/// group into six ItemFilters in panel order and gets the narrowed filter values from the
		/// database. It then rebuilds the panel with the selection restored, reloads the matching
		/// rows and rebinds the grid in grouped mode.
		/// </summary>
		void LocalFacetedSearchChanged(object sender, EventArgs e)
		{
			var newFilter = new List<Models.ItemFilter>();

			if (shouldExecuteChanges)
			{
				SplashScreenManager.ShowForm(AppProvider.MainForm, typeof(BusyScreen), true, true, false);

				Models.ItemFilter innerFilter = new Models.ItemFilter();

				innerFilter.Values = new List<string>();


				// service
				foreach (LayoutControlItem item in this.accService.Items)
				{
					// Every item in these groups is a CheckEdit added by
					// CreateFacetedSearchControls, so the cast holds as long as nothing else is
					// added to them.
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				// A group with nothing checked still adds an ItemFilter with an empty list,
				// keeping the six positions aligned.
				newFilter.Add(innerFilter);

				// service types
				innerFilter = new Models.ItemFilter();
				innerFilter.Values = new List<string>();

				foreach (LayoutControlItem item in this.accServiceType.Items)
				{
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				newFilter.Add(innerFilter);

				// sources
				innerFilter = new Models.ItemFilter();
				innerFilter.Values = new List<string>();

				foreach (LayoutControlItem item in this.sourceGroup.Items)
				{
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				newFilter.Add(innerFilter);

				// materials
				innerFilter = new Models.ItemFilter();
				innerFilter.Values = new List<string>();

				foreach (LayoutControlItem item in this.materialGroup.Items)
				{
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				newFilter.Add(innerFilter);

				// spool
				innerFilter = new Models.ItemFilter();
				innerFilter.Values = new List<string>();

				foreach (LayoutControlItem item in this.spoolGroup.Items)
				{
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				newFilter.Add(innerFilter);

				// Zone
				innerFilter = new Models.ItemFilter();
				innerFilter.Values = new List<string>();

				foreach (LayoutControlItem item in this.zoneGroup.Items)
				{
					var chk = (CheckEdit)item.Control;

					if (chk.Checked == true)
					{
						innerFilter.Values.Add(chk.Text);
					}
				}

				newFilter.Add(innerFilter);

				// The database works out from the current selection which values each group offers
				// next.
				var filters = DatabaseClient.GetItemFilters(newFilter);
				ClearContentControl();
				CreateFacetedSearchControls(filters, newFilter);

				// If this changes the index, the change event rebinds once with the old rows. The
				// explicit call below, made after gridDataSource is replaced, rebinds with the new
				// ones.
				rgpGrouped.SelectedIndex = 0;

				var jobItems = DatabaseClient.GetJobItems(newFilter);

				gridDataSource = jobItems;

				rgpGrouped_SelectedIndexChanged(null, new EventArgs());
				SplashScreenManager.CloseForm(false);
			}
		}

		/// <summary>
		/// Puts the selected grid rows into a draft RFQ. It needs rows loaded, at least one
		/// selected row and a linked job. With no open RFQ it asks for a new one through
		/// NewRFQDraftForm, and a cancel stops. Grouped rows are expanded back into their source
		/// rows before the RFQ is saved or appended to, and the DraftRFQ module is opened
		/// afterwards.
		/// </summary>
		private void btnRFQ_ItemClick(object sender, ItemClickEventArgs e)
		{
			var isNew = false;
			// The form is created up front but shown only when there is no open RFQ, and its
			// fields are read only for a new one.
			var rfqForm = new NewRFQDraftForm();

			if (gridDataSource.Count == 0)
            {
				MessageBox.Show("To create an RFQ you need to have items in the project", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
            }

			// Selection is read from whatever list is bound: the grouped list or gridDataSource.
			// The grid writes check-box selection into each row's selected field.
			if ((grdJobItems.DataSource as List<JobItemDetailView>).Where(x => x.selected == true).FirstOrDefault() == null)
            {
				MessageBox.Show("To create or add items to an RFQ you need to select at least one item in the project", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (string.IsNullOrEmpty(this.garrarenGuid))
			{
				MessageBox.Show("Job was never synchronized with GARRAREN.  Go to Projec Sync page to synchronize the job with GARRAREN", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				MainViewModel.SelectModule(ModuleType.DraftRFQ);
				return;
			}

			// A draft stored earlier for this job gives a nonzero rfqId, and the items are
			// appended without asking.
			if (this.rfqId == 0)
            {
				if (rfqForm.ShowDialog(this.Parent) == DialogResult.OK)
				{
					isNew = true;
				}
				else
				{
					return;
				}
			}

			var rfq = new RFQ();
			var rfqDelivery = new RFQDelivery();
			var rfqDates = new RFQDates();

			if (isNew == true)
            {
				// Optional fields are copied only when set. txtName is read without a null check,
				// so a new RFQ needs a name.
				if (rfqForm.vendors.Count > 0)
				{
					rfq.vendors = rfqForm.vendors;
				}

				if (rfqForm.txtShipVia.EditValue != null)
				{
					rfqDelivery.ship_via = rfqForm.txtShipVia.EditValue.ToString();
                }
                if (rfqForm.txtDeliverTo.EditValue != null)
                {
					rfqDelivery.deliver_to = rfqForm.txtDeliverTo.EditValue.ToString();
                }

				rfqDates.respond_by = rfqForm.txtRespondBy.DateTime;
                if (rfqForm.txtNumber.EditValue != null)
                {
					rfq.number = rfqForm.txtNumber.EditValue.ToString();
                }
				rfq.name = rfqForm.txtName.EditValue.ToString();
                if (rfqForm.txtComment.EditValue != null)
                {
					rfq.user_comment = rfqForm.txtComment.EditValue.ToString();
				}
				
				rfq.delivery = rfqDelivery;
				rfq.dates = rfqDates;
				rfq.auto_submit = rfqForm.chkAutoSubmit.Checked;
			}

			rfq.job_items = new List<JobItemDetailView>();
			
			// Index 1 is "Ungrouped": the selected rows are sent as they are.
			if (rgpGrouped.SelectedIndex == 1)
			{
				rfq.job_items = (this.grdJobItems.DataSource as List<JobItemDetailView>).Where(x => x.selected == true).ToList();
			} else
            {
				// Each selected group contributes all of its source rows. The group's
				// allow_substitutes and cost code are pushed down to them first, because those two
				// columns can be edited on the group row.
				foreach (var parentItem in this.grdJobItems.DataSource as List<JobItemDetailView>)
                {
					if (parentItem.selected == true)
					{
						foreach (var childItem in parentItem.individual_items)
						{
							childItem.allow_substitutes = parentItem.allow_substitutes;
							childItem.material_cost_code_name = parentItem.material_cost_code_name;
						}

						rfq.job_items.AddRange(parentItem.individual_items);

						// For if the user uncheck 1 parent item and check inidivudal ones from the parent item and it adjust the quantity on each accordingly and we need to verify if the other items got modified
						if (parentItem.initial_quantity > parentItem.quantity)
						{
							// A group quantity edited below its initial total is raised back to
							// initial_quantity.
							parentItem.quantity = parentItem.initial_quantity;
						}

						// Quantity added on a group row beyond its initial total becomes an extra
						// generated item. For example, initial_quantity 10 and quantity 14 add one
						// item of 4 that copies the group's descriptive fields.
						if (parentItem.quantity > parentItem.initial_quantity)
						{
							var newItem = new JobItemDetailView();
							newItem.quantity = parentItem.quantity - parentItem.initial_quantity;
							newItem.original_quantity = parentItem.quantity - parentItem.initial_quantity;
							newItem.initial_quantity = parentItem.quantity - parentItem.initial_quantity;
							newItem.ad_size = parentItem.ad_size;
							newItem.mfr_name = parentItem.mfr_name;
							newItem.description = parentItem.description;
							newItem.mfr_part_number = parentItem.mfr_part_number;
							newItem.org_system_id = parentItem.org_system_id;
							newItem.hph_code = parentItem.hph_code;
							newItem.org_item_id = parentItem.org_item_id;
							newItem.weight = parentItem.weight;
							newItem.material_cost_code_name = parentItem.material_cost_code_name;
							newItem.allow_substitutes = parentItem.allow_substitutes;
							// A fresh GUID with the "-GENERATED" suffix gives the extra item a key
							// that matches no model item.
							newItem.model_item_guid = Guid.NewGuid().ToString() + "-GENERATED";
							newItem.service_type = parentItem.service_type;
							newItem.system = parentItem.system;
							rfq.job_items.Add(newItem);
						}
					}
				}
            }

			if (isNew == true)
            {
				// The new RFQ is stored and then read back by job id to learn its id, the same
				// lookup Load uses to show the open transaction.
				DatabaseClient.InsertDraftRfq(this.garrarenGuid, rfq);
				var savedRfq = DatabaseClient.GetRfq(this.garrarenGuid);
				this.rfqId = savedRfq.id;
				this.MainViewModel.RfqId = savedRfq.id;
			}
			else
			{
				// Adds the items to the RFQ already open for this job.
				DatabaseClient.AppendDraftRfqItems(this.rfqId, rfq);
			}

			MainViewModel.SelectModule(ModuleType.DraftRFQ);
		}

		private void btnOpenRFQ_Click(object sender, EventArgs e)
		{
			var tmp = this.rfqId;
		}

		private void btnNewTransaction_Click(object sender, EventArgs e)
		{
			// A plain click also opens the drop-down menu, which offers RFQ and Purchase Order.
			btnNewTransaction.ShowDropDown();
		}

        private void btnAddItems_Click(object sender, EventArgs e)
        {
			// Reuses the RFQ handler. With rfqId already set, this appends the selected items to
			// the open RFQ without showing the form.
			btnRFQ_ItemClick(null, null);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
			// Previews the grid as currently shown, with its filter, grouping mode and columns.
			this.grdJobItems.ShowPrintPreview();
        }

        private void btnOpenTransaction_Click(object sender, EventArgs e)
        {
			this.MainViewModel.SelectModule(ModuleType.DraftRFQ);
		}

        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
			// Uses the focused row, which is the row whose History button was clicked. The row's
			// org_system_id must not be null, since ToString is called on it directly.
			var systemId = grvJobItems.GetRowCellValue(grvJobItems.FocusedRowHandle, "org_system_id").ToString();
			// Fetches the history through the BraneNo client's "ITEM_HISTORY" URL, filled with the
			// token, the current profile id and the system id, and shows the returned rows.
			var frmItemHistory = new Forms.ItemHistoryForm(api.Get<BraneNo.Models.ItemUpdateHistory>(String.Format(api.Url("ITEM_HISTORY"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.CurrentUserInformation.CurrentProfileId, systemId)).Rows);
			frmItemHistory.ShowDialog();
		}

        /// <summary>
        /// Resets the panel to the initial, unchecked filters and reloads all job items from the
        /// local database, without contacting GARRAREN. The index and rebind sequence matches
        /// LocalFacetedSearchChanged.
        /// </summary>
        private void btnClearFilters_Click(object sender, EventArgs e)
        {
			SplashScreenManager.ShowForm(AppProvider.MainForm, typeof(BusyScreen), true, true, false);
			ClearContentControl();
			var filters = DatabaseClient.GetInitialFilters();
			CreateFacetedSearchControls(filters, new List<ItemFilter>());

			var jobItems = DatabaseClient.GetJobItems();
			gridDataSource = jobItems;
			rgpGrouped.SelectedIndex = 0;
			rgpGrouped_SelectedIndexChanged(null, new EventArgs());
			SplashScreenManager.CloseForm(false);
		}
	}
}
