/*
 * Maps one CSV row of deleted items for LINQtoCSV: the item ID in column 1 and its project in
 * column 2.
 */
using LINQtoCSV;

namespace BraleVel.Models
{
    public class DeletedJobItems
    {
        [CsvColumn(Name = "Item Globally Unique ID", FieldIndex = 1)]
        public string Id { get; set; }
        [CsvColumn(Name = "Project", FieldIndex = 2)]
        public string JobId { get; set; }

    }
}
