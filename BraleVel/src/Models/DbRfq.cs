/*
 * Plain data holder for a request for quotation: identifying text, delivery details, a response
 * deadline, an auto-submit flag and the vendors it goes to.
 */
using System;
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class DbRfq
    {
        public int id { get; set; }
        public string name { get; set; }
        public string number { get; set; }
        public string description { get; set; }
        public string ship_via { get; set; }
        public string deliver_to { get; set; }
        /// <summary>
        /// Non-nullable, so an unset deadline is DateTime.MinValue.
        /// </summary>
        public DateTime respond_by { get; set; }
        public string comment { get; set; }
        public bool auto_submit { get; set; }
        /// <summary>
        /// Starts null; nothing here creates the list.
        /// </summary>
        public List<Vendor> vendors { get; set; }
    }
}
