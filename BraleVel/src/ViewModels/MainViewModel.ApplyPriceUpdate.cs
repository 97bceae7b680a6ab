/*
 * Applies a downloaded price update to the product costs of the current Fabrication supplier
 * group, then reports on it. Prices are written to every price list in the group or only the
 * selected one, then saved. Next, an Excel change report is built from a template and its counts
 * and file are sent to the server API. The consumption guid and report id that come back are
 * stored, and an email links to the report. Finally, the profile's item prices are exported as a
 * zipped CSV and uploaded. The three phases sit in separate try blocks, so a failure while writing
 * prices skips both later phases, while a report or email failure still lets the profile upload
 * run.
 */
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.XtraBars;
using DevExpress.XtraExport;
using RestSharp;
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using BraleVel.Database;
using BraleVel.Models;
using BraleVel.API;
using BraleVel.Modules;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Autodesk.Fabrication.ApplicationServices;
using Autodesk.Fabrication.DB;

namespace BraleVel.ViewModels
{
    public partial class MainViewModel
    {
        /// <summary>
        /// Returns true on every path, because exceptions from any phase are caught and shown in a
        /// message box. priceUpdateId keys the local update tables and reports. updateId is sent
        /// only in the applied-update call to the server, and fileType and fileDate appear only in
        /// the notification email.
        /// </summary>
        public bool ApplyPriceUpdate(string priceUpdateId, string updateId, string fileType, DateTime fileDate)
        {
            try
            {
                // The busy screen stays open across all phases. Its description text is changed
                // before each long step, and the finally block closes it whatever happens.
                SplashScreenManager.ShowForm(Utils.AppProvider.MainForm, typeof(Modules.BusyScreen), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Getting list of product entries...");
                // Only the first supplier group whose name equals the user's setting is used. If
                // none matches, the null group makes the next access throw, and the outer catch
                // ends the run before any price is written.
                SupplierGroup supplierGroup = Autodesk.Fabrication.DB.Database.SupplierGroups.Where(x => x.Name == CurrentUserInformation.SupplierGroup).FirstOrDefault();
                // connect to database and do the work
                if (CurrentUserInformation.PriceList == "ALL")
                {
                    // foreach price list in the selected supplier group
                    // get dataset from database
                    // foreach item in the supplier group update the cost
                    for (int i = 0; i < supplierGroup.PriceLists.Count; i++)
                    {
                        // Price tables of other kinds hold no product entries and are skipped.
                        if (!(supplierGroup.PriceLists[i] is PriceList))
                            continue;
                        // Products of this list are matched against the update rows one by one,
                        // and products without a matching row are left unchanged.
                        var prodEntries = ((PriceList)supplierGroup.PriceLists[i]).Products;
                        // The update rows are fetched for this update id and this price list's
                        // name.
                        var dataSet = DatabaseClient.GetApplyUpdateDataSet(priceUpdateId, supplierGroup.PriceLists[i].Name);
                        SplashScreenManager.Default.SetWaitFormDescription("Updating prices...");
                        foreach (var item in prodEntries)
                        {
                            // Matching compares the OrgId column with the product's DatabaseId
                            // inside a quoted filter literal. When several rows match, only the
                            // first is used.
                            DataRow dr = dataSet.Select("OrgId = '" + item.DatabaseId + "'").FirstOrDefault();

                            if (dr != null)
                            {
                                // The column read is chosen at run time by the price_type_to_use
                                // setting, so that setting must name a column of the update
                                // dataset. Parsing uses the current culture; an empty or
                                // non-numeric cell keeps the current value.
                                if (double.TryParse(dr[CurrentUserInformation.Settings.price_type_to_use].ToString(), out double value))
                                    item.Value = value;
                                // DateTime.Parse throws on an empty or unreadable DateEffective.
                                // That ends the run in the outer catch, but lists saved by earlier
                                // loop passes keep their new costs.
                                item.Date = DateTime.Parse(dr["DateEffective"].ToString());
                                // The status switch runs after the price is set, so the zero-price
                                // settings override the parsed value. Codes other than A, D and P
                                // leave the status as it was.
                                switch (dr["Status"].ToString())
                                {
                                    case "A":
                                        item.Status = ProductEntryStatus.Active;
                                        break;
                                    case "D":
                                        // The setting must equal exactly "Yes". Any other text
                                        // keeps the parsed price for a discontinued item, and the
                                        // same holds for the price-on-application setting below.
                                        if (CurrentUserInformation.Settings.discontinued_set_to_0 == "Yes")
                                        {
                                            item.Value = 0;
                                        }
                                        item.Status = ProductEntryStatus.Discontinued;
                                        break;
                                    case "P":
                                        if (CurrentUserInformation.Settings.poa_set_to_0 == "Yes")
                                        {
                                            item.Value = 0;
                                        }
                                        item.Status = ProductEntryStatus.PriceOnApplication;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        // Saving happens once per price list inside the loop, so a later failure
                        // leaves earlier lists saved.
                        Autodesk.Fabrication.DB.Database.SaveProductCosts();
                    }
                }
                else
                {
                    // update the selected price list
                    // get dataset by supplier group and price list name
                    // get prodcutentry dataset for selected price list
                    // foreach item in the prodcutentry dataset lookup the orgid in the price list dataset
                    // if there is a match update the cost
                    PriceListBase priceListBase = supplierGroup.PriceLists.Where(x => x.Name == CurrentUserInformation.PriceList).FirstOrDefault();
                    // A selected name with no matching list, or a list that is not a PriceList,
                    // throws here, and the outer catch ends the run.
                    var prodEntries = ((PriceList)priceListBase).Products;
                    var dataSet = DatabaseClient.GetApplyUpdateDataSet(priceUpdateId, priceListBase.Name);
                    SplashScreenManager.Default.SetWaitFormDescription("Updating prices...");
                    foreach (var item in prodEntries)
                    {
                        // The per-item matching, parsing and status rules here are the same as in
                        // the ALL branch, so a change to one branch has to be mirrored in the
                        // other.
                        DataRow dr = dataSet.Select("OrgId = '" + item.DatabaseId + "'").FirstOrDefault();

                        if (dr != null)
                        {
                            if (double.TryParse(dr[CurrentUserInformation.Settings.price_type_to_use].ToString(), out double value))
                                item.Value = value;
                            item.Date = DateTime.Parse(dr["DateEffective"].ToString());
                            switch (dr["Status"].ToString())
                            {
                                case "A":
                                    item.Status = ProductEntryStatus.Active;
                                    break;
                                case "D":
                                    if (CurrentUserInformation.Settings.discontinued_set_to_0 == "Yes")
                                    {
                                        item.Value = 0;
                                    }
                                    item.Status = ProductEntryStatus.Discontinued;
                                    break;
                                case "P":
                                    if (CurrentUserInformation.Settings.poa_set_to_0 == "Yes")
                                    {
                                        item.Value = 0;
                                    }
                                    item.Status = ProductEntryStatus.PriceOnApplication;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // A single save for the selected list. It is not reached if any row fails to
                    // parse.
                    Autodesk.Fabrication.DB.Database.SaveProductCosts();
                }
                // Taken once so that the JSON dates, the stored consumption record and the email
                // all carry the same moment.
                DateTime currentDate = DateTime.Now;
                try
                {
                    SplashScreenManager.Default.SetWaitFormDescription("Generating update report...");
                    // export change report to .xlsx
                    DevExpress.Spreadsheet.Workbook workbook = new DevExpress.Spreadsheet.Workbook();
                    // The template must already exist in the GARRAREN folder under ApplicationData,
                    // with at least five worksheets in the order used below: price changes at 0,
                    // status changes at 1, manufacturers at 2, excluded at 3 and user-managed at
                    // 4.
                    workbook.LoadDocument(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\GARRAREN\PriceUpdateReport.xlsx");

                    // Status changes go to the second worksheet. The sheets can be filled in any
                    // order because each is addressed by index.
                    DataTable dataTable = DatabaseClient.GetStatusChangeReport(priceUpdateId);
                    var sheet = workbook.Worksheets[1];
                    // BeginUpdate batches the cell writes of all five sheets until EndUpdate
                    // below.
                    workbook.BeginUpdate();
                    // Row indexes are zero-based, so 3 is the fourth row. The rows above it hold
                    // the template headings.
                    int startRow = 3;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // Each output row first copies row index 4 of the sheet to take its
                        // formatting. Its cells are then overwritten with values from the report
                        // table, all written as text.
                        sheet.Rows[startRow].CopyFrom(sheet.Rows[4]);
                        sheet.Columns["A"][startRow].Value = dr["OrgId"].ToString();
                        sheet.Columns["B"][startRow].Value = dr["BratenexCode"].ToString();
                        sheet.Columns["C"][startRow].Value = dr["MfrOrderNumber"].ToString();
                        sheet.Columns["D"][startRow].Value = dr["MfrName"].ToString();
                        sheet.Columns["E"][startRow].Value = dr["Description"].ToString();
                        sheet.Columns["F"][startRow].Value = dr["OldStatus"].ToString();
                        sheet.Columns["G"][startRow].Value = dr["NewStatus"].ToString();
                        startRow++;
                    }

                    dataTable = DatabaseClient.GetPriceChangeReport(priceUpdateId);
                    sheet = workbook.Worksheets[0];
                    startRow = 3;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        sheet.Rows[startRow].CopyFrom(sheet.Rows[4]);
                        sheet.Columns["A"][startRow].Value = dr["OrgId"].ToString();
                        sheet.Columns["B"][startRow].Value = dr["BratenexCode"].ToString();
                        sheet.Columns["C"][startRow].Value = dr["MfrCatalogNumber"].ToString();
                        sheet.Columns["D"][startRow].Value = dr["MfrName"].ToString();
                        sheet.Columns["E"][startRow].Value = dr["Description"].ToString();
                        sheet.Columns["F"][startRow].Value = dr["OldPrice"].ToString();
                        sheet.Columns["G"][startRow].Value = dr["NewPrice"].ToString();
                        sheet.Columns["H"][startRow].Value = dr["PercentChange"].ToString();
                        sheet.Columns["I"][startRow].Value = dr["PriceSheetName"].ToString();
                        sheet.Columns["J"][startRow].Value = dr["DateEffective"].ToString();
                        sheet.Columns["K"][startRow].Value = dr["ADDate"].ToString();
                        startRow++;
                    }

                    dataTable = DatabaseClient.GetManufacturerReport(priceUpdateId);
                    sheet = workbook.Worksheets[2];
                    // The manufacturer sheet starts one row lower than the other sheets, at index
                    // 4.
                    startRow = 4;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        sheet.Rows[startRow].CopyFrom(sheet.Rows[4]);
                        sheet.Columns["A"][startRow].Value = dr["MfrName"].ToString();
                        sheet.Columns["B"][startRow].Value = dr["PriceSheetNumber"].ToString();
                        sheet.Columns["C"][startRow].Value = dr["PriceSheetName"].ToString();
                        sheet.Columns["D"][startRow].Value = dr["DateEffective"].ToString();
                        sheet.Columns["E"][startRow].Value = dr["Increases"].ToString();
                        sheet.Columns["F"][startRow].Value = dr["Decreases"].ToString();
                        sheet.Columns["G"][startRow].Value = dr["AverageChange"].ToString();
                        sheet.Columns["H"][startRow].Value = dr["Active"].ToString();
                        sheet.Columns["I"][startRow].Value = dr["PriceOnApplication"].ToString();
                        sheet.Columns["J"][startRow].Value = dr["Discontinued"].ToString();
                        startRow++;
                    }

                    dataTable = DatabaseClient.GetExcludedItemsReport(priceUpdateId);
                    sheet = workbook.Worksheets[3];
                    startRow = 3;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        sheet.Rows[startRow].CopyFrom(sheet.Rows[4]);
                        sheet.Columns["A"][startRow].Value = dr["OrgId"].ToString();
                        sheet.Columns["B"][startRow].Value = dr["HphCode"].ToString();
                        sheet.Columns["C"][startRow].Value = dr["MfrCatalogNumber"].ToString();
                        sheet.Columns["D"][startRow].Value = dr["MfrName"].ToString();
                        sheet.Columns["E"][startRow].Value = dr["Description"].ToString();
                        startRow++;
                    }

                    dataTable = DatabaseClient.GetManagedByUserReport(priceUpdateId);
                    sheet = workbook.Worksheets[4];
                    startRow = 3;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // Only rows whose UpdateStatusCode reads 6 are written to this sheet.
                        // Other rows are skipped without advancing startRow.
                        if (dr["UpdateStatusCode"].ToString() == "6")
                        {
                            sheet.Rows[startRow].CopyFrom(sheet.Rows[4]);
                            sheet.Columns["A"][startRow].Value = dr["OrgId"].ToString();
                            sheet.Columns["B"][startRow].Value = dr["BratenexCode"].ToString();
                            sheet.Columns["C"][startRow].Value = dr["MfrCatalogNumber"].ToString();
                            sheet.Columns["D"][startRow].Value = dr["MfrName"].ToString();
                            sheet.Columns["E"][startRow].Value = dr["Description"].ToString();
                            sheet.Columns["F"][startRow].Value = dr["OldPrice"].ToString();
                            sheet.Columns["G"][startRow].Value = dr["NewPrice"].ToString();
                            sheet.Columns["H"][startRow].Value = dr["PercentChange"].ToString();
                            sheet.Columns["I"][startRow].Value = dr["PriceSheetName"].ToString();
                            sheet.Columns["J"][startRow].Value = dr["DateEffective"].ToString();
                            sheet.Columns["K"][startRow].Value = dr["ADDate"].ToString();
                            startRow++;
                        }
                    }

                    workbook.EndUpdate();
                    // A new GUID file name keeps each report separate, and the loaded template
                    // file is not written to.
                    string exportFilePath = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\GARRAREN\" + Guid.NewGuid().ToString() + ".xlsx";
                    workbook.SaveDocument(exportFilePath);
                    // Clearing these references only drops them before the upload steps.
                    sheet = null;
                    workbook = null;
                    dataTable = null;

                    // upload report to garraren server to get connsumption guid
                    int totalItems = CurrentUserInformation.TotalItemsInPriceUpdateFile;
                    // Single quotes are doubled so the id stays inside the quoted SQL literal of
                    // the two count queries below. A null id stays null.
                    string safePriceUpdateId = priceUpdateId?.Replace("'", "''");
                    // Applied counts rows of this update that have status code 0, 4, 6, 7, 8 or 10
                    // and are flagged IsHphItem. Excluded counts codes 1, 2 or 3 with no flag
                    // filter. Rows with other codes fall in neither count, so applied plus
                    // excluded can be less than the total taken from the loaded file.
                    int appliedItems = DatabaseClient.GetScalarInt($"SELECT COUNT(*) AS Applied FROM T_PRICE_UPDATES_ITEMS WHERE PriceUpdateId = '{safePriceUpdateId}' AND UpdateStatusCode IN (0,4,6,7,8,10) AND IsHphItem = 1");
                    int excludedItems = DatabaseClient.GetScalarInt($"SELECT COUNT(*) AS Excluded FROM T_PRICE_UPDATES_ITEMS WHERE PriceUpdateId = '{safePriceUpdateId}' AND UpdateStatusCode IN (1,2,3)");
                    // The dates are built as yyyy-MM-dd with zero padding, for example 2024-03-07.
                    // The applied and download dates are always the same day. The supplier group
                    // and price list are written as JSON strings, so quotes in their names are
                    // escaped.
                    string jsonParams = $@"{{""applied_date"":""{currentDate.Year}-{currentDate.Month.ToString().PadLeft(2, '0')}-{currentDate.Day.ToString().PadLeft(2, '0')}""," +
                                        $@"""download_date"":""{currentDate.Year}-{currentDate.Month.ToString().PadLeft(2, '0')}-{currentDate.Day.ToString().PadLeft(2, '0')}""," +
                                        $@"""attributes"":[{{""name"":""profile_guid"", ""value"":""{CurrentUserInformation.CurrentProfileId}""}}," +
                                        $@"{{""name"":""total"", ""value"":{totalItems}}}," +
                                        $@"{{""name"":""applied"", ""value"":{appliedItems}}}," +
                                        $@"{{""name"":""excluded"", ""value"":{excludedItems}}}," +
                                        $@"{{""name"":""supplier_group"", ""value"":{JsonConvert.ToString(CurrentUserInformation.SupplierGroup)}}}," +
                                        $@"{{""name"":""price_list"", ""value"":{JsonConvert.ToString(CurrentUserInformation.PriceList)}}}]}}";
                    // The whole JSON document travels as the single values parameter.
                    var parameters = new Dictionary<string, string>() { { "values", jsonParams } };

                    // send report to api
                    SplashScreenManager.Default.SetWaitFormDescription("Uploading reports to GARRAREN CDN...");
                    // The config value is a format string filled with the token, the application
                    // guid and the update id. The first row of the response supplies the
                    // consumption guid that the report upload URL needs, so this call must come
                    // first. An empty rows array throws, which skips the email but not the profile
                    // upload.
                    var response = ApiClient.Get(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostUpdateApplied"), LocalSettings.ApiToken, LocalSettings.ApplicationGuid, updateId), parameters);
                    // Uploads the saved workbook. The first result row gives the report id and
                    // domain used by the next two calls.
                    var result = ApiClient.UploadUpdateReport(ApiClient.RootApiPath + $"{string.Format(DatabaseClient.GetConfigValue("PostPriceUpdateReport"), LocalSettings.ApiToken, response.rows[0].garraren_consumption_guid)}",
                        exportFilePath,
                        LocalSettings.Username,
                        LocalSettings.Password,
                        null);

                    // Asks for the download URL of the uploaded report by its id. The URL is used
                    // only as the link in the email.
                    var downloadUrl = ApiClient.Get(ApiClient.RootApiPath + $"{string.Format(DatabaseClient.GetConfigValue("GetReportUrl"), LocalSettings.ApiToken, result.rows[0].id)}",
                        null);

                    // Records the consumption guid, report id and domain against the local price
                    // update, with the shared timestamp.
                    DatabaseClient.InsertPriceUpdateConsumptionGuid(priceUpdateId, currentDate, response.rows[0].garraren_consumption_guid, result.rows[0].id, result.rows[0].domain);

                    // The local report file is deleted only after every server call above has
                    // returned, so an exception before this line leaves it in the folder.
                    File.Delete(exportFilePath);

                    // send email
                    SplashScreenManager.Default.SetWaitFormDescription("Notifying by email...");
                    Email email = new Email();
                    // Email is sent only when the first notify entry has a non-empty address that
                    // passes IsValidEmail. If it does not, no one is notified, even when later
                    // entries are valid.
                    if (CurrentUserInformation.Settings.notify_list != null &&
                        CurrentUserInformation.Settings.notify_list.Count > 0 &&
                        !String.IsNullOrEmpty(CurrentUserInformation.Settings.notify_list[0].Email) &&
                        IsValidEmail(CurrentUserInformation.Settings.notify_list[0].Email))
                    {
                        // The first entry is the recipient, and it is also repeated in the cc list
                        // built below, which takes every valid entry.
                        email.to = CurrentUserInformation.Settings.notify_list[0].Email;
                        string cc = String.Empty;
                        foreach (NameEmailPair pair in CurrentUserInformation.Settings.notify_list)
                        {
                            if (!String.IsNullOrEmpty(pair.Email) && IsValidEmail(pair.Email))
                            {
                                // Example: with three entries where the second is empty, cc
                                // becomes the first and third addresses joined by one comma, once
                                // the trailing comma is cut off below.
                                cc += pair.Email + ",";
                            }
                        }
                        if (!String.IsNullOrEmpty(cc))
                        {
                            cc = cc.Remove(cc.Length - 1, 1);
                        }
                        email.cc = cc;
                        email.subject = "Price Update Applied";
                        string bodyMessage = @"<html><body><p>{0} applied a price update to the {1} database on {2}. Please see below for additional details:</p>" +
                                                "<p>GARRAREN File Type: {3}</p>" +
                                                "<p>GARRAREN File Date: {4}</p>" +
                                                "<p>Profile Name: {5}</p>" +
                                                "<p>Total Records: {6}</p>" +
                                                "<p>Applied Records: {7}</p>" +
                                                "<p>Excluded Records: {8}</p>" +
                                                "<p>Supplier Group: {9}</p>" +
                                                "<p>Price List: {10}</p>" +
                                                "<p>To view a detail report of the update, please click <a href=\"{11}\">download</a> report.</p></body></html>";
                        // Placeholders 0 to 11 map in order to the arguments below. The dates use
                        // the short date format of the current culture, and the last argument is
                        // the report link returned by the server.
                        email.email_body = String.Format(bodyMessage,
                        LocalSettings.LoggedInUser,
                        LocalSettings.ApplicationName,
                        currentDate.ToShortDateString(),
                        fileType,
                        fileDate.ToShortDateString(),
                        Application.CurrentProfile,
                        totalItems,
                        appliedItems,
                        excludedItems,
                        CurrentUserInformation.SupplierGroup,
                        CurrentUserInformation.PriceList,
                        downloadUrl.rows[0].url);
                        // An exception from sending is shown by the catch below, after which the
                        // profile upload still runs.
                        var postResult = ApiClient.SendEmail(
                            ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("SendEmail"), LocalSettings.ApiToken),
                            email,
                            LocalSettings.Username,
                            LocalSettings.Password,
                            null);
                    }
                }
                catch (Exception ex)
                {
                    // Any report, upload or email failure is shown here, and the method goes on to
                    // the profile price upload.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                try
                {
                    SplashScreenManager.Default.SetWaitFormDescription("Uploading profile prices...");
                    // upload catalog to garraren
                    // create csv file in application data folder
                    string filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\GARRAREN\" + Guid.NewGuid().ToString() + ".csv";
                    // get all hph items from price sync, select the data and set it to model
                    List<PriceProfileExport> hphItems = DatabaseClient.GetProfilePriceFileDataSet(priceUpdateId);

                    // The CSV is written with a header line and ASCII encoding, so non-ASCII
                    // characters are replaced.
                    LINQtoCSV.CsvFileDescription outputFileDescription = new LINQtoCSV.CsvFileDescription
                    {
                        SeparatorChar = ',',
                        FirstLineHasColumnNames = true,
                        UseFieldIndexForReadingData = true,
                        TextEncoding = System.Text.Encoding.ASCII
                    };
                    LINQtoCSV.CsvContext cc = new LINQtoCSV.CsvContext();
                    // The CSV goes under a GUID name into the same folder as the report.
                    cc.Write(hphItems, filePath, outputFileDescription);
                    // Zip the csv file
                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        // The empty directory path puts the CSV at the root of the archive. The
                        // zip is saved beside it with .zip appended to the full name.
                        zip.AddFile(filePath, "");
                        zip.Save(filePath + ".zip");
                    }
                    // The zipped file is sent together with the current profile id. Neither the
                    // CSV nor the zip is deleted afterwards in this method.
                    var apiResult = ApiClient.UploadFileWithFormContent(
                        ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostProfileItemsFileAsync"), LocalSettings.ApiToken),
                        filePath + ".zip",
                        LocalSettings.Username,
                        LocalSettings.Password,
                        CurrentUserInformation.CurrentProfileId,
                        null);
                    // The busy screen is closed before the success box so it does not sit over it,
                    // and the finally block closes it again. The success message and the switch to
                    // the dashboard happen only when this phase finishes.
                    SplashScreenManager.CloseForm(false);
                    System.Windows.Forms.MessageBox.Show("Price Update completed successfully", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    SelectModule(ModuleType.AddinDashboard);
                }
                catch (Exception ex)
                {
                    // A failure here skips the success message and the dashboard switch, but saved
                    // price changes and any report already uploaded stay.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            catch (Exception e)
            {
                // Reached from the price-writing phase or from code outside the two inner try
                // blocks, in which case the later phases are skipped.
                System.Windows.Forms.MessageBox.Show(e.Message);                
            }
            finally
            {
                // Closes the busy screen on every path, including after the success branch has
                // already closed it.
                SplashScreenManager.CloseForm(false);
            }
            return true;
        }
    }
}
