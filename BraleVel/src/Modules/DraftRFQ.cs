/*
 * Edits one draft RFQ in two tabs, a header with vendors and an items grid. The constructor loads
 * delivery addresses and vendors from the web API and the RFQ record from the local database into
 * bsRfq. Load reads the draft items into gridDataSource and shows them through
 * rgpGrouped_SelectedIndexChanged, which binds either the flat list or summed group rows whose
 * members sit in individual_items. Saving writes edits back, then always reloads the items and
 * rebuilds the current view. Sending runs the save first, checks the data, posts it as JSON and
 * marks the RFQ sent; the tab header buttons route to these handlers by their Tag.
 */
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Models;
using BraleVel.Utils;
using BraleVel.ViewModels;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraleVel.Modules;
public partial class DraftRFQ : BaseModule
{
    /// <summary>
    /// Resolved from the base module on every access rather than held in a field.
    /// </summary>
    public DraftRFQViewModel ViewModel { get => GetViewModel<DraftRFQViewModel>(); }

    /// <summary>
    /// Keeps InitBindings to a single run per instance, however often InitViewModel is called.
    /// </summary>
    bool IsBindingInitialized;

    /// <summary>
    /// Read once in the constructor from the main form's view model; every database read and write
    /// in this control is keyed by it.
    /// </summary>
    int rfqId;

    /// <summary>
    /// The RFQ record bound through bsRfq; its vendors list is changed in place by the add and
    /// remove vendor handlers and written back by UpdateDraftRfq during a save.
    /// </summary>
    DbRfq dbRfq;

    /// <summary>
    /// Init runs on every call, but bindings are set up only once. A job that was never
    /// synchronized only produces a notice; the module still opens.
    /// </summary>
    public override void InitViewModel()
    {
        ViewModel.Init();
        if (!IsBindingInitialized)
            InitBindings();
        if (!ViewModel.JobExists)
        {
            System.Windows.Forms.MessageBox.Show("Job was never synchronized with GARRAREN", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }

    void InitBindings()
    {
        mvvmContext.ViewModelType = typeof(DraftRFQViewModel);
        lblTitle.Text = "Draft RFQ";

        IsBindingInitialized = true;
    }

    /// <summary>
    /// Flat list of draft item rows from the database. It is the grid source in Ungrouped mode, and
    /// it is the input from which the Grouped rows are built.
    /// </summary>
    List<JobItemDetailView> gridDataSource = new();
    // Set by btnSave_Click when its save fails, so a send stops before sending unsaved edits.
    bool saveFailed;
    /// <summary>
    /// The API and database calls run synchronously while the control is constructed, so a slow or
    /// failing service delays or aborts creation. Addresses come back as a dynamic result, so its
    /// rows member is only resolved at run time. The vendor query asks for up to 1000 rows.
    /// </summary>
    public DraftRFQ() : base(typeof(DraftRFQViewModel))
    {
        InitializeComponent();
        rfqId = AppProvider.MainForm.ViewModel.RfqId;

        var apiToken = AppProvider.MainForm.ViewModel.LocalSettings.ApiToken;
        dynamic resultAddresses = ApiClient.Get(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("AddressesApiPath"), apiToken), null);

        txtDeliverTo.Properties.DataSource = resultAddresses.rows;

        var queryParams = new Dictionary<string, string>();
        queryParams.Add("limit", "1000");
        var resultVendors = ApiClient.GetWithModel<Vendor>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("VendorsApiPath"), apiToken), queryParams);


        lkpVendors.Properties.DataSource = resultVendors.rows;

