/*
 * Plain data classes that Newtonsoft.Json fills from JSON and writes back, most properties naming
 * their JSON key through JsonProperty. They nest into trees: GarrarenSettings holds a Settings
 * with vendor, service, notify and user-permission lists, Vendor holds an address, phones and
 * reps, PigJobStatus wraps a PigJob and PigCounts, and ManagedByUserItems holds its price records.
 * Apart from constructors that pre-create child lists there is no behaviour, so what a consumer
 * can rely on comes from how missing, null or mismatched JSON values land in the declared types.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BraleVel.Models;

public class Quantity
{
    /// <summary>
    /// Nullable int, so an absent or null entered key stays null and can be told apart from an
    /// entered value of 0.
    /// </summary>
    [JsonProperty("entered")]
    public int? entered { get; set; }
}

public class MaterialCostCode
{
    [JsonProperty("garraren_guid")]
    public string? garraren_guid { get; set; }

    [JsonProperty("name")]
    public string? name { get; set; }

    [JsonProperty("description")]
    public string? description { get; set; }

    [JsonProperty("category_guid")]
    public string? category_guid { get; set; }

    [JsonProperty("category_name")]
    public string? category_name { get; set; }

    [JsonProperty("reference_id")]
    public string? reference_id { get; set; }

    [JsonProperty("modified_by")]
    public string? modified_by { get; set; }

    [JsonProperty("date_modified")]
    public DateTime? date_modified { get; set; }

    [JsonProperty("status")]
    public string? status { get; set; }

}


/// <summary>
/// Carries no JsonProperty attributes, so when Newtonsoft serializes it each property uses its own
/// name, for example Username, as the key.
/// </summary>
public class LocalSettings
{
    public string Username { get; set; }
    public string Password { get; set; }
    public string ApiToken { get; set; }
    public string UserGuid { get; set; }
    public string OrganizationGuid { get; set; }
    public string OrganizationName { get; set; }
    public string ApplicationGuid { get; set; }
    public string ApplicationName { get; set; }
    public string CatalogReference { get; set; }
    public string LoggedInUser { get; set; }
}

public class ManagedByUserItems
{
    [JsonProperty("unique_id")]
    public string? unique_id { get; set; }

    [JsonProperty("garraren_guid")]
    public string? garraren_guid { get; set; }

    [JsonProperty("hph_code")]
    public string? hph_code { get; set; }

    /// <summary>
    /// Left null when price_types is absent, since this class has no constructor that creates the
    /// list, so callers iterating it need a null check.
    /// </summary>
    [JsonProperty("price_types")]
    public List<ManagedByUserItemPrice>? price_types { get; set; }

    [JsonProperty("status")]
    public string? status { get; set; }

}

public class ManagedByUserItemPrice
{
    /// <summary>
    /// updated and value are non-nullable, so an absent key leaves DateTime.MinValue or 0, while a
    /// JSON null for either makes Newtonsoft throw during deserialization.
    /// </summary>
    [JsonProperty("updated")]
    public DateTime updated { get; set; }

    [JsonProperty("type")]
    public string? type { get; set; }

    [JsonProperty("status")]
    public string? status { get; set; }

    [JsonProperty("value")]
    public double value { get; set; }

    [JsonProperty("price_uom")]
    public string? price_uom { get; set; }

    [JsonProperty("user_cdoc")]
    public string? user_cdoc { get; set; }

    [JsonProperty("managed_by")]
    public string? managed_by { get; set; }

    [JsonProperty("action")]
    public string? action { get; set; }

    [JsonProperty("source")]
    public string? source { get; set; }

    [JsonProperty("source_name")]
    public string? source_name { get; set; }

    [JsonProperty("source_ref")]
    public string? source_ref { get; set; }

    /// <summary>
    /// effective and expiration are kept as raw strings, unlike updated, so no date parsing happens
    /// here and whatever text the JSON holds is accepted.
    /// </summary>
    [JsonProperty("effective")]
    public string? effective { get; set; }

    [JsonProperty("expiration")]
    public string? expiration { get; set; }
}


/// <summary>
/// job and counts are nullable references and stay null when their keys are missing from the status
/// payload.
/// </summary>
internal class PigJobStatus
{
    [JsonProperty("status")]
    public string? status { get; set; }

    [JsonProperty("job")]
    public PigJob? job { get; set; }

    [JsonProperty("counts")]
    public PigCounts? counts { get; set; }
}
public class PigJob
{
    /// <summary>
    /// The @ prefix only lets the identifier be written as is; the property name and the JSON key
    /// are both file.
    /// </summary>
    [JsonProperty("file")]
    public string? @file { get; set; }

    [JsonProperty("bom_guid")]
    public string? bom_guid { get; set; }

    [JsonProperty("pig_guid")]
    public string? pig_guid { get; set; }

    /// <summary>
    /// start, finish and completed_at are non-nullable DateTime, so a missing key leaves
    /// DateTime.MinValue rather than null; check for that value before treating it as a real time.
    /// </summary>
    [JsonProperty("start")]
    public DateTime start { get; set; }

    [JsonProperty("count")]
    public int count { get; set; }

    [JsonProperty("merger")]
    public string? merger { get; set; }

    [JsonProperty("finish")]
    public DateTime finish { get; set; }

    [JsonProperty("completed_at")]
    public DateTime completed_at { get; set; }

    [JsonProperty("task_id")]
    public string? task_id { get; set; }

}

public class PigCounts
{
    [JsonProperty("total")]
    public int total { get; set; }

    [JsonProperty("pending")]
    public int pending { get; set; }

    [JsonProperty("processed")]
    public int processed { get; set; }
}

public class PigJobResponse
{
    [JsonProperty("job_id")]
    public string? job_id { get; set; }

    /// <summary>
    /// file_count is a string, so a numeric count in the JSON arrives as text and has to be parsed
    /// before any arithmetic.
    /// </summary>
    [JsonProperty("file_count")]
    public string? file_count { get; set; }

}

public class GarrarenSettings
{
    [JsonProperty("app_ref")]
    public string? app_ref { get; set; }

    [JsonProperty("app_name")]
    public string? app_name { get; set; }

    [JsonProperty("app_desc")]
    public string? app_desc { get; set; }

    [JsonProperty("settings")]
    public Settings? settings { get; set; }

}

public class Settings
{
    /// <summary>
    /// Pre-creates every list so a payload missing notify_list, vendors, services or
    /// user_permissions yields empty lists; Newtonsoft adds into these existing lists when the keys
    /// are present, but an explicit JSON null still replaces them with null.
    /// </summary>
    public Settings()
    {
        notify_list = new List<NameEmailPair>();
        vendors = new List<Vendor>();
        services = new List<Services>();
        user_permissions = new List<GarrarenUsers>();
    }

    [JsonProperty("deliver_to")]
    public string? deliver_to { get; set; }

    [JsonProperty("respond_by")]
    public string? respond_by { get; set; }

    [JsonProperty("supplier_group_id")]
    public int supplier_group_id { get; set; }

    [JsonProperty("supplier_group_name")]
    public string? supplier_group_name { get; set; }

    [JsonProperty("price_list_id")]
    public string? price_list_id { get; set; }

    [JsonProperty("price_list_name")]
    public string? price_list_name { get; set; }

    /// <summary>
    /// The JSON keys are supplier_id_id and supplier_id_name while the properties are supplier_id
    /// and supplier_name, so renaming either side breaks the mapping; JSON written from this class
    /// also uses the _id_ keys, and an absent supplier_id_id reads as 0.
    /// </summary>
    [JsonProperty("supplier_id_id")]
    public int supplier_id { get; set; }

    [JsonProperty("supplier_id_name")]
    public string? supplier_name { get; set; }

    [JsonProperty("upc_code")]
    public string? upc_code { get; set; }

    [JsonProperty("oem_code")]
    public string? oem_code { get; set; }

    [JsonProperty("id_as_hph_code")]
    public bool id_as_hph_code { get; set; }

    [JsonProperty("create_discount")]
    public bool create_discount { get; set; }

    [JsonProperty("notify_list")]
    public List<NameEmailPair>? notify_list { get; set; }

    [JsonProperty("price_type_to_use")]
    public string? price_type_to_use { get; set; }

    /// <summary>
    /// Non-nullable, so a payload without service_start_date leaves DateTime.MinValue here.
    /// </summary>
    [JsonProperty("service_start_date")]
    public DateTime service_start_date { get; set; }

    [JsonProperty("discontinued_set_to_0")]
    public string? discontinued_set_to_0 { get; set; }

    [JsonProperty("poa_set_to_0")]
    public string? poa_set_to_0 { get; set; }

    [JsonProperty("ship_via")]
    public string? ship_via { get; set; }

    [JsonProperty("vendors")]
    public List<Vendor>? vendors { get; set; }

    [JsonProperty("services")]
    public List<Services>? services { get; set; }

    [JsonProperty("always_show_services")]
    public bool always_show_services { get; set; }

    [JsonProperty("user_permissions")]
    public List<GarrarenUsers>? user_permissions { get; set; }

}

public class NameEmailPair
{
    public string Name { get; set; }
    public string Email { get; set; }
}

public class Permission
{
    [JsonProperty("key")]
    public string? key { get; set; }

    [JsonProperty("right")]
    public string? right { get; set; }

    /// <summary>
    /// Has no JsonProperty attribute, yet Newtonsoft still reads and writes selected under its own
    /// name because it is a public property.
    /// </summary>
    public bool selected { get; set; }
}

public class GarrarenUsers
{
    /// <summary>
    /// Starts with an empty permissions list so a user without a permissions key can be iterated
    /// without a null check.
    /// </summary>
    public GarrarenUsers()
    {
        permissions = new List<Permission>();
    }

    [JsonProperty("id")]
    public string? id { get; set; }

    [JsonProperty("name")]
    public string? name { get; set; }

    [JsonProperty("last_first")]
    public string? last_first { get; set; }

    [JsonProperty("email")]
    public string? email { get; set; }

    [JsonProperty("garraren_role")]
    public string? garraren_role { get; set; }

    [JsonProperty("permissions")]
    public List<Permission>? permissions { get; set; }

}

/// <summary>
/// Has no attributes, so its JSON keys are Name and IsSelected exactly as written.
/// </summary>
public class Services
{
    public string? Name { get; set; }
    public bool IsSelected { get; set; }
}

public class UserAlerts
{
    [JsonProperty("garraren_guid")]
    public string? garraren_guid { get; set; }

    [JsonProperty("date")]
    public DateTime date { get; set; }

    [JsonProperty("title")]
    public string? title { get; set; }

    [JsonProperty("text")]
    public string? text { get; set; }

    [JsonProperty("alert_from")]
    public string? alert_from { get; set; }

    [JsonProperty("priority")]
    public int priority { get; set; }
}

public class Vendor
{
    /// <summary>
    /// Creates address, phone_numbers and account_reps up front so they are non-null after
    /// deserializing a vendor that lacks those keys; tx_docs is not created here and stays null in
    /// that case.
    /// </summary>
    public Vendor()
    {
        address = new Address();
        phone_numbers = new List<Phone>();
        account_reps = new List<AccountRep>();
    }

    [JsonProperty("name")]
    public string? name { get; set; }

    [JsonProperty("garraren_commerce_guid")]
    public string? garraren_commerce_guid { get; set; }

    [JsonProperty("number")]
    public string? number { get; set; }

    [JsonProperty("status")]
    public string? status { get; set; }

    [JsonProperty("type")]
    public string? type { get; set; }

    [JsonProperty("address")]
    public Address? address { get; set; }

    [JsonProperty("logo")]
    public string? logo { get; set; }

    [JsonProperty("phone_numbers")]
    public List<Phone>? phone_numbers { get; set; }

    [JsonProperty("account_reps")]
    public List<AccountRep>? account_reps { get; set; }

    [JsonProperty("tx_docs")]
    public List<RFQTxDocs> tx_docs { get; set; }

}

public class Address
{
    [JsonProperty("type")]
    public string? type { get; set; }

    [JsonProperty("address1")]
    public string? address1 { get; set; }

    [JsonProperty("address2")]
    public string? address2 { get; set; }

    [JsonProperty("address3")]
    public string? address3 { get; set; }

    [JsonProperty("city")]
    public string? city { get; set; }

    [JsonProperty("state")]
    public string? state { get; set; }

    [JsonProperty("postal_code")]
    public string? postal_code { get; set; }

    [JsonProperty("guid")]
    public string? guid { get; set; }

    [JsonProperty("country")]
    public string? country { get; set; }

}

public class Phone
{
    [JsonProperty("type")]
    public string? type { get; set; }

    [JsonProperty("number")]
    public string? number { get; set; }
}

public class AccountRep
{
    [JsonProperty("name")]
    public string? name { get; set; }

    [JsonProperty("email")]
    public string? email { get; set; }

    [JsonProperty("phone_number")]
    public string? phone_number { get; set; }
}
