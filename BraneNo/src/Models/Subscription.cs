namespace BraneNo.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The subscription container.
    /// </summary>
    public class Subscription
    {
        /// <summary>
        /// Gets or sets the BraneNo token.
        /// </summary>
        [JsonProperty("braneno_token")]
        public string BraneNoToken { get; set; }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        [JsonProperty("user")]
        public User User { get; set; }

        /// <summary>
        /// Gets or sets the organization.
        /// </summary>
        [JsonProperty("org")]
        public Organization Organization { get; set; }

        /// <summary>
        /// Gets or sets the user subscription.
        /// </summary>
        [JsonProperty("subscription")]
        public UserSubscription UserSubscription { get; set; }
    }

    /// <summary>
    /// The user subscription object.
    /// </summary>
    public class UserSubscription
    {
        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        [JsonProperty("status_code")]
        public string StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        [JsonProperty("status_message")]
        public string StatusMessage { get; set; }

        /// <summary>
        /// Gets or sets the status message reason.
        /// </summary>
        [JsonProperty("status_message_reason")]
        public string StatusMessageReason { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the catalog ref.
        /// </summary>
        [JsonProperty("catalog_ref")]
        public string CatalogRef { get; set; }

        /// <summary>
        /// Gets or sets the apps.
        /// </summary>
        [JsonProperty("apps")]
        public List<Application> Applications { get; set; }
    }
}
