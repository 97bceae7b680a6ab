-- BraleVel local database (%AppData%\GARRAREN\cinxad.db): tables and views used by DatabaseClient.cs and MainViewModel.ApplyPriceUpdate.cs; safe to run on every start.
CREATE TABLE IF NOT EXISTS T_CONFIGURATION (
    CONFIG_KEY   TEXT PRIMARY KEY,
    CONFIG_VALUE TEXT
);

CREATE TABLE IF NOT EXISTS T_LOGINS (
    USERNAME   TEXT PRIMARY KEY,
    LAST_LOGIN TEXT
);

CREATE TABLE IF NOT EXISTS T_PRICE_UPDATES (
    Id                      TEXT,
    Date                    TEXT,
    Profile                 TEXT,
    GarrarenUpdateId        TEXT,
    GarrarenFileType        TEXT,
    GarrarenFileDate        TEXT,
    DateApplied             TEXT,
    GarrarenConsumptionGuid TEXT,
    LibDocId                TEXT,
    Domain                  TEXT
);

CREATE TABLE IF NOT EXISTS T_PRICE_UPDATES_ITEMS (
    Id               INTEGER PRIMARY KEY,
    PriceUpdateId    TEXT,
    OrgId            TEXT,
    ADDate           TEXT,
    ADStatus         TEXT,
    ADValue          REAL,
    UpdateStatusCode INTEGER,
    PriceListName    TEXT,
    BratenexCode     TEXT,
    MfrName          TEXT,
    Description      TEXT,
    OrgDescription   TEXT,
    Status           TEXT,
    UPC              TEXT,
    MfrCatalogNumber TEXT,
    MfrOrderNumber   TEXT,
    OrgSystemId      TEXT,
    Size             TEXT,
    Weight           TEXT,
    UOM              TEXT,
    Category         TEXT,
    SubCategory      TEXT,
    BuyPrice         REAL,
    EstimatePrice    REAL,
    SellPrice        REAL,
    MfrListPrice     REAL,
    DateEffective    TEXT,
    DateExpiration   TEXT,
    PriceSheetName   TEXT,
    PriceSheetNumber TEXT,
    UImage           TEXT,
    UMfrLogo         TEXT,
    USpecSheet       TEXT,
    UPriceSheetXls   TEXT,
    UPriceSheetPdf   TEXT,
    RItemRef         TEXT,
    RMfrRef          TEXT,
    RCrossRef        TEXT,
    RPriceSheetRef   TEXT,
    IsBratenexItem   INTEGER,
    IsHphItem        INTEGER GENERATED ALWAYS AS (IsBratenexItem) VIRTUAL
);

CREATE TABLE IF NOT EXISTS T_PRICE_UPDATES_USER_MANAGED (
    PriceUpdateId TEXT,
    OrgId         TEXT
);

CREATE TABLE IF NOT EXISTS T_QUOTE_COMPARE_TEMP (
    DATABASE_ID        TEXT,
    BRATENEX_CODE      TEXT,
    SIZE               TEXT,
    DESCRIPTION        TEXT,
    VENDOR             TEXT,
    RFQ                TEXT,
    PRICE              REAL,
    VENDOR_RFQ         TEXT,
    UOM                TEXT,
    ITEM_GARRAREN_GUID TEXT,
    QUOTE_GUID         TEXT,
    PRICE_LIST         TEXT,
    CURRENT_PRICE      REAL,
    STATUS             TEXT,
    SELECTED_PRICE     REAL,
    SELECTED_VENDOR    TEXT
);

CREATE TABLE IF NOT EXISTS T_DRAFT_RFQ (
    ID           INTEGER PRIMARY KEY,
    JOB_GUID     TEXT,
    NUMBER       TEXT,
    NAME         TEXT,
    VENDOR       TEXT,
    SHIP_VIA     TEXT,
    DELIVER_TO   TEXT,
    RESPOND_BY   TEXT,
    STATUS       TEXT,
    COMMENT      TEXT,
    CREATE_DATE  TEXT,
    IS_SUBMITTED BOOLEAN,
    DESCRIPTION  TEXT,
    AUTO_SUBMIT  BOOLEAN
);

