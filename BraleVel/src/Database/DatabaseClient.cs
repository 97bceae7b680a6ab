using Autodesk.Fabrication.DB;
using BraleVel.Models;
using BraleVel.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Xml.Linq;

namespace BraleVel.Database
{
    public class DatabaseClient
    {
        #region Connection string
        /// <summary>
        /// Points at a single SQLite file in the roaming application-data folder, in the URI=file:
        /// form that System.Data.SQLite accepts. Every method builds a fresh SQLiteConnection from
        /// this string, so changing it moves the configuration, price update, RFQ, job and login
        /// data together. No method in this class creates a table, so the tables they use must
        /// already exist in that file.
        /// </summary>
        static string cns = "URI=file:" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRAREN\\cinxad.db";
        #endregion

        #region String Constants

        #region Dictionaries
        /// <summary>
        /// Holds named SQL texts that LoadQueriesDictionary fills. GetJobItems,
        /// GetDeletedJobItemsDataSet and PrepareItemsList read them by key. It starts empty, so
        /// LoadQueriesDictionary has to run first. Both GetJobItems overloads and
        /// GetDeletedJobItemsDataSet use the indexer, which throws KeyNotFoundException for a
        /// missing key. PrepareItemsList uses FirstOrDefault instead, which yields a null text.
        /// </summary>
        public static Dictionary<string, string> queriesDictionary = new Dictionary<string, string>();

        #region Managed By User Reports
        static string priceUpdateManagedByUserReport = @"SELECT PriceUpdateId,  
                                                 Id, 
                                                 OrgId, 
                                                 BratenexCode,
                                                 MfrCatalogNumber,  
                                                 MfrName,
                                                 Description,
                                                 ADValue AS OldPrice,
                                                 {0} AS NewPrice,
                                                 ({0} - ADValue) / ADValue * 100 AS PercentChange,
                                                 PriceSheetName,
                                                 DateEffective,
                                                 ADDate,
                                                 UpdateStatusCode,
                                                 PriceListName
                                          FROM 
                                             T_PRICE_UPDATES_ITEMS
                                          WHERE (UpdateStatusCode = 5 OR UpdateStatusCode = 6)
                                          AND PriceUpdateId = @PriceUpdateId ORDER BY BratenexCode";
        #endregion

        #region Price Change Report
        /// <summary>
        /// Price change report text. It keeps rows where the chosen price column differs from the
        /// estimating value ADValue and the code is 0, 4, 7 or 10, so rows coded 5, 9 or an
        /// exclusion code drop out. PercentChange is (new - old) / old * 100: with ADValue 10.0 and
        /// a new price of 12.5 it is 2.5 / 10.0 * 100 = 25. An ADValue of zero gives NULL, because
        /// SQLite returns NULL for division by zero.
        /// </summary>
        static string priceUpdatePriceChange = @"SELECT PriceUpdateId,  
                                                 Id, 
                                                 OrgId, 
                                                 BratenexCode,
                                                 MfrCatalogNumber,  
                                                 MfrName,
                                                 Description,
                                                 ADValue AS OldPrice,
                                                 {0} AS NewPrice,
                                                 ({0} - ADValue) / ADValue * 100 AS PercentChange,
                                                 PriceSheetName,
                                                 DateEffective,
                                                 ADDate,
                                                 PriceListName
                                          FROM 
                                             T_PRICE_UPDATES_ITEMS
                                          WHERE {0} != ADValue
                                          AND UpdateStatusCode IN (0, 4, 7, 10)
                                          AND PriceUpdateId = @PriceUpdateId ORDER BY BratenexCode";
        #endregion

        #region Manufacturer Price Change Report

        /// <summary>
        /// Summary per manufacturer and price sheet. The inner select turns each item into flags.
        /// Increase and Decrease compare ADValue with the chosen price column, and PercentIncrease
        /// holds the rise for increases only. Active, PriceOnApplication and Discontinued flag rows
        /// whose new Status differs from ADStatus and is 'A', 'P' or 'D'. The outer select sums the
        /// flags per sheet. AverageChange divides the summed rises by the count of changed items,
        /// so decreases add to the divisor but not to the sum: rises of 10 and 20 plus one drop
        /// give 30 / 3 = 10. A sheet with no price change divides by zero and gets NULL.
        /// </summary>
        static string priceUpdateManufacturerReport = @"SELECT X.MfrName, 
                                                           X.UPriceSheetPdf, 
                                                           X.UPriceSheetXls, 
                                                           X.PriceSheetNumber,
                                                           X.PriceSheetName, 
                                                           X.DateEffective, 
                                                           X.RPriceSheetRef, 
                                                           SUM(X.Increase) AS Increases,
                                                           SUM(X.Decrease) AS Decreases,
                                                           SUM(X.PercentIncrease) / (SUM(X.Increase) + SUM(X.Decrease)) AS AverageChange,
                                                           SUM(X.Active) AS Active,
                                                           SUM(X.PriceOnApplication) AS PriceOnApplication,
                                                           SUM(X.Discontinued) AS Discontinued       
                                                    FROM
                                                    (SELECT MfrName, 
                                                           UPriceSheetPdf, 
                                                           UPriceSheetXls, 
                                                           PriceSheetNumber, 
                                                           PriceSheetName, 
                                                           DateEffective,
                                                           RPriceSheetRef, 
                                                           CASE WHEN ADValue < {0} THEN 1 ELSE 0 END AS Increase,
                                                           CASE WHEN ADValue < {0} THEN ({0} - ADValue) / ADValue * 100 ELSE 0 END AS PercentIncrease,
                                                           CASE WHEN ADValue > {0} THEN 1 ELSE 0 END AS Decrease,
                                                           CASE WHEN ADStatus <> Status AND Status = 'A' THEN 1 ELSE 0 END AS Active,
                                                           CASE WHEN ADStatus <> Status AND Status = 'P' THEN 1 ELSE 0 END AS PriceOnApplication,
                                                           CASE WHEN ADStatus <> Status AND Status = 'D' THEN 1 ELSE 0 END AS Discontinued
                                                    FROM T_PRICE_UPDATES_ITEMS
                                                    WHERE PriceUpdateId = @PriceUpdateId
                                                    AND UpdateStatusCode IN (0,4,6,7,8,10)) X
                                                    GROUP BY X.MfrName, 
                                                           X.UPriceSheetPdf, 
                                                           X.UPriceSheetXls, 
                                                           X.PriceSheetNumber,
                                                           X.PriceSheetName, 
                                                           X.DateEffective,
                                                           X.RPriceSheetRef ORDER BY  X.MfrName, X.PriceSheetNumber";
        #endregion

        #region Excluded Items Report
        static string priceUpdateExcludedReport = @"SELECT OrgId, 
                                                    BratenexCode, 
                                                    MfrOrderNumber, 
                                                    MfrName, 
                                                    Description
                                                    FROM 
                                                        T_PRICE_UPDATES_ITEMS                                          
                                                    WHERE UpdateStatusCode IN (1,2,3) AND PriceUpdateId = '{0}' ORDER BY BratenexCode";
        #endregion
        #endregion
        #endregion


