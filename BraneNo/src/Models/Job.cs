namespace BraneNo.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The job model.
    /// </summary>
    public class Job
    {
        /// <summary>
        /// Gets or sets the GarraRen GUID of the job.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }

        /// <summary>
        /// Gets or sets the project number.
        /// </summary>
        [JsonProperty("number")]
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the project name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the item count of the job.
        /// </summary>
        [JsonProperty("item_count")]
        public int ItemCount { get; set; }

        /// <summary>
        /// Gets or sets the job status counts.
        /// </summary>
        [JsonProperty("status_counts")]
        public JobStatusCounts StatusCounts { get; set; }

        /// <summary>
        /// Gets or sets the list of external references.
        /// </summary>
        [JsonProperty("external_references")]
        public List<JobExternalReference> ExternalReferences { get; set; }
    }

    /// <summary>
    /// The job status counts model.
    /// </summary>
    public class JobStatusCounts
    {
        /// <summary>
        /// Gets or sets the active count.
        /// </summary>
        [JsonProperty("active")]
        public int Active { get; set; }

        /// <summary>
        /// Gets or sets the discontinued count.
        /// </summary>
        [JsonProperty("discontinued")]
        public int Discontinued { get; set; }

        /// <summary>
        /// Gets or sets the POA count.
        /// </summary>
        [JsonProperty("poa")]
        public int POA { get; set; }
    }

    /// <summary>
    /// The job external reference model.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JobExternalReference
    {
        /// <summary>
        /// Gets or sets the reference type.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the reference description.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the reference value.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