CREATE TABLE IF NOT EXISTS T_DRAFT_RFQ_ITEMS (
    ID                INTEGER PRIMARY KEY,
    RFQ_ID            INTEGER,
    QUANTITY          REAL,
    ORIGINAL_QUANTITY REAL,
    INITIAL_QUANTITY  REAL,
    SIZE              TEXT,
    AD_SIZE           TEXT,
    MATERIAL          TEXT,
    MANUFACTURER      TEXT,
    DESCRIPTION       TEXT,
    MFR_PART_NUMBER   TEXT,
    MFR_ORDER_NUMBER  TEXT,
    ORG_PART_NUMBER   TEXT,
    BRATENEX_CODE     TEXT,
    DATABASE_ID       TEXT,
    WEIGHT            REAL,
    COST_CODE         TEXT,
    ALLOW_SUBS        BOOLEAN,
    STATUS            TEXT,
    ACTIONS           TEXT,
    SERVICE           TEXT,
    SERVICE_TYPE      TEXT,
    UOM               TEXT
);

CREATE TABLE IF NOT EXISTS T_JOB_DETAILS_TEMP (
    MODEL_GUID        TEXT,
    JOB_GUID          TEXT,
    QUANTITY          REAL,
    UOM               TEXT,
    SIZE              TEXT,
    AD_SIZE           TEXT,
    DESCRIPTION       TEXT,
    MANUFACTURER      TEXT,
    MFR_PART_NUMBER   TEXT,
    ORG_ITEM_ID       TEXT,
    BRATENEX_CODE     TEXT,
    SYSTEM_ID         TEXT,
    WEIGHT            REAL,
    WEIGHT_UOM        TEXT,
    COST_CODE         TEXT,
    ALLOW_SUBSTITUTES BOOLEAN,
    SYSTEM            TEXT,
    SERVICE_TYPE      TEXT,
    IS_STRAIGHT       BOOLEAN,
    PRICE_LIST        TEXT,
    PARENT            TEXT,
    HAS_ANCILLARIES   BOOLEAN,
    SOURCE            TEXT,
    MATERIAL          TEXT,
    SPOOL             TEXT,
    ZONE              TEXT
);

CREATE TABLE IF NOT EXISTS T_JOB_COMPARE_TEMP (
    MODEL_GUID TEXT,
    JOB_GUID   TEXT,
    SOURCE     TEXT
);

CREATE TABLE IF NOT EXISTS T_PRODUCT_ENTRIES_TEMP (
    DATABASE_ID      TEXT,
    PRICE_LIST_NAME  TEXT,
    PRICE            REAL,
    MULTIPLIER_VALUE REAL
);

CREATE VIEW IF NOT EXISTS VW_PRICE_UPDATE_APPLY_DATASET AS
    SELECT PriceUpdateId, PriceListName, OrgId, MfrListPrice, BuyPrice, EstimatePrice, SellPrice, DateEffective, Status
    FROM T_PRICE_UPDATES_ITEMS
    WHERE UpdateStatusCode IN (0, 4, 6, 7, 8, 10);

CREATE VIEW IF NOT EXISTS VW_PRICE_UPDATE_EXCLUDED AS
    SELECT PriceUpdateId, OrgId, BratenexCode AS HphCode, MfrCatalogNumber, MfrName, Description
    FROM T_PRICE_UPDATES_ITEMS
    WHERE UpdateStatusCode IN (1, 2, 3)
    ORDER BY BratenexCode;

CREATE VIEW IF NOT EXISTS VW_PRICE_UPDATE_PROFILE_PRICE_FILE AS
    SELECT PriceUpdateId, UpdateStatusCode, OrgId, BratenexCode, MfrListPrice, Status, UOM, PriceSheetName, PriceSheetNumber
    FROM T_PRICE_UPDATES_ITEMS
    WHERE UpdateStatusCode IN (0, 1, 2, 3, 4, 6, 7, 8, 10);