        #region Configuration commands
        /// <summary>
        /// Reads the JSON stored under the fixed LocalSettings key and deserializes it with
        /// Json.NET. It returns the first row that deserializes to a non-null object. It returns
        /// null when the key is absent or every row yields null. Text that is not valid JSON for
        /// LocalSettings makes DeserializeObject throw, and the exception reaches the caller.
        /// </summary>
        public static LocalSettings GetLocalSettings()
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT CONFIG_VALUE FROM T_CONFIGURATION WHERE CONFIG_KEY = 'LocalSettings'";
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            var localSettings = JsonConvert.DeserializeObject<LocalSettings>(rdr[0].ToString());
                            if (localSettings != null) { return localSettings; }
                        }
                    }
                }
                cn.Close();

                // Reached only when no row produced a settings object, so callers must be ready
                // for null.
                return null;
            }
        }

        /// <summary>
        /// Serializes the whole LocalSettings object to JSON and writes it under the LocalSettings
        /// key that GetLocalSettings reads. INSERT OR REPLACE replaces an existing row only when
        /// the insert conflicts with a unique or primary key. Keeping a single row per key
        /// therefore depends on CONFIG_KEY being declared unique in T_CONFIGURATION.
        /// </summary>
        public static void SetLocalSettings(LocalSettings localSettings)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('LocalSettings', @Value)";
                    cmd.Parameters.AddWithValue("@Value", JsonConvert.SerializeObject(localSettings));
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Returns the stored text for a key, bound as a parameter. It returns null when the key is
        /// missing or its value is empty. A NULL column reads as DBNull, whose ToString is the
        /// empty string, so NULL and empty are treated alike.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT CONFIG_VALUE FROM T_CONFIGURATION WHERE CONFIG_KEY = @Key";
                    cmd.Parameters.AddWithValue("@Key", key);
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            if (!string.IsNullOrEmpty(rdr[0].ToString()))
                            {
                                return rdr[0].ToString();
                            }
                        }
                    }
                }
                cn.Close();

                return null;
            }
        }

        /// <summary>
        /// Generic form of SetLocalSettings: it stores any string under any key with INSERT OR
        /// REPLACE. The upgrade scripts use the same statement form to record DatabaseVersion, so
        /// SetConfigValue with that key changes what GetDatabaseVersion reports.
        /// </summary>
        public static void SetConfigValue(string key, string value)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES (@Key, @Value)";
                    cmd.Parameters.AddWithValue("@Key", key);
                    cmd.Parameters.AddWithValue("@Value", value);
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }
        }

        #endregion

        #region Data Transactions
        /// <summary>
        /// Stages one supplier price update in a single transaction. It writes the header row, one
        /// item row per estimating-database product entry in every price list, and the supplier
        /// fields matched by OrgId. It then classifies each item with an UpdateStatusCode and
        /// records the user-managed items. It returns how many supplier elements have IsBratenexItem
        /// equal to "1". An exception before Commit disposes the transaction without committing, so
        /// no partial update stays.
        /// </summary>
        public static int InsertPriceUpdateItems(string priceUpdateId, DateTime priceUpdateDate,
                                        string profile, IEnumerable<XElement> source, Dictionary<string, ReadOnlyCollection<ProductEntry>> productList,
                                        string updateId, string fileType, DateTime fileDate, List<ManagedByUserItems> managedByUserItems)
        {
            // Counts the supplier elements whose IsBratenexItem child is exactly "1" and becomes
            // the return value. It does not depend on how many rows the UPDATE below matches.
            int counter = 0;
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    // SQLite transactions belong to the connection, so this command runs inside
                    // the transaction even though the command was created first. Every statement
                    // below is part of it until Commit.
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        // Step 1 Insert Price Update
                        cmd.CommandText = @"INSERT INTO T_PRICE_UPDATES (Id, Date, Profile, GarrarenUpdateId, GarrarenFileType, GarrarenFileDate) 
                                                             VALUES (@Id, @Date, @Profile, @GarrarenUpdateId, @GarrarenFileType, @GarrarenFileDate)";
                        // priceUpdateId becomes the header Id here and the PriceUpdateId of every
                        // item row and user-managed row below. Each status update and report query
                        // also filters on it, so it is the only link between the header, its items
                        // and their reports.
                        cmd.Parameters.AddWithValue("@Id", priceUpdateId);
                        cmd.Parameters.AddWithValue("@Date", priceUpdateDate);
                        cmd.Parameters.AddWithValue("@Profile", profile);
                        cmd.Parameters.AddWithValue("@GarrarenUpdateId", updateId);
                        cmd.Parameters.AddWithValue("@GarrarenFileType", fileType);
                        cmd.Parameters.AddWithValue("@GarrarenFileDate", fileDate);
                        cmd.ExecuteNonQuery();

                        // Step 2 Insert Autodesk Items
                        cmd.CommandText = @"INSERT INTO T_PRICE_UPDATES_ITEMS (PriceUpdateId, OrgId, ADDate, ADStatus, ADValue, UpdateStatusCode, PriceListName) 
                                                             VALUES (@PriceUpdateId, @OrgId, @ADDate, @ADStatus, @ADValue, @UpdateStatusCode, @PriceListName)";
                        // Writes one row per product entry per price list, each starting at
                        // UpdateStatusCode 0. An OrgId that appears in several price lists gets a
                        // row in each, and the supplier UPDATE by OrgId below fills all of those
                        // rows with the same supplier data.
                        foreach (var pricelist in productList)
                        {
                            foreach (ProductEntry pe in pricelist.Value)
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                                // Binds OrgId explicitly as text so the stored value has the same
                                // type as the OrgSystemId string that the supplier UPDATE below
                                // uses to find these rows.
                                cmd.Parameters.Add("@OrgId", DbType.String);
                                cmd.Parameters["@OrgId"].Value = pe.DatabaseId;
                                cmd.Parameters.AddWithValue("@ADDate", pe.Date);
                                // Maps the Fabrication status to one letter: Active gives "A",
                                // Discontinued gives "D", and any other status gives "P". The
                                // classification step compares these letters with the supplier
                                // Status column, and the manufacturer report counts changes to
                                // 'A', 'P' and 'D'.
                                cmd.Parameters.AddWithValue("@ADStatus", pe.Status == ProductEntryStatus.Active ? "A" : pe.Status == ProductEntryStatus.Discontinued ? "D" : "P");
                                cmd.Parameters.AddWithValue("@ADValue", pe.Value);
                                // 0 is the starting code. The classification and user-managed
                                // steps below overwrite it. Rows those steps miss keep 0, and the
                                // price change, status change and manufacturer reports still
                                // include them.
                                cmd.Parameters.AddWithValue("@UpdateStatusCode", 0);
                                cmd.Parameters.AddWithValue("@PriceListName", pricelist.Key);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // Step 4 Update Garraren Items
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET BratenexCode = @BratenexCode, MfrName = @MfrName, Description = @Description, 
                                                                             OrgDescription = @OrgDescription, Status = @Status, UPC = @UPC, MfrCatalogNumber = @MfrCatalogNumber, 
                                                                             MfrOrderNumber = @MfrOrderNumber, OrgSystemId = @OrgSystemId, Size = @Size, Weight = @Weight, UOM = @UOM, Category = @Category, 
                                                                             SubCategory = @SubCategory, BuyPrice = @BuyPrice, EstimatePrice = @EstimatePrice, SellPrice = @SellPrice, 
                                                                             MfrListPrice = @MfrListPrice, DateEffective = @DateEffective, PriceSheetName = @PriceSheetName, PriceSheetNumber = @PriceSheetNumber, 
                                                                             UImage = @UImage, UMfrLogo = @UMfrLogo, USpecSheet = @USpecSheet, UPriceSheetXls = @UPriceSheetXls, UPriceSheetPdf =  @UPriceSheetPdf, 
                                                                             RItemRef = @RItemRef, RMfrRef = @RMfrRef, RCrossRef = @RCrossRef, RPriceSheetRef = @RPriceSheetRef, IsBratenexItem = @IsBratenexItem WHERE OrgId = @OrgId AND PriceUpdateId = @PriceUpdateId";
                        // Each supplier element fills in the rows whose OrgId equals its
                        // OrgSystemId. An element with no such row changes nothing. A row that no
                        // element matches keeps NULL supplier columns, including MfrListPrice, so
                        // the final step gives it code 9.
                        foreach (XElement itemXml in source)
                        {
                            // Counts only elements that explicitly carry "1". An element without
                            // IsBratenexItem is stored as true below but is not counted here.
                            if (itemXml.Element("IsBratenexItem") != null && itemXml.Element("IsBratenexItem").Value == "1")
                            {
                                counter++;
                            }

                            // The statement is reused, so its parameters are cleared for each
                            // element. Every child read with .Value must exist. A missing element
                            // such as UPC or Urls makes Element return null and the .Value access
                            // throw. That ends the method before Commit, and nothing from this
                            // update is stored.
                            cmd.Parameters.Clear();                                        
                            cmd.Parameters.AddWithValue("@BratenexCode", itemXml.Element("BratenexCode").Value);
                            cmd.Parameters.AddWithValue("@MfrName", itemXml.Element("MfrName").Value);
                            cmd.Parameters.AddWithValue("@Description", itemXml.Element("Description").Value);
                            cmd.Parameters.AddWithValue("@OrgDescription", itemXml.Element("OrgDescription").Value);
                            cmd.Parameters.AddWithValue("@Status", itemXml.Element("Status").Value);
                            cmd.Parameters.AddWithValue("@UPC", itemXml.Element("UPC").Value);
                            cmd.Parameters.AddWithValue("@MfrCatalogNumber", itemXml.Element("MfrCatalogNumber").Value);
                            cmd.Parameters.AddWithValue("@MfrOrderNumber", itemXml.Element("MfrOrderNumber").Value);
                            cmd.Parameters.AddWithValue("@OrgSystemId", itemXml.Element("OrgSystemId").Value);
                            cmd.Parameters.AddWithValue("@Size", itemXml.Element("Size").Value);
                            cmd.Parameters.AddWithValue("@Weight", itemXml.Element("Weight").Value);
                            cmd.Parameters.AddWithValue("@UOM", itemXml.Element("UOM").Value);
                            cmd.Parameters.AddWithValue("@Category", itemXml.Element("Category").Value);
                            cmd.Parameters.AddWithValue("@SubCategory", itemXml.Element("SubCategory").Value);
                            cmd.Parameters.AddWithValue("@BuyPrice", itemXml.Element("BuyPrice").Value);
                            cmd.Parameters.AddWithValue("@EstimatePrice", itemXml.Element("EstimatePrice").Value);
                            cmd.Parameters.AddWithValue("@SellPrice", itemXml.Element("SellPrice").Value);
                            cmd.Parameters.AddWithValue("@MfrListPrice", itemXml.Element("MfrListPrice").Value);
                            cmd.Parameters.AddWithValue("@DateEffective", itemXml.Element("DateEffective").Value);
                            cmd.Parameters.AddWithValue("@PriceSheetName", itemXml.Element("PriceSheetName").Value);
                            cmd.Parameters.AddWithValue("@PriceSheetNumber", itemXml.Element("PriceSheetNumber").Value);
                            // Link and reference values come from the nested Urls and References
                            // elements and land in the U- and R-prefixed columns. RPriceSheetRef
                            // is the key that ExcludePriceUpdateManufacturer matches and that the
                            // manufacturer report groups on.
                            cmd.Parameters.AddWithValue("@UImage", itemXml.Element("Urls").Element("Image").Value);
                            cmd.Parameters.AddWithValue("@UMfrLogo", itemXml.Element("Urls").Element("MfrLogo").Value);
                            cmd.Parameters.AddWithValue("@USpecSheet", itemXml.Element("Urls").Element("SpecSheet").Value);
                            cmd.Parameters.AddWithValue("@UPriceSheetXls", itemXml.Element("Urls").Element("PriceSheetXls").Value);
                            cmd.Parameters.AddWithValue("@UPriceSheetPdf", itemXml.Element("Urls").Element("PriceSheetPdf").Value);                                      
                            cmd.Parameters.AddWithValue("@RItemRef", itemXml.Element("References").Element("ItemRef").Value);
                            cmd.Parameters.AddWithValue("@RMfrRef", itemXml.Element("References").Element("MfrRef").Value);
                            cmd.Parameters.AddWithValue("@RCrossRef", itemXml.Element("References").Element("CrossRef").Value);
                            cmd.Parameters.AddWithValue("@RPriceSheetRef", itemXml.Element("References").Element("PriceSheetRef").Value);
                            // Binds the same OrgSystemId text both as the stored OrgSystemId
                            // column and as the @OrgId match key, so the two always agree for an
                            // updated row.
                            cmd.Parameters.AddWithValue("@OrgId", itemXml.Element("OrgSystemId").Value);
                            // The element's text, such as "1", is bound as a string, while the
                            // fallback binds a .NET boolean. The IsBratenexItem column can
                            // therefore hold either kind of value depending on the input.
                            if (itemXml.Element("IsBratenexItem") != null)
                            {
                                cmd.Parameters.AddWithValue("@IsBratenexItem", itemXml.Element("IsBratenexItem").Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@IsBratenexItem", true);
                            }
                            cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                            cmd.ExecuteNonQuery();
                        }

                        // Calculate Price Update Code
                        cmd.Parameters.Clear();
                        // Four UPDATEs split the staged rows by two tests: supplier MfrListPrice
                        // against ADValue, and supplier Status against ADStatus. Same price and
                        // same status gives 4, new price with same status 7, same price with new
                        // status 8, both changed 10. For example, MfrListPrice 12.5, ADValue 10
                        // and both statuses 'A' give 7. A comparison with NULL is never true, so
                        // rows where either supplier value is NULL match no test and keep 0. The
                        // four conditions are disjoint, so their order among themselves does not
                        // matter.
                        cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = 4 WHERE MfrListPrice = ADValue AND Status = ADStatus AND PriceUpdateId = @PriceUpdateId";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = 7 WHERE MfrListPrice <> ADValue AND Status = ADStatus AND PriceUpdateId = @PriceUpdateId";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = 8 WHERE MfrListPrice = ADValue AND Status <> ADStatus AND PriceUpdateId = @PriceUpdateId";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = 10 WHERE MfrListPrice <> ADValue AND Status <> ADStatus AND PriceUpdateId = @PriceUpdateId";
                        cmd.ExecuteNonQuery();

                        // Step 5 Prepare Managed By User
                        cmd.CommandText = @"INSERT INTO T_PRICE_UPDATES_USER_MANAGED (PriceUpdateId, OrgId) 
                                                             VALUES (@PriceUpdateId, @OrgId)";
                        // Records each user-managed item's unique_id under this update id in
                        // T_PRICE_UPDATES_USER_MANAGED. The rows are written in the same
                        // transaction, so the next statement on this connection reads them before
                        // Commit.
                        foreach (ManagedByUserItems mui in managedByUserItems)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                            cmd.Parameters.AddWithValue("@OrgId", mui.unique_id);                           
                            cmd.ExecuteNonQuery();
                        }

                        // Step 7 Update Price Update Items
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                        // Runs after the four classification updates, so code 5 replaces whatever
                        // they set for each OrgId recorded as user-managed. If it ran earlier, 4,
                        // 7, 8 or 10 would overwrite that mark. Both the list of managed OrgIds
                        // and the rows changed are limited to this update id.
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS
                                            SET UpdateStatusCode = 5 WHERE Id IN (
                                                                                    SELECT Id FROM T_PRICE_UPDATES_ITEMS C WHERE C.OrgId IN (
                                                                                        SELECT OrgId FROM T_PRICE_UPDATES_USER_MANAGED WHERE PriceUpdateId = @PriceUpdateId)) AND PriceUpdateId =@PriceUpdateId";
                        cmd.ExecuteNonQuery();

                        // Last status step: any row with no supplier list price becomes 9. This
                        // includes rows just set to 5, because this UPDATE runs after the
                        // user-managed step and does not exclude them.
                        cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = 9 WHERE MfrListPrice IS NULL AND PriceUpdateId = @PriceUpdateId";
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();

            }

            return counter;
        }

        /// <summary>
        /// Lists the items whose supplier Status differs from ADStatus among codes 0, 4, 8 and 10,
        /// with the old and new letters side by side and ordered by BratenexCode. Rows coded 5, 7,
        /// 9 or an exclusion code are left out.
        /// </summary>
        public static DataTable GetStatusChangeReport(string priceUpdateId)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(@"SELECT PriceUpdateId,  Id, OrgId, BratenexCode, MfrOrderNumber, MfrName, Description, ADStatus AS OldStatus, Status AS NewStatus, PriceListName FROM T_PRICE_UPDATES_ITEMS WHERE ADStatus != Status AND UpdateStatusCode IN (0,4,8,10) AND PriceUpdateId = @PriceUpdateId ORDER BY BratenexCode", cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    // Fill adds one DataRow per matching item. When nothing matches, the method
                    // returns an empty table rather than null.
                    adapter.Fill(dt);
                }
                cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// Fills the price change report for one update. The column name from the user's
        /// price_type_to_use setting is pasted into the SQL through string.Format, so it has to
        /// name a column of T_PRICE_UPDATES_ITEMS. The update id is bound as a parameter.
        /// </summary>
        public static DataTable GetPriceChangeReport(string priceUpdateId)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                // The setting is read through
                // AppProvider.MainForm.ViewModel.CurrentUserInformation at call time, so that
                // object chain must be populated whenever a report is requested.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format(priceUpdatePriceChange, AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.price_type_to_use), cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    adapter.Fill(dt);
                }
                cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// Uses the same pattern as GetPriceChangeReport with the summary text. It returns one row
        /// per manufacturer and price sheet, ordered by MfrName and then PriceSheetNumber.
        /// </summary>
        public static DataTable GetManufacturerReport(string priceUpdateId)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format(priceUpdateManufacturerReport, AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.price_type_to_use), cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    adapter.Fill(dt);
                }
                cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// Uses the same pattern with the managed-by-user text. It returns the items coded 5 or 6
        /// with their difference against the chosen price column.
        /// </summary>
        public static DataTable GetManagedByUserReport(string priceUpdateId)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(string.Format(priceUpdateManagedByUserReport, AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.price_type_to_use), cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    adapter.Fill(dt);
                }
                cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// Writes the caller's status code to the single item row whose Id matches, in its own
        /// transaction. It returns true whenever no exception occurs, including when no row has
        /// that Id.
        /// </summary>
        public static bool ExcludePriceUpdateItem(int Id, int status)
        {

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        // The code is stored exactly as given. A value outside the code lists that
                        // the report texts filter on makes the row drop out of every one of those
                        // reports.
                        cmd.CommandText = $@"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = {status} WHERE Id = {Id}";
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Applies one status code to every item of a price sheet in one update, matching
        /// RPriceSheetRef, the column the manufacturer report groups by. Both strings are bound as
        /// parameters and status is formatted into the text. It returns true even when no row
        /// matched.
        /// </summary>
        public static bool ExcludePriceUpdateManufacturer(string priceSheetReference, string priceUpdateId, int status)
        {

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = $@"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = {status} WHERE RPriceSheetRef = @PriceSheetRef AND PriceUpdateId = @PriceUpdateId";
                        cmd.Parameters.AddWithValue("@PriceSheetRef", priceSheetReference);
                        cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Runs the same statement as ExcludePriceUpdateItem: it writes the given code to the item
        /// row with this Id. The caller chooses which code to pass. The managed-by-user report
        /// reads codes 5 and 6.
        /// </summary>
        public static bool MarkPriceUpdateManagedByUser(int Id, int status)
        {

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = $@"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = {status} WHERE Id = {Id}";
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Reads the apply view for one update and one price list name, so an update is applied one
        /// price list at a time. PriceListName is the value stored on each item row when the update
        /// was staged.
        /// </summary>
        public static DataTable GetApplyUpdateDataSet(string priceUpdateId, string priceListName)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(@"SELECT * FROM VW_PRICE_UPDATE_APPLY_DATASET WHERE PriceUpdateId = @PriceUpdateId AND PriceListName = @PriceListName", cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceListName", priceListName);
                    adapter.Fill(dt);
                }
                cn.Close();

            }

            return dt;
        }

        /// <summary>
        /// Reads the excluded-items view for one update, with the id bound as a parameter. The view
        /// decides which rows count as excluded.
        /// </summary>
        public static DataTable GetExcludedItemsReport(string priceUpdateId)
        {

            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM VW_PRICE_UPDATE_EXCLUDED WHERE PriceUpdateId = @PriceUpdateId", cn))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    adapter.Fill(dt);
                }
                cn.Close();
                return dt;
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL and parses the first column of the first row as an int; a null
        /// query becomes empty text. The query must return a row whose first value prints as an
        /// integer. int.Parse rejects text such as 3.5 and the empty text of a NULL. ExecuteScalar
        /// returns null when there is no row, which leaves nothing to convert, and the call throws.
        /// </summary>
        public static int GetScalarInt(string query)
        {
            int value = 0;
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = query ?? "";
                    value = int.Parse(cmd.ExecuteScalar().ToString());
                }
                cn.Close();
                return value;
            }
        }


        /// <summary>
        /// Records on the header row that the update was applied: the applied date, consumption
        /// GUID, library document id and domain, matched by header Id. It returns true even when no
        /// header has that id.
        /// </summary>
        public static bool InsertPriceUpdateConsumptionGuid(string priceUpdateId, DateTime appliedDate, string consumptionGuid, string libDocId, string domain)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = $@"UPDATE T_PRICE_UPDATES SET DateApplied = @Date, GarrarenConsumptionGuid = @GarrarenConsumptionGuid, LibDocId = @LibDocId, Domain = @Domain WHERE Id = @priceUpdateId";

                        cmd.Parameters.AddWithValue("@Date", appliedDate);
                        cmd.Parameters.AddWithValue("@GarrarenConsumptionGuid", consumptionGuid);
                        cmd.Parameters.AddWithValue("@LibDocId", libDocId);
                        cmd.Parameters.AddWithValue("@Domain", domain);
                        cmd.Parameters.AddWithValue("@priceUpdateId", priceUpdateId);                        
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }

            return true;
        }

        /// <summary>
        /// Builds export lines from the profile price file view for one update. Each row becomes a
        /// PriceProfileExport with a fixed price type and price source and MfrList 0. The price is
        /// MfrListPrice parsed by double.Parse, so every row must hold a number there. A NULL reads
        /// as empty text and fails to parse.
        /// </summary>
        public static List<PriceProfileExport> GetProfilePriceFileDataSet(string priceUpdateId)
        {
            var output = new List<PriceProfileExport>();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {              
                    cmd.CommandText = @"SELECT * FROM VW_PRICE_UPDATE_PROFILE_PRICE_FILE WHERE PriceUpdateId = @PriceUpdateId";
                    cmd.Parameters.AddWithValue("@PriceUpdateId", priceUpdateId);
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // The defaults describe an applied update under the default manager
                            // label. The two checks below override them based on UpdateStatusCode.
                            var actionType = "BRATENEX Update Applied";
                            var managedBy = "BRATENEX";
                            // Code 6 changes only the action text and keeps the default manager.
                            if (rdr["UpdateStatusCode"].ToString() == "6")
                            {
                                actionType = "User Changed to BRATENEX";
                            }
                            // Codes 1, 2 and 3 switch both fields to the user-managed texts. These
                            // codes never equal 6, so the order of the two checks does not matter.
                            if (rdr["UpdateStatusCode"].ToString() == "1" || rdr["UpdateStatusCode"].ToString() == "2" || rdr["UpdateStatusCode"].ToString() == "3")
                            {
                                managedBy = "User Managed";
                                actionType = "User Excluded BRATENEX Update Item";
                            }
                            // OrgId maps to SystemId and BratenexCode to HphCode. The price sheet
                            // name and number become SourceName and SourceNumber, and Status and
                            // UOM pass through as text.
                            var exportLine = new PriceProfileExport()
                            {
                                SystemId = rdr["OrgId"].ToString(),
                                HphCode = rdr["BratenexCode"].ToString(),
                                ManagedBy = managedBy,
                                ActionType = actionType,                                
                                PriceType = "ESTIMATED",
                                Price = double.Parse(rdr["MfrListPrice"].ToString()),
                                Status = rdr["Status"].ToString(),
                                UOM = rdr["UOM"].ToString(),
                                PriceSource = "Mfr List",
                                SourceName = rdr["PriceSheetName"].ToString(),
                                SourceNumber = rdr["PriceSheetNumber"].ToString(),
                                MfrList = 0
                            };
                            output.Add(exportLine);
                        }
                    }
                }
                cn.Close();
            }

            return output;
        }

        /// <summary>
        /// Runs the same UPDATE by Id as ExcludePriceUpdateItem. The code passed here is what
        /// GetProfilePriceFileDataSet later reads back through the view's UpdateStatusCode.
        /// </summary>
        public static bool MarkPriceUpdateItemApplied(int Id, int status)
        {

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = $@"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = {status} WHERE Id = {Id}";
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Fills queriesDictionary with the named SQL texts that the job-item readers and
        /// PrepareItemsList look up by key.
        /// </summary>
        public static void LoadQueriesDictionary()
        {
            // Replaces the dictionary on every call, so repeated calls cannot hit a duplicate key
            // in Add, and any entry added from elsewhere is discarded.
            queriesDictionary = new Dictionary<string, string>();
            if (queriesDictionary.Count == 0)
            {
                // Lists every row in the table whose ADStatus is 'P', across all update ids and
                // sessions. ManagedBy is 'USER' for code 100, the code PrepareItemsList writes,
                // and the default label otherwise. Selector is a constant FALSE column.
                queriesDictionary.Add("POA_ITEMS_LIST", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             CASE WHEN UpdateStatusCode = 100 THEN 'USER'
                                                             ELSE 'BRATENEX'
                                                             END AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE ADStatus = 'P'");
                // Same as POA_ITEMS_LIST but limited to rows whose UImage is '500'.
                // PrepareItemsList writes that value for OrgIds found among the project items, so
                // the _P variants list only items used in the project.
                queriesDictionary.Add("POA_ITEMS_LIST_P", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             CASE WHEN UpdateStatusCode = 100 THEN 'USER'
                                                             ELSE 'BRATENEX'
                                                             END AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE ADStatus = 'P' AND UImage = '500'");
                // Same shape for rows whose ADStatus is 'D'. D_ITEMS_LIST_P below narrows it to
                // project-marked rows in the same way.
                queriesDictionary.Add("D_ITEMS_LIST", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             CASE WHEN UpdateStatusCode = 100 THEN 'USER'
                                                             ELSE 'BRATENEX'
                                                             END AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE ADStatus = 'D'");
                queriesDictionary.Add("D_ITEMS_LIST_P", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             CASE WHEN UpdateStatusCode = 100 THEN 'USER'
                                                             ELSE 'BRATENEX'
                                                             END AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE ADStatus = 'D' AND UImage = '500'");
                // Keeps only code 100 rows, so ManagedBy is the constant 'USER'. USER_ITEMS_LIST_P
                // narrows it to rows marked with UImage '500'.
                queriesDictionary.Add("USER_ITEMS_LIST", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             'USER' AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE UpdateStatusCode = 100");
                queriesDictionary.Add("USER_ITEMS_LIST_P", @"SELECT Id, PriceUpdateId, PriceListName, OrgId, Description, ADDate, ADStatus, ADValue, 
                                                             DateEffective, DateExpiration,
                                                             'USER' AS ManagedBy,
                                                             FALSE AS 'Selector'
                                                             FROM T_PRICE_UPDATES_ITEMS
                                                             WHERE UpdateStatusCode = 100 AND UImage = '500'");



                // Finds items staged from the 'GARRAREN' source that have no row with the same model
                // and job from any other source. The left join leaves m.MODEL_GUID NULL exactly
                // when no such partner exists.
                queriesDictionary.Add("DELETED_JOB_ITEMS", @"select c.model_guid, c.job_guid
                                                                from T_JOB_COMPARE_TEMP c
                                                                left join T_JOB_COMPARE_TEMP m 
                                                                ON m.MODEL_GUID = c.MODEL_GUID AND m.SOURCE <> c.SOURCE AND m.JOB_GUID = c.JOB_GUID
                                                                WHERE c.SOURCE = 'GARRAREN' AND m.MODEL_GUID IS NULL");

                // Joins job items with prices and RFQ flags. Product entries are collapsed per
                // DATABASE_ID and price list with MAX, so duplicate entries cannot multiply job
                // rows. UNIT_PRICE is price times multiplier and EXT_PRICE is price times
                // quantity, both rounded to two places, with a missing value counted as 0: price
                // 4.2, multiplier 0.5 and quantity 3 give 2.1 and 12.6. OnRfq marks a draft RFQ
                // item of the same job holding this MODEL_GUID in ACTIONS. OnRfq2 marks one
                // holding this ORG_ITEM_ID as ORG_PART_NUMBER. Submitted RFQs count too.
                queriesDictionary.Add("JOB_ITEMS", @"SELECT J.*, 
                                                     IFNULL(D.PRICE, 0) AS PRICE, 
                                                     IFNULL(D.MP_VALUE, 0) AS MP_VALUE,  
                                                     ROUND(IFNULL(D.PRICE, 0) * IFNULL(D.MP_VALUE, 0), 2) AS UNIT_PRICE, 
                                                     ROUND(IFNULL(D.PRICE, 0) * J.QUANTITY, 2) AS EXT_PRICE,
                                                     CASE WHEN RFQ.ACTIONS IS NOT NULL THEN 1 ELSE 0 END AS OnRfq,
                                                     CASE WHEN RFQ2.ORG_PART_NUMBER IS NOT NULL THEN 1 ELSE 0 END AS OnRfq2
                                                     FROM T_JOB_DETAILS_TEMP J
                                                     LEFT JOIN (SELECT DATABASE_ID, PRICE_LIST_NAME, MAX(PRICE) AS PRICE, 
                                                     MAX(MULTIPLIER_VALUE) MP_VALUE FROM T_PRODUCT_ENTRIES_TEMP GROUP BY  DATABASE_ID, PRICE_LIST_NAME) D ON J.ORG_ITEM_ID = D.DATABASE_ID AND J.PRICE_LIST = D.PRICE_LIST_NAME
                                                     LEFT JOIN (SELECT R.JOB_GUID, RI.ACTIONS FROM T_DRAFT_RFQ R 
                                                     JOIN T_DRAFT_RFQ_ITEMS RI ON R.ID = RI.RFQ_ID 
                                                     GROUP BY R.JOB_GUID, RI.ACTIONS) RFQ ON RFQ.JOB_GUID = J.JOB_GUID AND RFQ.ACTIONS = J.MODEL_GUID
                                                     LEFT JOIN (SELECT R.JOB_GUID, RI.ORG_PART_NUMBER FROM T_DRAFT_RFQ R 
                                                     JOIN T_DRAFT_RFQ_ITEMS RI ON R.ID = RI.RFQ_ID 
                                                     GROUP BY R.JOB_GUID, RI.ORG_PART_NUMBER) RFQ2 ON RFQ2.JOB_GUID = J.JOB_GUID AND RFQ2.ORG_PART_NUMBER = J.ORG_ITEM_ID");


            }
        }

        #region Quote Comparisons
        /// <summary>
        /// Loads quotes into T_QUOTE_COMPARE_TEMP, one row per item of each quote, for
        /// GetQuoteCompare to pivot. It calls Cleanup first. That empties the quote table and also
        /// the job detail, job compare and price update item tables, then vacuums the file, so any
        /// staged job or price update data is lost.
        /// </summary>
        public static bool InsertQuotesToTemp(List<QuoteCompare> quotes)
        {
            Cleanup();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {

                        cmd.CommandText = @"INSERT INTO T_QUOTE_COMPARE_TEMP (
                                     DATABASE_ID,
                                     BRATENEX_CODE,
                                     SIZE,
                                     DESCRIPTION,
                                     VENDOR,
                                     RFQ,
                                     PRICE,
                                     VENDOR_RFQ,
                                     UOM,
                                     ITEM_GARRAREN_GUID,
                                     QUOTE_GUID,
                                     PRICE_LIST
                                 )
                                 VALUES (
                                     @DATABASE_ID,
                                     @BRATENEX_CODE,
                                     @SIZE,
                                     @DESCRIPTION,
                                     @VENDOR,
                                     @RFQ,
                                     @PRICE,
                                     @VENDOR_RFQ,
                                     @UOM,
                                     @ITEM_GARRAREN_GUID,
                                     @QUOTE_GUID,
                                     @PRICE_LIST
                                 );";

                        foreach (var quote in quotes)
                        {
                            foreach (var item in quote.items)
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@DATABASE_ID", item.customer.item_system_id);
                                cmd.Parameters.AddWithValue("@BRATENEX_CODE", item.hph_code);
                                cmd.Parameters.AddWithValue("@SIZE", item.size);
                                cmd.Parameters.AddWithValue("@DESCRIPTION", item.description);
                                cmd.Parameters.AddWithValue("@VENDOR", quote.vendor.name);
                                cmd.Parameters.AddWithValue("@RFQ", quote.customer.rfq_number);
                                cmd.Parameters.AddWithValue("@PRICE", item.unit_price);
                                // VENDOR_RFQ joins the vendor name and RFQ number with a hyphen,
                                // such as V1-R7. GetQuoteCompare rebuilds the same text to pick
                                // out each quote's price.
                                cmd.Parameters.AddWithValue("@VENDOR_RFQ", quote.vendor.name + "-" + quote.customer.rfq_number);
                                cmd.Parameters.AddWithValue("@UOM", item.price_uom);
                                cmd.Parameters.AddWithValue("@ITEM_GARRAREN_GUID", item.garraren_guid);
                                cmd.Parameters.AddWithValue("@QUOTE_GUID", quote.garraren_guid);
                                cmd.Parameters.AddWithValue("@PRICE_LIST", item.PriceListName);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Builds a pivot with one price column per quote in the list. Call it after
        /// InsertQuotesToTemp for the same list: it writes quote-doubled vendor names and RFQ
        /// numbers back into the passed objects, and an insert made afterwards would store the
        /// doubled text.
        /// </summary>
        public static DataTable GetQuoteCompare(List<QuoteCompare> quotes)
        {
            var vendorRfqs = string.Empty;
            foreach (var quote in quotes)
            {
                // Doubling each single quote lets the names sit inside SQL string literals. SQLite
                // reads '' as one quote, so the literal equals the raw VENDOR_RFQ stored by the
                // parameterized insert.
                quote.vendor.name = quote.vendor.name.Replace("'", "''");
                quote.customer.rfq_number = quote.customer.rfq_number.Replace("'", "''");
                // Within a grouped item row, the CASE is NULL for every other vendor-RFQ pair, so
                // MAX returns this pair's price, or NULL when that vendor did not quote the item.
                // The column alias joins name and number with a tilde, as in 'V1~R7'. Two quotes
                // with the same pair produce two columns with the same name.
                vendorRfqs += $",MAX(CASE WHEN VENDOR_RFQ = '{quote.vendor.name}-{quote.customer.rfq_number}' THEN PRICE END) AS '{quote.vendor.name}~{quote.customer.rfq_number}' ";
            }

            var dt = new DataTable();
            // Groups by every non-pivot column, so there is one output row per distinct
            // combination of item, UOM, price list and selection columns. The same item with two
            // UOMs stays on two rows. 'Price with Discount' is always NULL here.
            var sqlStatement = @$"select 
                              DATABASE_ID AS 'Database Id'
                              ,BRATENEX_CODE AS 'BRATENEX Code'
                              ,Size AS 'Size'
                              ,Description AS 'Description'
                              {vendorRfqs}
                              ,CURRENT_PRICE AS 'List Price'
                              ,NULL AS 'Price with Discount'
                              ,UOM AS 'Price UOM'
                              ,STATUS AS 'Status'
                              ,SELECTED_PRICE AS 'Selected Price'
                              ,SELECTED_VENDOR AS 'Selected Vendor'
                              ,PRICE_LIST AS 'Price List'
                            from 
                            T_QUOTE_COMPARE_TEMP
                            group by DATABASE_ID, BRATENEX_CODE, Size, Description, CURRENT_PRICE, STATUS, SELECTED_PRICE, SELECTED_VENDOR, UOM, PRICE_LIST";

            using (var cn = new SQLiteConnection(cns))
            {
                // The connection is not opened explicitly. DbDataAdapter.Fill opens a closed
                // connection for the fill and closes it again afterwards.
                using (var adapter = new SQLiteDataAdapter())
                {
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = sqlStatement;
                        adapter.SelectCommand = cmd;
                        adapter.Fill(dt);
                    }
                }
            }

            return dt;
        }
        #endregion

        /// <summary>
        /// Empties four shared temp tables and then runs VACUUM to shrink the file. No transaction
        /// is opened, which VACUUM needs, because SQLite refuses to vacuum inside a transaction. It
        /// returns true once the command completes. Errors propagate as exceptions rather than as
        /// false.
        /// </summary>
        public static bool Cleanup()
        {
            bool result = false;
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    // T_PRICE_UPDATES_ITEMS is cleared for every update id, which removes both
                    // staged price updates and PrepareItemsList session rows. The T_PRICE_UPDATES
                    // headers, the user-managed lists, the draft RFQs and T_PRODUCT_ENTRIES_TEMP
                    // are kept.
                    cmd.CommandText = @"DELETE FROM T_JOB_DETAILS_TEMP;
                                        DELETE FROM T_JOB_COMPARE_TEMP;
                                        DELETE FROM T_PRICE_UPDATES_ITEMS; 
                                        DELETE FROM T_QUOTE_COMPARE_TEMP; 
                                        VACUUM;";
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                cn.Close();
            }

            return result;
        }

        /// <summary>
        /// Clears the product entry cache that the JOB_ITEMS query takes prices from, then vacuums.
        /// ClearProductEntriesTemp runs the same delete without VACUUM.
        /// </summary>
        public static bool CleanProductEntries()
        {
            bool result = false;
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"DELETE FROM T_PRODUCT_ENTRIES_TEMP; VACUUM;";
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                cn.Close();
            }

            return result;
        }

        #region Manage RFQs
        /// <summary>
        /// Finds the unsubmitted draft RFQ for a job. When several unsubmitted drafts exist, each
        /// row overwrites the fields in turn and the last row read wins. With no match it returns a
        /// new DbRfq with default field values, not null, so callers must test the fields for
        /// emptiness.
        /// </summary>
        public static DbRfq GetRfq(string p_jobGuid)
        {
            DbRfq rfq = new DbRfq();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM T_DRAFT_RFQ WHERE JOB_GUID = @JobGuid AND IS_SUBMITTED = 0";
                    cmd.Parameters.AddWithValue("@JobGuid", p_jobGuid);
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                rfq.id = int.Parse(rdr["ID"].ToString());
                                rfq.name = rdr["NAME"].ToString();
                                rfq.number = rdr["NUMBER"].ToString();
                                rfq.description = rdr["DESCRIPTION"].ToString();
                            }
                        }
                    }
                }
                cn.Close();
            }
            return rfq;
        }

        /// <summary>
        /// Loads the full unsubmitted draft by its id, including the delivery fields, comment,
        /// auto-submit flag and vendor list. A submitted draft is not returned; the result then
        /// keeps default values. RESPOND_BY, AUTO_SUBMIT and VENDOR are parsed, so text that
        /// DateTime.Parse, bool.Parse or Json.NET cannot read throws.
        /// </summary>
        public static DbRfq GetRfq(int p_rfqId)
        {
            DbRfq rfq = new DbRfq();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = $"SELECT * FROM T_DRAFT_RFQ WHERE ID = {p_rfqId} AND IS_SUBMITTED = 0";
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                rfq.id = int.Parse(rdr["ID"].ToString());
                                rfq.name = rdr["NAME"].ToString();
                                rfq.number = rdr["NUMBER"].ToString();
                                rfq.description = rdr["DESCRIPTION"].ToString();
                                rfq.ship_via = rdr["SHIP_VIA"].ToString();
                                rfq.deliver_to = rdr["DELIVER_TO"].ToString();
                                rfq.respond_by = DateTime.Parse(rdr["RESPOND_BY"].ToString());
                                rfq.comment = rdr["COMMENT"].ToString();
                                rfq.auto_submit = bool.Parse(rdr["AUTO_SUBMIT"].ToString());

                                // The vendor list is the JSON written by InsertDraftRfq or
                                // UpdateDraftRfq, deserialized back into a List<Vendor>.
                                rfq.vendors = JsonConvert.DeserializeObject<List<Vendor>>(rdr["VENDOR"].ToString());
                            }
                        }
                    }
                }
                cn.Close();
            }
            return rfq;
        }


        /// <summary>
        /// Reads every item of a draft RFQ by RFQ_ID, whether or not its header is submitted.
        /// ACTIONS holds model_item_guid, ORG_PART_NUMBER holds org_item_id and DATABASE_ID holds
        /// org_system_id, mirroring InsertDraftRfq. The numeric and boolean columns go through
        /// Parse, so a NULL in any of them throws.
        /// </summary>
        public static List<JobItemDetailView> GetDraftRfqItems(int p_rfqId)
        {
            var items = new List<JobItemDetailView>();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = $"SELECT * FROM T_DRAFT_RFQ_ITEMS WHERE RFQ_ID = {p_rfqId}";
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                JobItemDetailView item = new JobItemDetailView();
                                item.row_id = int.Parse(rdr["ID"].ToString());
                                item.quantity = double.Parse(rdr["QUANTITY"].ToString());
                                item.original_quantity = double.Parse(rdr["ORIGINAL_QUANTITY"].ToString());
                                item.initial_quantity = double.Parse(rdr["INITIAL_QUANTITY"].ToString());
                                item.size = rdr["SIZE"].ToString();
                                item.description = rdr["DESCRIPTION"].ToString();
                                item.ad_size = rdr["AD_SIZE"].ToString();
                                item.mfr_name = rdr["MANUFACTURER"].ToString();
                                item.mfr_part_number = rdr["MFR_PART_NUMBER"].ToString();
                                item.org_item_id = rdr["ORG_PART_NUMBER"].ToString();
                                item.hph_code = rdr["BRATENEX_CODE"].ToString();
                                item.org_system_id = rdr["DATABASE_ID"].ToString();
                                item.weight = double.Parse(rdr["WEIGHT"].ToString());
                                item.material_cost_code_name = rdr["COST_CODE"].ToString();
                                item.allow_substitutes = bool.Parse(rdr["ALLOW_SUBS"].ToString());
                                item.system = rdr["SERVICE"].ToString();
                                item.service_type = rdr["SERVICE_TYPE"].ToString();
                                item.model_item_guid = rdr["ACTIONS"].ToString();
                                item.uom = rdr["UOM"].ToString();
                                items.Add(item);
                            }
                        }
                    }
                }
                cn.Close();
            }
            return items;
        }

        /// <summary>
        /// Creates a draft RFQ and its items in one transaction. LastInsertRowId is read on the
        /// same connection right after the header insert, so every item row points to the new
        /// header. The vendor list is stored as JSON and read back by GetRfq(int) and
        /// GetDraftRFQForGARRAREN.
        /// </summary>
        public static bool InsertDraftRfq(string p_jobGuid, RFQ rfq)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = @"INSERT INTO T_DRAFT_RFQ (
                                                                     JOB_GUID,
                                                                     NUMBER,
                                                                     NAME,
                                                                     VENDOR,
                                                                     SHIP_VIA,
                                                                     DELIVER_TO,
                                                                     RESPOND_BY,
                                                                     STATUS,
                                                                     COMMENT,
                                                                     CREATE_DATE,
                                                                     IS_SUBMITTED,
                                                                     DESCRIPTION,
                                                                     AUTO_SUBMIT) 
                                                              VALUES ( 
                                                                      @JOB_GUID,
                                                                      @NUMBER,
                                                                      @NAME,
                                                                      @VENDOR,
                                                                      @SHIP_VIA,
                                                                      @DELIVER_TO,
                                                                      @RESPOND_BY,
                                                                      @STATUS,
                                                                      @COMMENT,
                                                                      @CREATE_DATE,
                                                                      @IS_SUBMITTED,
                                                                      @DESCRIPTION,
                                                                      @AUTO_SUBMIT)";


                        // Header values come from the nested delivery and dates objects of the RFQ
                        // model. STATUS is stored empty and IS_SUBMITTED false, and CREATE_DATE is
                        // the local time of the call.
                        cmd.Parameters.AddWithValue("@JOB_GUID", p_jobGuid);
                        cmd.Parameters.AddWithValue("@NUMBER", rfq.number);
                        cmd.Parameters.AddWithValue("@NAME", rfq.name);
                        cmd.Parameters.AddWithValue("@VENDOR", JsonConvert.SerializeObject(rfq.vendors));
                        cmd.Parameters.AddWithValue("@SHIP_VIA", rfq.delivery.ship_via);
                        cmd.Parameters.AddWithValue("@DELIVER_TO", rfq.delivery.deliver_to);
                        cmd.Parameters.AddWithValue("@RESPOND_BY", rfq.dates.respond_by);
                        cmd.Parameters.AddWithValue("@STATUS", string.Empty);
                        cmd.Parameters.AddWithValue("@COMMENT", rfq.user_comment);
                        cmd.Parameters.AddWithValue("@CREATE_DATE", DateTime.Now);
                        cmd.Parameters.AddWithValue("@IS_SUBMITTED", false);
                        cmd.Parameters.AddWithValue("@DESCRIPTION", rfq.description);
                        cmd.Parameters.AddWithValue("@AUTO_SUBMIT", rfq.auto_submit);
                        cmd.ExecuteNonQuery();
                        long lastId = cn.LastInsertRowId;

                        cmd.CommandText = @"INSERT INTO T_DRAFT_RFQ_ITEMS (
                                  RFQ_ID,
                                  QUANTITY,
                                  ORIGINAL_QUANTITY,
                                  INITIAL_QUANTITY,
                                  SIZE,
                                  AD_SIZE,
                                  MATERIAL,
                                  MANUFACTURER,
                                  DESCRIPTION,
                                  MFR_PART_NUMBER,
                                  MFR_ORDER_NUMBER,
                                  ORG_PART_NUMBER,
                                  BRATENEX_CODE,
                                  DATABASE_ID,
                                  WEIGHT,
                                  COST_CODE,
                                  ALLOW_SUBS,
                                  STATUS,
                                  ACTIONS,
                                  SERVICE,
                                  SERVICE_TYPE,
                                  UOM
                              )
                              VALUES (
                                  @RFQ_ID,
                                  @QUANTITY,
                                  @ORIGINAL_QUANTITY,
                                  @INITIAL_QUANTITY,
                                  @SIZE,
                                  @AD_SIZE,
                                  @MATERIAL,
                                  @MANUFACTURER,
                                  @DESCRIPTION,
                                  @MFR_PART_NUMBER,
                                  @MFR_ORDER_NUMBER,
                                  @ORG_PART_NUMBER,
                                  @BRATENEX_CODE,
                                  @DATABASE_ID,
                                  @WEIGHT,
                                  @COST_CODE,
                                  @ALLOW_SUBS,
                                  @STATUS,
                                  @ACTIONS,
                                  @SERVICE,
                                  @SERVICE_TYPE,
                                  @UOM
                              );";


                        foreach (JobItemDetailView item in rfq.job_items)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@RFQ_ID", lastId);
                            cmd.Parameters.AddWithValue("@QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@ORIGINAL_QUANTITY", item.original_quantity);
                            // INITIAL_QUANTITY is written from quantity, not initial_quantity, so
                            // at creation it equals QUANTITY. MATERIAL, MFR_ORDER_NUMBER and
                            // STATUS are stored as empty strings.
                            cmd.Parameters.AddWithValue("@INITIAL_QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@SIZE", item.size);
                            cmd.Parameters.AddWithValue("@AD_SIZE", item.ad_size);
                            cmd.Parameters.AddWithValue("@MATERIAL", string.Empty);
                            cmd.Parameters.AddWithValue("@MANUFACTURER", item.mfr_name);
                            cmd.Parameters.AddWithValue("@DESCRIPTION", item.description);
                            cmd.Parameters.AddWithValue("@MFR_PART_NUMBER", item.mfr_part_number);
                            cmd.Parameters.AddWithValue("@MFR_ORDER_NUMBER", string.Empty);
                            cmd.Parameters.AddWithValue("@ORG_PART_NUMBER", item.org_item_id);
                            cmd.Parameters.AddWithValue("@BRATENEX_CODE", item.hph_code);
                            cmd.Parameters.AddWithValue("@DATABASE_ID", item.org_system_id);
                            cmd.Parameters.AddWithValue("@WEIGHT", item.weight);
                            cmd.Parameters.AddWithValue("@COST_CODE", item.material_cost_code_name);
                            cmd.Parameters.AddWithValue("@ALLOW_SUBS", item.allow_substitutes);
                            cmd.Parameters.AddWithValue("@STATUS", string.Empty);
                            cmd.Parameters.AddWithValue("@ACTIONS", item.model_item_guid);
                            cmd.Parameters.AddWithValue("@SERVICE", item.system);
                            cmd.Parameters.AddWithValue("@SERVICE_TYPE", item.service_type);
                            cmd.Parameters.AddWithValue("@UOM", item.uom);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Overwrites the editable header fields of one draft by ID, with the vendor list
        /// serialized to JSON again. JOB_GUID, STATUS, CREATE_DATE, DESCRIPTION and IS_SUBMITTED
        /// are left as they are. The WHERE clause checks only ID, so a submitted draft is updated
        /// the same way.
        /// </summary>
        public static bool UpdateDraftRfq(DbRfq rfq)
        {

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = @"UPDATE T_DRAFT_RFQ
                                               SET NUMBER = @NUMBER,
                                                   NAME = @NAME,
                                                   VENDOR = @VENDOR,
                                                   SHIP_VIA = @SHIP_VIA,
                                                   DELIVER_TO = @DELIVER_TO,
                                                   RESPOND_BY = @RESPOND_BY,
                                                   COMMENT = @COMMENT,
                                                   AUTO_SUBMIT = @AUTO_SUBMIT
                                             WHERE ID = @ID";

                        cmd.Parameters.AddWithValue("@ID", rfq.id);
                        cmd.Parameters.AddWithValue("@NUMBER", rfq.number);
                        cmd.Parameters.AddWithValue("@NAME", rfq.name);
                        cmd.Parameters.AddWithValue("@VENDOR", JsonConvert.SerializeObject(rfq.vendors));
                        cmd.Parameters.AddWithValue("@SHIP_VIA", rfq.ship_via);
                        cmd.Parameters.AddWithValue("@DELIVER_TO", rfq.deliver_to);
                        cmd.Parameters.AddWithValue("@RESPOND_BY", rfq.respond_by);
                        cmd.Parameters.AddWithValue("@COMMENT", rfq.comment);
                        cmd.Parameters.AddWithValue("@AUTO_SUBMIT", rfq.auto_submit);
                        cmd.ExecuteNonQuery();

                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Adds items to an existing draft with the same column mapping as InsertDraftRfq, using
        /// the given id in place of a new header id. No check for the header is made, so the rows
        /// are written even if no header has that id.
        /// </summary>
        public static bool AppendDraftRfqItems(int p_rfqId, RFQ rfq)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = @"INSERT INTO T_DRAFT_RFQ_ITEMS (
                                  RFQ_ID,
                                  QUANTITY,
                                  ORIGINAL_QUANTITY,
                                  INITIAL_QUANTITY,
                                  SIZE,
                                  AD_SIZE,
                                  MATERIAL,
                                  MANUFACTURER,
                                  DESCRIPTION,
                                  MFR_PART_NUMBER,
                                  MFR_ORDER_NUMBER,
                                  ORG_PART_NUMBER,
                                  BRATENEX_CODE,
                                  DATABASE_ID,
                                  WEIGHT,
                                  COST_CODE,
                                  ALLOW_SUBS,
                                  STATUS,
                                  ACTIONS,
                                  SERVICE,
                                  SERVICE_TYPE,
                                  UOM
                              )
                              VALUES (
                                  @RFQ_ID,
                                  @QUANTITY,
                                  @ORIGINAL_QUANTITY,
                                  @INITIAL_QUANTITY,
                                  @SIZE,
                                  @AD_SIZE,
                                  @MATERIAL,
                                  @MANUFACTURER,
                                  @DESCRIPTION,
                                  @MFR_PART_NUMBER,
                                  @MFR_ORDER_NUMBER,
                                  @ORG_PART_NUMBER,
                                  @BRATENEX_CODE,
                                  @DATABASE_ID,
                                  @WEIGHT,
                                  @COST_CODE,
                                  @ALLOW_SUBS,
                                  @STATUS,
                                  @ACTIONS,
                                  @SERVICE,
                                  @SERVICE_TYPE,
                                  @UOM
                              );";


                        foreach (JobItemDetailView item in rfq.job_items)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@RFQ_ID", p_rfqId);
                            cmd.Parameters.AddWithValue("@QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@ORIGINAL_QUANTITY", item.original_quantity);
                            cmd.Parameters.AddWithValue("@INITIAL_QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@SIZE", item.size);
                            cmd.Parameters.AddWithValue("@AD_SIZE", item.ad_size);
                            cmd.Parameters.AddWithValue("@MATERIAL", string.Empty);
                            cmd.Parameters.AddWithValue("@MANUFACTURER", item.mfr_name);
                            cmd.Parameters.AddWithValue("@DESCRIPTION", item.description);
                            cmd.Parameters.AddWithValue("@MFR_PART_NUMBER", item.mfr_part_number);
                            cmd.Parameters.AddWithValue("@MFR_ORDER_NUMBER", string.Empty);
                            cmd.Parameters.AddWithValue("@ORG_PART_NUMBER", item.org_item_id);
                            cmd.Parameters.AddWithValue("@BRATENEX_CODE", item.hph_code);
                            cmd.Parameters.AddWithValue("@DATABASE_ID", item.org_system_id);
                            cmd.Parameters.AddWithValue("@WEIGHT", item.weight);
                            cmd.Parameters.AddWithValue("@COST_CODE", item.material_cost_code_name);
                            cmd.Parameters.AddWithValue("@ALLOW_SUBS", item.allow_substitutes);
                            cmd.Parameters.AddWithValue("@STATUS", string.Empty);
                            cmd.Parameters.AddWithValue("@ACTIONS", item.model_item_guid);
                            cmd.Parameters.AddWithValue("@SERVICE", item.system);
                            cmd.Parameters.AddWithValue("@SERVICE_TYPE", item.service_type);
                            cmd.Parameters.AddWithValue("@UOM", item.uom);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Deletes one item row by its row id as a single statement without a transaction. A
        /// missing row is not an error, and the result is still true.
        /// </summary>
        public static bool DeleteDraftRfqItem(int p_rowId)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = $"DELETE FROM T_DRAFT_RFQ_ITEMS WHERE ID = {p_rowId}";
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Rewrites quantity, original quantity, cost code and substitute flag for each item by
        /// row_id, all in one transaction. INITIAL_QUANTITY again receives quantity, so after an
        /// edit it follows the new QUANTITY. Items whose row_id matches nothing are passed over
        /// without error.
        /// </summary>
        public static bool UpdateDraftRfqItems(List<JobItemDetailView> p_Items)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = @"UPDATE T_DRAFT_RFQ_ITEMS
                                            SET 
                                            QUANTITY = @QUANTITY,
                                            ORIGINAL_QUANTITY = @ORIGINAL_QUANTITY,   
                                            INITIAL_QUANTITY = @INITIAL_QUANTITY,
                                            COST_CODE = @COST_CODE,
                                            ALLOW_SUBS = @ALLOW_SUBS
                                            WHERE ID = @ID";

                        foreach (JobItemDetailView item in p_Items)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@ID", item.row_id);
                            cmd.Parameters.AddWithValue("@QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@ORIGINAL_QUANTITY", item.original_quantity);
                            cmd.Parameters.AddWithValue("@INITIAL_QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@COST_CODE", item.material_cost_code_name);
                            cmd.Parameters.AddWithValue("@ALLOW_SUBS", item.allow_substitutes);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Assembles the outgoing RFQ model for one draft: header fields from T_DRAFT_RFQ, then one
        /// RFQItem per T_DRAFT_RFQ_ITEMS row. The header query skips submitted drafts but the item
        /// query does not. For a submitted or missing header the result keeps default header fields
        /// and a project without a guid, while its items are still filled.
        /// </summary>
        public static RFQ GetDraftRFQForGARRAREN(int p_rfqId)
        {
            RFQ rfq = new RFQ();
            RFQProject project = new RFQProject();
            RFQDelivery delivery = new RFQDelivery();
            RFQDates dates = new RFQDates();
            List<RFQItem> rfqitems = new List<RFQItem>();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {


                    // Get RFQ information
                    cmd.CommandText = $"SELECT * FROM T_DRAFT_RFQ WHERE ID = {p_rfqId} AND IS_SUBMITTED = 0";
                    // The header reader is closed by its using block before the same command gets
                    // new text and runs the item query.
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                rfq.number = rdr["NUMBER"].ToString();
                                rfq.name = rdr["NAME"].ToString();

                                project.garraren_guid = rdr["JOB_GUID"].ToString();
                                rfq.project = project;

                                rfq.vendors = JsonConvert.DeserializeObject<List<Vendor>>(rdr["VENDOR"].ToString());

                                rfq.description = rdr["DESCRIPTION"].ToString();

                                delivery.ship_via = rdr["SHIP_VIA"].ToString();
                                delivery.deliver_to = rdr["DELIVER_TO"].ToString();
                                rfq.delivery = delivery;
                                dates.respond_by = DateTime.Parse(rdr["RESPOND_BY"].ToString());
                                rfq.dates = dates;
                                rfq.user_comment = rdr["COMMENT"].ToString();
                                rfq.auto_submit = bool.Parse(rdr["AUTO_SUBMIT"].ToString());

                            }
                        }
                    }


                    cmd.CommandText = $"SELECT * FROM T_DRAFT_RFQ_ITEMS WHERE RFQ_ID = {p_rfqId}";
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                RFQDesign design = new RFQDesign();
                                design.model_item_guid = rdr["ACTIONS"].ToString();

                                RFQItem rfqitem = new RFQItem();
                                rfqitem.quantity = double.Parse(rdr["QUANTITY"].ToString());
                                rfqitem.allow_substitutes = bool.Parse(rdr["ALLOW_SUBS"].ToString());
                                rfqitem.hph_code = rdr["BRATENEX_CODE"].ToString();
                                rfqitem.org_item_id = rdr["ORG_PART_NUMBER"].ToString();
                                rfqitem.org_system_id = rdr["DATABASE_ID"].ToString();
                                rfqitem.mfr_part_number = rdr["MFR_PART_NUMBER"].ToString();
                                // The item size sent out is AD_SIZE, not SIZE, and the item's
                                // design carries the model guid stored in ACTIONS.
                                rfqitem.size = rdr["AD_SIZE"].ToString();
                                rfqitem.description = rdr["DESCRIPTION"].ToString();
                                rfqitem.mfr_name = rdr["MANUFACTURER"].ToString();
                                // Every item shares the one RFQProject instance that is also set
                                // on the header, so a change made through any item shows on all of
                                // them.
                                rfqitem.project = project;
                                rfqitem.design = design;

                                rfqitems.Add(rfqitem);

                            }
                        }
                    }
                    rfq.items = rfqitems;
                }
                cn.Close();
            }
            return rfq;
        }

        /// <summary>
        /// After this, the GetRfq overloads and GetDraftRFQForGARRAREN no longer return the header,
        /// because they filter on IS_SUBMITTED = 0.
        /// </summary>
        public static bool MarkRFQSent(int p_rfqId)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        // Sets IS_SUBMITTED on the header only. Its items keep their rows and
                        // still appear in GetDraftRfqItems and in the JOB_ITEMS RFQ flags.
                        cmd.CommandText = @"UPDATE T_DRAFT_RFQ
                                            SET 
                                            IS_SUBMITTED = 1
                                            WHERE ID = @ID";

                        cmd.Parameters.AddWithValue("@ID", p_rfqId);

                        cmd.ExecuteNonQuery();
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Stores one row per model guid, all tagged with the same job and source; a guid repeated
        /// in the list becomes a repeated row. DELETED_JOB_ITEMS reports a 'GARRAREN' row only when
        /// no row from another source has the same job and model guid. A job therefore needs both
        /// sets inserted, under different source values, before that query runs.
        /// </summary>
        public static bool InsertTempJobCompare(List<string> modelGuids, string jobGuid, string source)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        cmd.CommandText = @"INSERT INTO T_JOB_COMPARE_TEMP (
                                                                     MODEL_GUID,
                                                                     JOB_GUID,
                                                                     SOURCE) 
                                                              VALUES ( 
                                                                      @MODEL_GUID,
                                                                      @JOB_GUID,
                                                                      @SOURCE)";

                        foreach (var item in modelGuids)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@MODEL_GUID", item);
                            cmd.Parameters.AddWithValue("@JOB_GUID", jobGuid);
                            cmd.Parameters.AddWithValue("@SOURCE", source);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Caches the items of one job in T_JOB_DETAILS_TEMP, which GetJobItems, GetInitialFilters
        /// and GetItemFilters read. Rows from earlier calls stay until Cleanup, and all inserts of
        /// one call commit together. PRICE_LIST and ORG_ITEM_ID are the values the JOB_ITEMS query
        /// joins on to find prices and RFQ flags.
        /// </summary>
        public static bool InsertTempJobItems(List<JobItemDetailView> items, string jobGuid)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {

                        cmd.CommandText = @"INSERT INTO T_JOB_DETAILS_TEMP (
                                   MODEL_GUID,
                                   JOB_GUID,
                                   QUANTITY,
                                   UOM,
                                   SIZE,
                                   AD_SIZE,
                                   DESCRIPTION,
                                   MANUFACTURER,
                                   MFR_PART_NUMBER,
                                   ORG_ITEM_ID,
                                   BRATENEX_CODE,
                                   SYSTEM_ID,
                                   WEIGHT,
                                   WEIGHT_UOM,
                                   COST_CODE,
                                   ALLOW_SUBSTITUTES,
                                   SYSTEM,
                                   SERVICE_TYPE,
                                   IS_STRAIGHT,
                                   PRICE_LIST,
                                   PARENT,
                                   HAS_ANCILLARIES,
                                   SOURCE,
                                   MATERIAL,
                                   SPOOL,
                                   ZONE
                               )
                               VALUES (
                                   @MODEL_GUID,
                                   @JOB_GUID,
                                   @QUANTITY,
                                   @UOM,
                                   @SIZE,
                                   @AD_SIZE,
                                   @DESCRIPTION,
                                   @MANUFACTURER,
                                   @MFR_PART_NUMBER,
                                   @ORG_ITEM_ID,
                                   @BRATENEX_CODE,
                                   @SYSTEM_ID,
                                   @WEIGHT,
                                   @WEIGHT_UOM,
                                   @COST_CODE,
                                   @ALLOW_SUBSTITUTES,
                                   @SYSTEM,
                                   @SERVICE_TYPE,
                                   @IS_STRAIGHT,
                                   @PRICE_LIST,
                                   @PARENT,
                                   @HAS_ANCILLARIES,
                                   @SOURCE,
                                   @MATERIAL,
                                   @SPOOL,
                                   @ZONE
                               )";

                        foreach (var item in items)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@MODEL_GUID", item.model_item_guid);
                            cmd.Parameters.AddWithValue("@JOB_GUID", jobGuid);
                            cmd.Parameters.AddWithValue("@QUANTITY", item.quantity);
                            cmd.Parameters.AddWithValue("@UOM", item.uom);
                            cmd.Parameters.AddWithValue("@SIZE", item.size);
                            cmd.Parameters.AddWithValue("@AD_SIZE", item.ad_size);
                            cmd.Parameters.AddWithValue("@DESCRIPTION", item.description);
                            cmd.Parameters.AddWithValue("@MANUFACTURER", item.mfr_name);
                            cmd.Parameters.AddWithValue("@MFR_PART_NUMBER", item.mfr_part_number);
                            cmd.Parameters.AddWithValue("@ORG_ITEM_ID", item.org_item_id);
                            cmd.Parameters.AddWithValue("@BRATENEX_CODE", item.hph_code);
                            cmd.Parameters.AddWithValue("@SYSTEM_ID", item.org_system_id);
                            cmd.Parameters.AddWithValue("@WEIGHT", item.weight);
                            cmd.Parameters.AddWithValue("@WEIGHT_UOM", item.weight_uom);
                            cmd.Parameters.AddWithValue("@COST_CODE", item.material_cost_code_name);
                            cmd.Parameters.AddWithValue("@ALLOW_SUBSTITUTES", item.allow_substitutes);
                            cmd.Parameters.AddWithValue("@SYSTEM", item.system);
                            cmd.Parameters.AddWithValue("@SERVICE_TYPE", item.service_type);
                            cmd.Parameters.AddWithValue("@IS_STRAIGHT", item.is_straight);
                            cmd.Parameters.AddWithValue("@PRICE_LIST", item.price_list);
                            cmd.Parameters.AddWithValue("@PARENT", item.parent);
                            cmd.Parameters.AddWithValue("@HAS_ANCILLARIES", item.has_ancillaries);
                            cmd.Parameters.AddWithValue("@SOURCE", item.source);
                            cmd.Parameters.AddWithValue("@MATERIAL", item.material);
                            cmd.Parameters.AddWithValue("@SPOOL", item.spool);
                            cmd.Parameters.AddWithValue("@ZONE", item.zone);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    }
                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Returns all cached job items, priced and flagged by the JOB_ITEMS text, which
        /// LoadQueriesDictionary must have added. original_quantity and initial_quantity are both
        /// set from QUANTITY. Parse runs on several columns of each row, so a NULL in QUANTITY,
        /// WEIGHT or a flag column reads as empty text and throws. The price columns are covered by
        /// IFNULL in the query.
        /// </summary>
        public static List<JobItemDetailView> GetJobItems()
        {
            var items = new List<JobItemDetailView>();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();

                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = queriesDictionary["JOB_ITEMS"];
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            JobItemDetailView item = new JobItemDetailView()
                            {
                                model_item_guid = rdr["MODEL_GUID"].ToString(),
                                quantity = double.Parse(rdr["QUANTITY"].ToString()),
                                uom = rdr["UOM"].ToString(),
                                size = rdr["SIZE"].ToString(),
                                ad_size = rdr["AD_SIZE"].ToString(),
                                description = rdr["DESCRIPTION"].ToString(),
                                mfr_name = rdr["MANUFACTURER"].ToString(),
                                mfr_part_number = rdr["MFR_PART_NUMBER"].ToString(),
                                org_item_id = rdr["ORG_ITEM_ID"].ToString(),
                                hph_code = rdr["BRATENEX_CODE"].ToString(),
                                org_system_id = rdr["SYSTEM_ID"].ToString(),
                                weight = double.Parse(rdr["WEIGHT"].ToString()),
                                weight_uom = rdr["WEIGHT_UOM"].ToString(),
                                material_cost_code_name = rdr["COST_CODE"].ToString(),
                                allow_substitutes = bool.Parse(rdr["ALLOW_SUBSTITUTES"].ToString()),
                                system = rdr["SYSTEM"].ToString(),
                                service_type = rdr["SERVICE_TYPE"].ToString(),
                                is_straight = bool.Parse(rdr["IS_STRAIGHT"].ToString()),
                                price_list = rdr["PRICE_LIST"].ToString(),
                                price = double.Parse(rdr["PRICE"].ToString()),
                                multiplier = double.Parse(rdr["MP_VALUE"].ToString()),
                                unit_price = double.Parse(rdr["UNIT_PRICE"].ToString()),
                                extended_price = double.Parse(rdr["EXT_PRICE"].ToString()),
                                original_quantity = double.Parse(rdr["QUANTITY"].ToString()),  
                                initial_quantity = double.Parse(rdr["QUANTITY"].ToString()),
                                is_in_rfq = int.Parse(rdr["OnRfq"].ToString()),
                                is_in_rfq2 = int.Parse(rdr["OnRfq2"].ToString()),
                                parent = rdr["PARENT"].ToString(),
                                has_ancillaries = bool.Parse(rdr["HAS_ANCILLARIES"].ToString()),
                          
                            };

                            items.Add(item);
                        }
                    }
                }
                cn.Close();
            }

            return items;
        }

        /// <summary>
        /// Returns six filter levels in a fixed order: Service, Service Type, Source, Material,
        /// Spool and Zone. Each holds the sorted distinct non-null values of its column in the
        /// cached job items. A level with no values keeps Values unset, because the list is created
        /// only when the reader has rows, yet the level is still added.
        /// </summary>
        public static List<ItemFilter> GetInitialFilters()
        {
            List<ItemFilter> filters = new List<ItemFilter>();
            // The first ItemFilter is created here and filled as level 1. Each later level starts
            // with a new object, so no two levels share a Values list.
            ItemFilter filter = new ItemFilter();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    #region Filter levels
                    cmd.CommandText = @"SELECT DISTINCT SYSTEM FROM T_JOB_DETAILS_TEMP WHERE SYSTEM IS NOT NULL ORDER BY SYSTEM";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter.Level = 1;
                        filter.Header = "Service";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    cmd.CommandText = @"SELECT DISTINCT SERVICE_TYPE FROM T_JOB_DETAILS_TEMP WHERE SERVICE_TYPE IS NOT NULL ORDER BY SERVICE_TYPE";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter = new ItemFilter();
                        filter.Level = 2;
                        filter.Header = "Service Type";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    cmd.CommandText = @"SELECT DISTINCT SOURCE FROM T_JOB_DETAILS_TEMP WHERE SOURCE IS NOT NULL ORDER BY SOURCE";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter = new ItemFilter();
                        filter.Level = 3;
                        filter.Header = "Source";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    cmd.CommandText = @"SELECT DISTINCT MATERIAL FROM T_JOB_DETAILS_TEMP WHERE MATERIAL IS NOT NULL ORDER BY MATERIAL";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter = new ItemFilter();
                        filter.Level = 4;
                        filter.Header = "Material";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    cmd.CommandText = @"SELECT DISTINCT SPOOL FROM T_JOB_DETAILS_TEMP WHERE SPOOL IS NOT NULL ORDER BY SPOOL";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter = new ItemFilter();
                        filter.Level = 5;
                        filter.Header = "Spool";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    cmd.CommandText = @"SELECT DISTINCT ZONE FROM T_JOB_DETAILS_TEMP WHERE ZONE IS NOT NULL ORDER BY ZONE";
                    using (var rdr = cmd.ExecuteReader())
                    {
                        filter = new ItemFilter();
                        filter.Level = 6;
                        filter.Header = "Zone";
                        if (rdr.HasRows) { filter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            filter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(filter);
                    }
                    #endregion
                }
                cn.Close();
            }

            return filters;
        }



        /// <summary>
        /// Recomputes the six levels from the current selection, where index 0 holds the selected
        /// services and index 1 the selected service types. Services are narrowed by the selected
        /// types and types by the selected services. Source, material, spool and zone are narrowed
        /// by the selected types only. Entries 0 and 1 need non-null Values, since both are
        /// iterated without a check. The result keeps the order and headers of GetInitialFilters.
        /// </summary>
        public static List<ItemFilter> GetItemFilters(List<ItemFilter> filter)
        {
            List<ItemFilter> filters = new List<ItemFilter>();
            ItemFilter itemFilter = new ItemFilter();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    #region Filter levels
                    // The service list is narrowed by the service types chosen in filter[1]. With
                    // none chosen, every non-null SYSTEM is listed.
                    var serviceQuery = @"SELECT DISTINCT SYSTEM FROM T_JOB_DETAILS_TEMP WHERE SYSTEM IS NOT NULL {0}";
                    string serviceTypeCondition = " ";
                    if (filter[1].Values != null && filter[1].Values.Count > 0)
                    {
                        foreach (var item in filter[1].Values)
                        {
                            serviceTypeCondition += "'" + item?.Replace("'", "''") + "',";
                        }
                    }
                    // The list starts as a space and gains one quoted, comma-terminated item per
                    // value, with single quotes doubled, so a trailing comma means there was at
                    // least one value. [Supply, Return] builds " 'Supply','Return',", which
                    // becomes " AND SERVICE_TYPE IN ( 'Supply','Return')". With no values the
                    // string is a lone space and the condition is dropped.
                    if (serviceTypeCondition.Substring(serviceTypeCondition.Length - 1, 1) == ",")
                    {
                        serviceTypeCondition = " AND SERVICE_TYPE IN (" + serviceTypeCondition.Substring(0, serviceTypeCondition.Length - 1) + ")";
                    }
                    else
                    {
                        serviceTypeCondition = string.Empty;
                    }
                    serviceQuery = string.Format(serviceQuery, serviceTypeCondition) + " ORDER BY SYSTEM";

                    // The type list is narrowed by the services chosen in filter[0]. The condition
                    // here has no leading space because the space before {0} in the template
                    // supplies it.
                    var serviceTypeQuery = @"SELECT DISTINCT SERVICE_TYPE FROM T_JOB_DETAILS_TEMP WHERE SERVICE_TYPE IS NOT NULL {0}";
                    string serviceCondition = " ";
                    foreach (var item in filter[0].Values)
                    {
                        serviceCondition += "'" + item?.Replace("'", "''") + "',";
                    }
                    if (serviceCondition.Substring(serviceCondition.Length - 1, 1) == ",")
                    {
                        serviceCondition = "AND SYSTEM IN (" + serviceCondition.Substring(0, serviceCondition.Length - 1) + ")";
                    }
                    else
                    {
                        serviceCondition = string.Empty;
                    }
                    serviceTypeQuery = string.Format(serviceTypeQuery, serviceCondition) + " ORDER BY SERVICE_TYPE";

                    // A subquery for the selected service types, or all non-null types when none
                    // is selected. Used with IN below, it drops rows whose SERVICE_TYPE is NULL
                    // from the source, material, spool and zone lists even when nothing is
                    // selected.
                    var serviceTypeSubquery = @"SELECT DISTINCT SERVICE_TYPE FROM T_JOB_DETAILS_TEMP WHERE SERVICE_TYPE IS NOT NULL {0}";
                    string subqueryCondition = " ";
                    foreach (var item in filter[1].Values)
                    {
                        subqueryCondition += "'" + item?.Replace("'", "''") + "',";
                    }
                    if (subqueryCondition.Substring(subqueryCondition.Length - 1, 1) == ",")
                    {
                        subqueryCondition = "AND SERVICE_TYPE IN (" + subqueryCondition.Substring(0, subqueryCondition.Length - 1) + ")";
                    }
                    else
                    {
                        subqueryCondition = string.Empty;
                    }
                    serviceTypeSubquery = string.Format(serviceTypeSubquery, subqueryCondition);


                    // These four lists are narrowed through the type subquery and not by the
                    // selected services, so choosing a service alone does not shrink them.
                    var sourceQuery = @"SELECT DISTINCT SOURCE FROM T_JOB_DETAILS_TEMP WHERE SOURCE IS NOT NULL AND SERVICE_TYPE IN (" + serviceTypeSubquery + ") ORDER BY SOURCE";
                    var materialQuery = @"SELECT DISTINCT MATERIAL FROM T_JOB_DETAILS_TEMP WHERE MATERIAL IS NOT NULL AND SERVICE_TYPE IN (" + serviceTypeSubquery + ") ORDER BY MATERIAL";
                    var spoolQuery = @"SELECT DISTINCT SPOOL FROM T_JOB_DETAILS_TEMP WHERE SPOOL IS NOT NULL AND SERVICE_TYPE IN (" + serviceTypeSubquery + ") ORDER BY SPOOL";
                    var zoneQuery = @"SELECT DISTINCT ZONE FROM T_JOB_DETAILS_TEMP WHERE ZONE IS NOT NULL AND SERVICE_TYPE IN (" + serviceTypeSubquery + ") ORDER BY ZONE";

                    cmd.CommandText = serviceQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter.Level = 1;
                        itemFilter.Header = "Service";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }

                    cmd.CommandText = serviceTypeQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter = new ItemFilter();
                        itemFilter.Level = 2;
                        itemFilter.Header = "Service Type";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }

                    cmd.CommandText = sourceQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter = new ItemFilter();
                        itemFilter.Level = 3;
                        itemFilter.Header = "Source";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }

                    cmd.CommandText = materialQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter = new ItemFilter();
                        itemFilter.Level = 4;
                        itemFilter.Header = "Material";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }

                    cmd.CommandText = spoolQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter = new ItemFilter();
                        itemFilter.Level = 5;
                        itemFilter.Header = "Spool";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }

                    cmd.CommandText = zoneQuery;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        itemFilter = new ItemFilter();
                        itemFilter.Level = 6;
                        itemFilter.Header = "Zone";
                        if (rdr.HasRows) { itemFilter.Values = new List<string>(); }
                        while (rdr.Read())
                        {
                            //rdr[0] is the value
                            itemFilter.Values.Add(rdr[0].ToString());
                        }
                        filters.Add(itemFilter);
                    }
                    #endregion
                }
                cn.Close();
            }

            return filters;
        }



        /// <summary>
        /// Returns cached job items filtered by the six levels. The service and service type
        /// selections are ANDed. The source, material, spool and zone selections are ORed together
        /// inside one bracket that is ANDed with the rest. An empty level adds no condition. All
        /// six entries need non-null Values, since each Count is read without a check.
        /// </summary>
        public static List<JobItemDetailView> GetJobItems(List<ItemFilter> filter)
        {
            var whereClause = " WHERE ";

            var itemFilter = filter[0];
            if (itemFilter.Values.Count > 0)
            {
                // Each level appends its IN list with a placeholder and then formats the values
                // in. Services [S1, S2] give " WHERE SYSTEM IN ( 'S1','S2') AND". The trailing AND
                // is removed at the end when nothing follows it.
                whereClause += "SYSTEM IN ({0}) AND";
                string system = " ";
                foreach (var item in itemFilter.Values)
                {
                    system += "'" + item?.Replace("'", "''") + "',";
                }
                if (system.Substring(system.Length - 1, 1) == ",")
                {
                    system = system.Substring(0, system.Length - 1);
                }
                else
                {
                    system = string.Empty;
                }

                whereClause = string.Format(whereClause, system);
            }

            itemFilter = filter[1];
            if (itemFilter.Values.Count > 0)
            {
                whereClause += " SERVICE_TYPE IN ({0}) AND";
                string type = " ";
                foreach (var item in itemFilter.Values)
                {
                    type += "'" + item?.Replace("'", "''") + "',";
                }
                if (type.Substring(type.Length - 1, 1) == ",")
                {
                    type = type.Substring(0, type.Length - 1);
                }
                else
                {
                    type = string.Empty;
                }

                whereClause = string.Format(whereClause, type);
            }

            // Source, material, spool and zone go into orBlock, each followed by OR. Source [X]
            // with zone [Z] builds " SOURCE IN ( 'X') OR ZONE IN ( 'Z') OR" before trimming.
            var bracket = " ({0})";
            var orBlock = "";

            itemFilter = filter[2];
            if (itemFilter.Values.Count > 0)
            {
                orBlock += " SOURCE IN ({0}) OR";

                string source = " ";
                foreach (var item in itemFilter.Values)
                {
                    source += "'" + item?.Replace("'", "''") + "',";
                }
                if (source.Substring(source.Length - 1, 1) == ",")
                {
                    source = source.Substring(0, source.Length - 1);
                }
                else
                {
                    source = string.Empty;
                }

                orBlock = string.Format(orBlock, source);
            }

            itemFilter = filter[3];
            if (itemFilter.Values.Count > 0)
            {
                orBlock += " MATERIAL IN ({0}) OR";

                string material = " ";
                foreach (var item in itemFilter.Values)
                {
                    material += "'" + item?.Replace("'", "''") + "',";
                }
                if (material.Substring(material.Length - 1, 1) == ",")
                {
                    material = material.Substring(0, material.Length - 1);
                }
                else
                {
                    material = string.Empty;
                }

                orBlock = string.Format(orBlock, material);
            }

            itemFilter = filter[4];
            if (itemFilter.Values.Count > 0)
            {
                orBlock += " SPOOL IN ({0}) OR";

                string spool = " ";
                foreach (var item in itemFilter.Values)
                {
                    spool += "'" + item?.Replace("'", "''") + "',";
                }
                if (spool.Substring(spool.Length - 1, 1) == ",")
                {
                    spool = spool.Substring(0, spool.Length - 1);
                }
                else
                {
                    spool = string.Empty;
                }

                orBlock = string.Format(orBlock, spool);
            }

            itemFilter = filter[5];
            if (itemFilter.Values.Count > 0)
            {
                orBlock += " ZONE IN ({0}) OR";

                string zone = " ";
                foreach (var item in itemFilter.Values)
                {
                    zone += "'" + item?.Replace("'", "''") + "',";
                }
                if (zone.Substring(zone.Length - 1, 1) == ",")
                {
                    zone = zone.Substring(0, zone.Length - 1);
                }
                else
                {
                    zone = string.Empty;
                }

                orBlock = string.Format(orBlock, zone);
            }

            // Trims the final OR and wraps the rest in parentheses, so the OR group acts as one
            // term next to the ANDed service conditions. Continuing the example, bracket becomes "
            // ( SOURCE IN ( 'X') OR ZONE IN ( 'Z') )".
            if (orBlock != "" && orBlock.Substring(orBlock.Length - 2, 2) == "OR")
            {
                orBlock = orBlock.Substring(0, orBlock.Length - 2);
            }
            if (orBlock != "")
            {
                bracket = string.Format(bracket, orBlock);
            }
            else
            {
                bracket = "";
            }

            whereClause += bracket;
            // When the bracket is empty, the clause may end in AND from the service levels, and
            // that AND is cut off. Otherwise the AND joins the bracket, giving for example " WHERE
            // SYSTEM IN ( 'S1') AND ( SOURCE IN ( 'X') )". With no selection at all, the bare "
            // WHERE " is dropped next.
            if (whereClause.Substring(whereClause.Length - 3, 3) == "AND")
            {
                whereClause = whereClause.Substring(0, whereClause.Length - 3);
            }
            if (whereClause == " WHERE ")
            {
                whereClause = string.Empty;
            }

            var items = new List<JobItemDetailView>();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();

                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    // The clause is appended after the last LEFT JOIN of the JOB_ITEMS text, so it
                    // filters the joined result. The unprefixed SYSTEM, SERVICE_TYPE, SOURCE,
                    // MATERIAL, SPOOL and ZONE names must stay unambiguous across the joined
                    // tables.
                    cmd.CommandText = queriesDictionary["JOB_ITEMS"] + whereClause;
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            JobItemDetailView item = new JobItemDetailView()
                            {
                                model_item_guid = rdr["MODEL_GUID"].ToString(),
                                quantity = double.Parse(rdr["QUANTITY"].ToString()),
                                uom = rdr["UOM"].ToString(),
                                size = rdr["SIZE"].ToString(),
                                ad_size = rdr["AD_SIZE"].ToString(),
                                description = rdr["DESCRIPTION"].ToString(),
                                mfr_name = rdr["MANUFACTURER"].ToString(),
                                mfr_part_number = rdr["MFR_PART_NUMBER"].ToString(),
                                org_item_id = rdr["ORG_ITEM_ID"].ToString(),
                                hph_code = rdr["BRATENEX_CODE"].ToString(),
                                org_system_id = rdr["SYSTEM_ID"].ToString(),
                                weight = double.Parse(rdr["WEIGHT"].ToString()),
                                weight_uom = rdr["WEIGHT_UOM"].ToString(),
                                material_cost_code_name = rdr["COST_CODE"].ToString(),
                                allow_substitutes = bool.Parse(rdr["ALLOW_SUBSTITUTES"].ToString()),
                                system = rdr["SYSTEM"].ToString(),
                                service_type = rdr["SERVICE_TYPE"].ToString(),
                                is_straight = bool.Parse(rdr["IS_STRAIGHT"].ToString()),
                                price_list = rdr["PRICE_LIST"].ToString(),
                                price = double.Parse(rdr["PRICE"].ToString()),
                                multiplier = double.Parse(rdr["MP_VALUE"].ToString()),
                                unit_price = double.Parse(rdr["UNIT_PRICE"].ToString()),
                                extended_price = double.Parse(rdr["EXT_PRICE"].ToString()),
                                original_quantity = double.Parse(rdr["QUANTITY"].ToString()),
                                initial_quantity = double.Parse(rdr["QUANTITY"].ToString()),
                                is_in_rfq = int.Parse(rdr["OnRfq"].ToString()),
                                is_in_rfq2 = int.Parse(rdr["OnRfq2"].ToString()),
                                parent = rdr["PARENT"].ToString(),
                                has_ancillaries = bool.Parse(rdr["HAS_ANCILLARIES"].ToString()),
                            };

                            items.Add(item);
                        }
                    }
                }
                cn.Close();
            }

            return items;
        }

        /// <summary>
        /// Runs DELETED_JOB_ITEMS and maps each model guid to Id and each job guid to JobId. It
        /// needs LoadQueriesDictionary and the compare rows written by InsertTempJobCompare.
        /// </summary>
        public static List<DeletedJobItems> GetDeletedJobItemsDataSet()
        {
            var items = new List<DeletedJobItems>();

            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();

                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = queriesDictionary["DELETED_JOB_ITEMS"];
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            DeletedJobItems item = new DeletedJobItems()
                            {
                                Id = rdr["MODEL_GUID"].ToString(),
                                JobId = rdr["JOB_GUID"].ToString(),

                            };

                            items.Add(item);
                        }
                    }
                }
                cn.Close();
            }

            return items;
        }

        /// <summary>
        /// Caches product entry prices per price list for the JOB_ITEMS join, adding to rows
        /// already in the table until ClearProductEntriesTemp or CleanProductEntries empties it.
        /// Only DATABASE_ID, PRICE_LIST_NAME and PRICE are written. MULTIPLIER_VALUE is left to the
        /// table's default for columns not given.
        /// </summary>
        public static bool InsertProductEntriesTemp(Dictionary<string, PriceList> priceLists)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = @"INSERT INTO T_PRODUCT_ENTRIES_TEMP (
                                                                     DATABASE_ID,
                                                                     PRICE_LIST_NAME,
                                                                     PRICE) 
                                                              VALUES ( 
                                                                      @DATABASE_ID,
                                                                      @PRICE_LIST_NAME,
                                                                      @PRICE
                                                                      )";

                    foreach (var priceList in priceLists)
                    {
                        // Each price list commits in its own transaction, so a failure part-way
                        // keeps the lists already committed. A null PriceList value writes nothing
                        // but still commits an empty transaction.
                        using (SQLiteTransaction tr = cn.BeginTransaction())
                        {
                            PriceList pl = priceList.Value;
                            if (pl != null)
                            {
                                foreach (var item in pl.Products)
                                {
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@DATABASE_ID", item.DatabaseId);
                                    cmd.Parameters.AddWithValue("@PRICE_LIST_NAME", priceList.Key);
                                    cmd.Parameters.AddWithValue("@PRICE", item.Value);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            tr.Commit();
                        }
                    }


                }
                cn.Close();
            }
            return true;
        }

        /// <summary>
        /// Deletes every cached product entry without VACUUM, so the file keeps its size.
        /// CleanProductEntries does the same delete and also vacuums.
        /// </summary>
        public static bool ClearProductEntriesTemp()
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "DELETE FROM T_PRODUCT_ENTRIES_TEMP;";
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }

            return true;
        }

        #region Upgrade Database

        /// <summary>
        /// Steps the schema from the stored version up to the target one version at a time, running
        /// the script for each number in order: stored 3015 and target 3018 run 3016, 3017 and
        /// 3018. A target at or below the stored version runs nothing. Every step needs a key in
        /// upgradeDictionary. When no version is stored, GetDatabaseVersion gives 0, so the first
        /// key looked up is "1".
        /// </summary>
        public static bool UpgradeDatabase(int version)
        {
            int dbVersion = GetDatabaseVersion();
            while (version > dbVersion)
            {
                dbVersion++;
                RunUpgradeCommand(dbVersion);
            }

            return true;
        }

        /// <summary>
        /// Upgrade scripts keyed by version number as text. RunUpgradeCommand looks them up with
        /// the indexer, so a missing key throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> upgradeDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Rebuilds the script table on every call. Each of the five scripts records its own number
        /// as DatabaseVersion. That is what lets UpgradeDatabase resume: once a step completes,
        /// GetDatabaseVersion reports that step.
        /// </summary>
        public static void LoadUpgradeDictionary()
        {
            upgradeDictionary = new Dictionary<string, string>();
            if (upgradeDictionary.Count == 0)
            {
                upgradeDictionary.Add("3014", "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('DatabaseVersion', '3014');");
                upgradeDictionary.Add("3015", "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('DatabaseVersion', '3015');");
                upgradeDictionary.Add("3016", "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('DatabaseVersion', '3016');");
                upgradeDictionary.Add("3017", "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('DatabaseVersion', '3017');");
                upgradeDictionary.Add("3018", "INSERT OR REPLACE INTO T_CONFIGURATION (CONFIG_KEY, CONFIG_VALUE) VALUES ('DatabaseVersion', '3018');");
            }

        }

        /// <summary>
        /// Reads DatabaseVersion from T_CONFIGURATION and returns the first non-empty value parsed
        /// by int.Parse. A missing or empty value gives 0, and a non-numeric one throws.
        /// </summary>
        public static int GetDatabaseVersion()
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT CONFIG_VALUE FROM T_CONFIGURATION WHERE CONFIG_KEY = 'DatabaseVersion'";
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            while (rdr.Read())
                            {
                                if (!string.IsNullOrEmpty(rdr[0].ToString()))
                                {
                                    return int.Parse(rdr[0].ToString());
                                }
                            }
                        }
                    }
                }
                cn.Close();
            }
            return 0;
        }

        /// <summary>
        /// Runs the script for one version on its own connection without an explicit transaction. A
        /// version with no script throws before anything is executed.
        /// </summary>
        public static void RunUpgradeCommand(int version)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = upgradeDictionary[version.ToString()];
                    cmd.ExecuteNonQuery();

                }
                cn.Close();
            }
        }

        /// <summary>
        /// Returns the LAST_LOGIN text for a user, or an empty string when there is no row. A NULL
        /// value reads as DBNull, whose text is also empty.
        /// </summary>
        public static string GetLastLogin(string username)
        {
            string lastLogin = string.Empty;
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT LAST_LOGIN FROM T_LOGINS WHERE USERNAME = @Username";
                    cmd.Parameters.AddWithValue("@Username", username);
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            if (rdr[0] != null)
                            {
                                lastLogin = rdr[0].ToString();
                            }

                        }
                    }
                }
                cn.Close();
            }
            return lastLogin;
        }

        /// <summary>
        /// Stores the current local date as text in a long month-name pattern formatted with the
        /// current culture. The value is meant for display, not for sorting or parsing, and
        /// GetLastLogin returns it exactly as stored.
        /// </summary>
        public static void UpdateLastLogin(string username)
        {
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();
                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    string newDate = DateTime.Now.ToString("MMMM d, yyyy");
                    cmd.CommandText = @"INSERT OR REPLACE INTO T_LOGINS (USERNAME, LAST_LOGIN) VALUES (@Username, @LastLogin)";
                    cmd.Parameters.AddWithValue("@Username", username);
                    cmd.Parameters.AddWithValue("@LastLogin", newDate);
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }
        }
        #endregion

        /// <summary>
        /// Stages Fabrication product entries under a session id in T_PRICE_UPDATES_ITEMS. It tags
        /// user-managed, described and project-used items, commits, and then returns the named
        /// query from queriesDictionary. The named queries do not filter by PriceUpdateId, so the
        /// returned table covers every row in T_PRICE_UPDATES_ITEMS, including earlier sessions and
        /// staged updates, unless Cleanup ran before.
        /// </summary>
        public static DataTable PrepareItemsList(string p_sessionId, Dictionary<string, ReadOnlyCollection<ProductEntry>> p_autodeskProductEntries, ObservableCollection<ProductDefinition> p_productDefinitions, List<ManagedByUserItems> p_managedByUserItems, List<JobItemDetailView> p_projectItems, string p_ReturnQueryName)
        {
            var dt = new DataTable();
            using (var cn = new SQLiteConnection(cns))
            {
                cn.Open();

                using (SQLiteCommand cmd = cn.CreateCommand())
                {
                    // Step 1 Insert Autodesk Items
                    using (SQLiteTransaction tr = cn.BeginTransaction())
                    {
                        // Unlike InsertPriceUpdateItems, this insert leaves out UpdateStatusCode,
                        // so rows start with the column's default. OrgId is bound by AddWithValue
                        // with the entry's own type.
                        cmd.CommandText = @"INSERT INTO T_PRICE_UPDATES_ITEMS (PriceUpdateId, OrgId, ADDate, ADStatus, ADValue, PriceListName) 
                                                                       VALUES (@PriceUpdateId, @OrgId, @ADDate, @ADStatus, @ADValue, @PriceListName)";
                        foreach (var pricelist in p_autodeskProductEntries)
                        {
                            foreach (ProductEntry pe in pricelist.Value)
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@PriceUpdateId", p_sessionId);
                                cmd.Parameters.AddWithValue("@OrgId", pe.DatabaseId);
                                cmd.Parameters.AddWithValue("@ADDate", pe.Date);
                                cmd.Parameters.AddWithValue("@ADStatus", pe.Status == ProductEntryStatus.Active ? "A" : pe.Status == ProductEntryStatus.Discontinued ? "D" : "P");
                                cmd.Parameters.AddWithValue("@ADValue", pe.Value);
                                cmd.Parameters.AddWithValue("@PriceListName", pricelist.Key);

                                cmd.ExecuteNonQuery();
                            }
                        }

                        // Step 2 Update Status and Effective Date for Matching Items
                        foreach (ManagedByUserItems mbu in p_managedByUserItems)
                        {
                            // The statement gives code 100 to rows with the item's unique_id; the
                            // POA, D and USER queries read that code as user management. It also
                            // stores effective and expiration values from the first price_types
                            // entry, so that list must not be empty.
                            cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UpdateStatusCode = @UpdateStatusCode, DateEffective = @DateEffective,
                                                                                 DateExpiration = @DateExpiration
                                                                             WHERE OrgId = @OrgId AND PriceUpdateId = @PriceUpdateId";

                            cmd.Parameters.AddWithValue("@UpdateStatusCode", 100);
                            // One specific literal in effective or expiration is swapped for a
                            // fixed literal before storing. Every other value is stored as
                            // received.
                            cmd.Parameters.AddWithValue("@DateEffective", mbu.price_types[0].effective == "2020-00-31" ? "2020-12-31" : mbu.price_types[0].effective);
                            cmd.Parameters.AddWithValue("@DateExpiration", mbu.price_types[0].expiration == "2020-00-31" ? "2020-12-31" : mbu.price_types[0].expiration);
                            cmd.Parameters.AddWithValue("@OrgId", mbu.unique_id);
                            cmd.Parameters.AddWithValue("@PriceUpdateId", p_sessionId);
                            cmd.ExecuteNonQuery();
                        }

                        // Step 3 Insert Description for those POA items
                        foreach (ProductDefinition pd in p_productDefinitions)
                        {
                            // Copies the definition's Description onto rows whose OrgId equals the
                            // definition Id. Step 1 writes no description, so rows without a
                            // definition keep none.
                            cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET Description = @Description
                                                                             WHERE OrgId = @OrgId AND PriceUpdateId = @PriceUpdateId";

                            cmd.Parameters.AddWithValue("@Description", pd.Description);
                            cmd.Parameters.AddWithValue("@OrgId", pd.Id);
                            cmd.Parameters.AddWithValue("@PriceUpdateId", p_sessionId);
                            cmd.ExecuteNonQuery();
                        }

                        // Step 4 Match those items in use at project level
                        foreach (JobItemDetailView ji in p_projectItems)
                        {
                            // UImage serves as a marker here: rows whose OrgId appears among the
                            // project items get '500', which the _P queries filter on.
                            cmd.CommandText = @"UPDATE T_PRICE_UPDATES_ITEMS SET UImage = @UImage
                                                                             WHERE OrgId = @OrgId AND PriceUpdateId = @PriceUpdateId";

                            cmd.Parameters.AddWithValue("@UImage", "500");
                            cmd.Parameters.AddWithValue("@OrgId", ji.org_system_id);
                            cmd.Parameters.AddWithValue("@PriceUpdateId", p_sessionId);
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();

                    }

                    // The query text is looked up by name with FirstOrDefault, so an unknown name
                    // gives a null text rather than KeyNotFoundException. The query runs on the
                    // same connection after the commit, so it sees the rows just written.
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(queriesDictionary.FirstOrDefault(k => k.Key == p_ReturnQueryName).Value, cn))
                    {
                        adapter.Fill(dt);
                    }
                    cn.Close();
                }
            }

            return dt;
        }
        #endregion
    }
}