        dbRfq = DatabaseClient.GetRfq(rfqId);
        // An id of 0 is treated as no stored RFQ, so the title labels keep their defaults; the
        // record is bound either way.
        if(dbRfq.id != 0)
        {
            lblProjectNo.Text = "RFQ Number: " + dbRfq.number;
            lblProjectName.Text = "RFQ Name: " + dbRfq.name;
        }
        bsRfq.DataSource = dbRfq;
        // false refreshes the bound values only, because the DbRfq schema of bsRfq does not
        // change.
        bsRfq.ResetBindings(false);

    }
    /// <summary>
    /// Index 0 is "Grouped". A group row deletes every member row in the database before it leaves
    /// gridDataSource and the grid. In Ungrouped mode only the focused row is deleted, by its
    /// row_id cell parsed as an int.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (rgpGrouped.SelectedIndex == 0)
        {
            if (System.Windows.Forms.MessageBox.Show("All grouped items will be removed!\nThis is action is not reversible.", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                var detailRow = (JobItemDetailView)grvJobItems.GetRow(grvJobItems.FocusedRowHandle);
                if (detailRow == null)
                    return;
                foreach (var member in detailRow.individual_items)
                {
                    DatabaseClient.DeleteDraftRfqItem(member.row_id);
                }
                gridDataSource.RemoveAll(x => detailRow.individual_items.Contains(x));
                grvJobItems.DeleteRow(grvJobItems.FocusedRowHandle);
            }
        }
        else
        {
            if(System.Windows.Forms.MessageBox.Show("The item will be removed!\nThis is action is not reversible.", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                DatabaseClient.DeleteDraftRfqItem(int.Parse(grvJobItems.GetRowCellValue(grvJobItems.FocusedRowHandle, "row_id").ToString()));
                grvJobItems.DeleteRow(grvJobItems.FocusedRowHandle);
            }
        }
    }


    /// <summary>
    /// Index 1 is "Ungrouped": the flat list is bound to the grid, so its edits are already in
    /// gridDataSource and are written as they are. In Grouped mode the editable values of each
    /// group are pushed down to the members instead.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {

        saveFailed = false;
        try
        {
            if (rgpGrouped.SelectedIndex == 1)
            {
                DatabaseClient.UpdateDraftRfqItems(gridDataSource);
                DatabaseClient.UpdateDraftRfq(dbRfq);
                System.Windows.Forms.MessageBox.Show("Changes have been saved.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                var groupRows = grdJobItems.DataSource as List<JobItemDetailView>;
                var addedItems = new List<JobItemDetailView>();
                foreach (var item in groupRows)
                {
                    foreach (var member in item.individual_items)
                    {
                        // Allow-substitutes and cost code are editable on a group row, so each
                        // member takes them over before the members are written.
                        member.allow_substitutes = item.allow_substitutes;
                        member.material_cost_code_name = item.material_cost_code_name;
                    }
                    DatabaseClient.UpdateDraftRfqItems(item.individual_items);
                    // A group quantity cannot drop through this path: a lowered value is reset to
                    // initial_quantity and nothing is saved for the decrease. For example, initial
                    // 10 edited to 7 goes back to 10.
                    if (item.initial_quantity > item.quantity)
                    {
                        item.quantity = item.initial_quantity;
                    }
                    // A raise becomes a separate new item carrying only the difference. Initial 10
                    // edited to 14 gives a new item with quantity, original_quantity and
                    // initial_quantity all 4. The members are left at their old quantities.
                    if (item.quantity > item.initial_quantity)
                    {
                        var newJobItem = new JobItemDetailView();
                        newJobItem.quantity = (item.quantity - item.initial_quantity);
                        newJobItem.original_quantity = (item.quantity - item.initial_quantity);
                        newJobItem.initial_quantity = item.quantity - item.initial_quantity;
                        newJobItem.ad_size = item.ad_size;
                        newJobItem.mfr_name = item.mfr_name;
                        newJobItem.description = item.description;
                        newJobItem.mfr_part_number = item.mfr_part_number;
                        newJobItem.org_system_id = item.org_system_id;
                        newJobItem.hph_code = item.hph_code;
                        newJobItem.org_item_id = item.org_item_id;
                        newJobItem.weight = item.weight;
                        newJobItem.material_cost_code_name = item.material_cost_code_name;
                        newJobItem.allow_substitutes = item.allow_substitutes;
                        // This marker is what the grid's format rule on model_item_guid matches to
                        // shade the row grey.
                        newJobItem.model_item_guid = "GENERATED";
                        newJobItem.service_type = item.service_type;
                        newJobItem.system = item.system;
                        addedItems.Add(newJobItem);
                    }
                }
                var rfq = new RFQ();
                rfq.job_items = addedItems;
                // Appended even when no group grew, in which case job_items is an empty list.
                DatabaseClient.AppendDraftRfqItems(rfqId, rfq);
                DatabaseClient.UpdateDraftRfq(dbRfq);
                System.Windows.Forms.MessageBox.Show("Changes have been saved.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        catch (Exception ex)
        {
            // Any failure in either branch shows its message and sets saveFailed, which the send
            // handler checks.
            System.Windows.Forms.MessageBox.Show(ex.Message);
            saveFailed = true;
        }
        finally
        {
            // Runs after both success and failure: the items are re-read from the database and the
            // view rebuilt, so edits that were not saved are dropped from the grid.
            gridDataSource = DatabaseClient.GetDraftRfqItems(rfqId);
            rgpGrouped_SelectedIndexChanged(null, new EventArgs());
        }
    }



    /// <summary>
    /// Clears any grid filter, loads the items, and derives weight_uom from uom. "Feet" maps to
    /// "Per Foot" and any other value to "lb".
    /// </summary>
    private void DraftRFQ_Load(object sender, EventArgs e)
    {
        grvJobItems.ActiveFilter.Clear();
        gridDataSource = DatabaseClient.GetDraftRfqItems(rfqId);
        foreach (var item in gridDataSource)
        {
            item.weight_uom = item.uom == "Feet" ? "Per Foot" : "lb";
        }
        rgpGrouped_SelectedIndexChanged(null, new EventArgs());
        // Binds the vendor grid straight to dbRfq.vendors, replacing the designer's
        // vendorsBindingSource, so grid edits land in the list that gets saved.
        grdVendors.DataSource = dbRfq.vendors;
    }

    private void DraftRFQ_Leave(object sender, EventArgs e)
    {
       
    }

    private void rgpFilters_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Dispatches on the item's caption text, so each case string must match a designer
        // RadioGroup item exactly. A caption with no case leaves the current filter unchanged.
        var description = rgpFilters.Properties.Items[rgpFilters.SelectedIndex].Description;

        switch (description)
        {
            case "Pipe":
                // GroupOperator defaults to And: Pipe is Pipework with is_straight true, and
                // Fittings below is the same service type with is_straight false.
                grvJobItems.ActiveFilterCriteria = new GroupOperator(new BinaryOperator("service_type", "Pipework"), new BinaryOperator("is_straight", true));
                break;
            case "Fittings":
                grvJobItems.ActiveFilterCriteria = new GroupOperator(new BinaryOperator("service_type", "Pipework"), new BinaryOperator("is_straight", false));
                break;
            case "Valves":
                grvJobItems.ActiveFilterCriteria = new BinaryOperator("service_type", "Valve");
                break;
            case "Hangers":
                grvJobItems.ActiveFilterCriteria = new BinaryOperator("service_type", "Hanger");
                break;
            case "Pipe Accesories":
                grvJobItems.ActiveFilterCriteria = new GroupOperator(GroupOperatorType.Or, new BinaryOperator("service_type", "Pipe Accessory"), new BinaryOperator("service_type", "Bolts"), new BinaryOperator("service_type", "Gaskets"));
                break;
            case "All":
                grvJobItems.ActiveFilter.Clear();
                break;
            case "Ancillaries":
                grvJobItems.ActiveFilterCriteria = new BinaryOperator("service_type", "Ancillary");
                break;

        }
    }

    private void rgpGrouped_SelectedIndexChanged(object sender, EventArgs e)
    {
        // With nothing selected, index 0 is set. That raises this event again and the re-entry
        // does the work, so this pass returns.
        if(rgpGrouped.SelectedIndex < 0)
        {
            rgpGrouped.SelectedIndex = 0;
            return;
        }
        var description = rgpGrouped.Properties.Items[rgpGrouped.SelectedIndex].Description;

        switch(description)
        {
            case "Grouped":
                // Size is not part of the group key and can differ inside a group, so its column
                // is hidden while grouped.
                colsize.Visible = false;
                // Rows that match on all fourteen key fields fall into one group; fields outside
                // the key, such as model_item_guid, come from the first member. Quantities are
                // summed: members of 3 and 5 give a group quantity of 8.
                var groupedItems = gridDataSource.GroupBy(x => new
                {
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
                    x.service_type,
                    x.is_straight,
                    x.allow_substitutes,
                    x.uom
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
                    model_item_guid = g.First().model_item_guid,
                    quantity = g.Sum(s => s.quantity),
                    uom = g.First().uom,
                    original_quantity = g.Sum(s => s.original_quantity),
                    initial_quantity = g.Sum(s => s.initial_quantity),
                    service_type = g.First().service_type,
                    is_straight = g.First().is_straight,
                    individual_items = g.ToList()
                }).ToList();
                // The group rows are new objects, so edits to them reach the database only through
                // the grouped branch of btnSave_Click.
                grdJobItems.DataSource = groupedItems;
                grdJobItems.RefreshDataSource();
                break;
            case "Ungrouped":
                colsize.Visible = true;
                grdJobItems.DataSource = gridDataSource;
                grdJobItems.RefreshDataSource();
                break;
        }
    }

    private void btnSendToGARRAREN_Click(object sender, EventArgs e)
    {

        // bsRfq.Current is the same dbRfq record bound in the constructor, so the checks see the
        // header fields as edited.
        var rfq = bsRfq.Current as DbRfq;

        if (string.IsNullOrEmpty(rfq.name) || string.IsNullOrEmpty(rfq.number) || grvVendors.DataRowCount == 0 || string.IsNullOrEmpty(rfq.deliver_to))
        {
            System.Windows.Forms.MessageBox.Show("Name, Number, Deliver To and at least one Vendor are required", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return;
        }


        try
        {
            if (System.Windows.Forms.MessageBox.Show("This action will save the RFQ first and then send the RFQ to GARRAREN.\nAre you sure you want to perform the action?", "Question", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Saving first ensures GetDraftRFQForGARRAREN reads the latest edits from the local
                // database.
                btnSave_Click(sender, new EventArgs());
                // Stops here if the save failed, so the RFQ is not sent from a database state that
                // differs from the screen.
                if (saveFailed)
                    return;

                var draftRFQ = DatabaseClient.GetDraftRFQForGARRAREN(rfqId);
                // Vendor names are set to empty strings, not null, so NullValueHandling.Ignore
                // still serializes them; only the guid identifies a vendor.
                foreach (var v in draftRFQ.vendors)
                {
                    v.name = string.Empty;
                }
                var apiToken = AppProvider.MainForm.ViewModel.LocalSettings.ApiToken;
                if (draftRFQ.items.Count > 0)
                {

                    foreach (var item in draftRFQ.items)
                    {
                        // A single zero-quantity item stops the whole send before anything is
                        // posted.
                        if (item.quantity == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("There are items with Quantity = 0. Please correct them before sending to GARRAREN", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                    }
                    var queryParams = new Dictionary<string, string>();
                    queryParams.Add("body", "json");
                    if (draftRFQ.auto_submit)
                    {
                        // Added only when the RFQ has auto_submit set; otherwise the parameter is
                        // omitted entirely.
                        queryParams.Add("auto_submit", "1");
                    }
                    var body = JsonConvert.SerializeObject(draftRFQ, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
                    // Post gives null when the service refuses the RFQ; that, like an exception,
                    // leaves the RFQ unmarked and shows a message.
                    if (ApiClient.Post(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostRfq"), apiToken), body, queryParams) == null)
                    {
                        System.Windows.Forms.MessageBox.Show("The RFQ was not accepted by GARRAREN");
                        return;
                    }
                    // Marked sent only after the post returns a result, then the app switches to
                    // the project dashboard.
                    DatabaseClient.MarkRFQSent(rfqId);
                    System.Windows.Forms.MessageBox.Show("RFQ submitted to GARRAREN");
                    AppProvider.MainForm.ViewModel.SelectModule(ModuleType.ProjectDashboard);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("There are no items in the RFQ. Please correct them before sending to GARRAREN", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);

        }

    }

    private void btnGetItems_Click(object sender, EventArgs e)
    {
        // Opens the job details module, from which more items can be added to this draft.
        AppProvider.MainForm.ViewModel.SelectModule(ModuleType.JobDetails);
    }

    private void btnAddVendor_Click(object sender, EventArgs e)
    {
        if (lkpVendors.EditValue == null)
            return;
        // Vendors already on the RFQ are found by garraren_commerce_guid. A new Vendor copying
        // only the guid and name is added, so the lookup's own row object is not placed in the RFQ
        // list.
        Vendor vendor = (Vendor)lkpVendors.GetSelectedDataRow();
        // Vendors are treated as duplicates when garraren_commerce_guid matches, so adding the same
        // vendor twice does nothing.
        var existingVendor = dbRfq.vendors.Where(x => x.garraren_commerce_guid == vendor.garraren_commerce_guid).FirstOrDefault();
        if (existingVendor == null)
        {
            dbRfq.vendors.Add(new Vendor() { garraren_commerce_guid = vendor.garraren_commerce_guid, name = vendor.name });
            grvVendors.RefreshData();
        }
    }

    private void btnRemoveVendor_Click(object sender, EventArgs e)
    {
        // The row goes from dbRfq.vendors, the grid's source, and the change reaches the database
        // only at the next save.
        grvVendors.DeleteRow(grvVendors.FocusedRowHandle);
        grvVendors.RefreshData();
    }

    private void xtraTabControl1_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
    {
        // Cases must match the Tag values of the designer's custom header buttons, and an unknown
        // tag does nothing. The handlers get null sender and args, which they do not read.
        switch (e.Button.Tag.ToString())
        {
            case "Save":
                btnSave_Click(null, null);
                break;
            case "Add":
                btnGetItems_Click(null, null);
                break;
            case "Print":
                grdJobItems.ShowPrintPreview();
                break;
            case "Send":
                btnSendToGARRAREN_Click(null, null);
                break;
        }
    }
}
