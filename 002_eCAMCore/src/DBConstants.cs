/*
 * SQLite schema and query text for the local database, plus app-wide settings. Most payload tables
 * hold a single BLOB Data column with no key. The audit tables have composite primary keys, so
 * INSERT OR REPLACE overwrites the row for the same key. Statements ending in "= " are prefixes:
 * the caller appends the key value, quoted as SQLite needs. Drop, create, insert, select and
 * delete strings mostly come in sets per table, so a schema change has to be made in each matching
 * string.
 */
using SQLite;
using System;

// Location consits of the constsnts that are used for creating,accessing database , inserting into database and deleting from database
namespace eCAM.Core
{
    /// <summary>
    /// Static Class for Database Constants
    /// </summary>
    public static class DBConstants
    {
        /// <summary>
        /// Compile-time schema version. The DatabaseVersion table has one VersionNumber column that
        /// can hold such a number. Because it is const, its value is copied into referencing
        /// assemblies when they are built.
        /// </summary>
        public const int DBVERSION = 5;

        /// <summary>
        /// Mutable static that stays empty until some code assigns it. It is shared across the
        /// process.
        /// </summary>
        public static string AppVersion = "";

        /// <summary>
        /// Feature flags for the running app, starting with Generic only. It is a static mutable
        /// list, so a change made anywhere is seen everywhere. A flag can also appear twice, since
        /// List allows duplicates.
        /// </summary>
        public static System.Collections.Generic.List<eCAMAppFlags> AppFlags = new System.Collections.Generic.List<eCAMAppFlags>() { eCAMAppFlags.Generic };


        /// <summary>
        /// SOAP Request Types for all supported SOAP Methods
        /// </summary>
        public enum SOAP_REQ
        {
            /// <summary>
            /// Each request kind has the same name as a table below. Values are implicit integers
            /// from 0, so reordering them changes their numbers.
            /// </summary>
            Hierarchy,
            WardsData,
            DataCounts,
            RandomAreasForTrust,
            NonScheduled,
            Domains,
            Validation,
            FailedReAudits
        }

        /// <summary>
        /// Table Drop statements
        /// </summary>
        public const string DROP_TABLE_HIERARCY = "DROP TABLE IF EXISTS `Hierarchy`;";
        /// <summary>
        /// IF EXISTS makes each drop a no-op when the table is absent, so the set runs safely on a
        /// fresh or partly built database.
        /// </summary>
        public const string DROP_TABLE_WARDSDATA = "DROP TABLE IF EXISTS `WardsData`;";
        public const string DROP_TABLE_WARDSDATA_INDEX = "DROP TABLE IF EXISTS `WardsDataIndex`;";
        public const string DROP_TABLE_RANDOMAREAS = "DROP TABLE IF EXISTS `RandomAreasForTrust`;";
        public const string DROP_TABLE_NONSCHEDULED = "DROP TABLE IF EXISTS `NonScheduled`;";
        public const string DROP_TABLE_VALIDATION = "DROP TABLE IF EXISTS `Validation`;";
        public const string DROP_TABLE_DOMAINS = "DROP TABLE IF EXISTS `Domains`;";
        public const string DROP_TABLE_DATACOUNTS = "DROP TABLE IF EXISTS `DataCounts`;";
        public const string DROP_TABLE_AUDITED_QUESTIONNARIES = "DROP TABLE IF EXISTS `AuditedQuestionnaires`;";
        public const string DROP_TABLE_AUDITED_WARDS = "DROP TABLE IF EXISTS `AuditedWards`;";
        public const string DROP_TABLE_REAUDITED_WARDS = "DROP TABLE IF EXISTS `ReAuditedWards`;";
        public const string DROP_TABLE_DBVERSION = "DROP TABLE IF EXISTS `DatabaseVersion`;";
        public const string DROP_TABLE_QUARANTINE = "DROP TABLE IF EXISTS `Quarantine`;";
        /// <summary>
        /// The error log table is spelled ErroLog in every statement here. A new statement must use
        /// the same spelling or it will address a different table.
        /// </summary>
        public const string DROP_TABLE_ERRORLOG = "DROP TABLE IF EXISTS `ErroLog`;";
        public const string DROP_TABLE_FAILEDREAUDITS = "DROP TABLE IF EXISTS `FailedReAudits`;";

        /// <summary>
        /// Table Create Statements
        /// </summary>
        public const string CREATE_TABLE_HIERARCY = "CREATE TABLE IF NOT EXISTS `Hierarchy` (\n\t`Data`\tBLOB\n);";
        /// <summary>
        /// Single-column BLOB tables keep a whole payload per row with no key. Repeated inserts add
        /// rows rather than replace them, and the DELETE_ALL statements clear them.
        /// </summary>
        public const string CREATE_TABLE_WARDSDATA = "CREATE TABLE IF NOT EXISTS `WardsData` (\n\t`Data`\tBLOB\n);";
        /// <summary>
        /// Index is a TEXT key column, quoted with backticks.
        /// SELECT_FROM_WARDSDATA_INDEX_WHERE_INDEX queries this table by it.
        /// </summary>
        public const string CREATE_TABLE_WARDSDATA_INDEX = "CREATE TABLE IF NOT EXISTS `WardsDataIndex` (\n\t`Index`\tTEXT\n , \n\t`Data`\tBLOB\n);";
        public const string CREATE_TABLE_RANDOMAREAS = "CREATE TABLE IF NOT EXISTS `RandomAreasForTrust` (\n\t`Data`\tBLOB\n);";
        public const string CREATE_TABLE_NONSCHEDULED = "CREATE TABLE IF NOT EXISTS `NonScheduled` (\n\t`Data`\tBLOB\n);";
        public const string CREATE_TABLE_VALIDATION = "CREATE TABLE IF NOT EXISTS `Validation` (\n\t`Data`\tBLOB\n);";
        public const string CREATE_TABLE_DOMAINS = "CREATE TABLE IF NOT EXISTS `Domains` (\n\t`Data`\tBLOB\n);";
        public const string CREATE_TABLE_DATACOUNTS = "CREATE TABLE IF NOT EXISTS `DataCounts` (\n\t`Data`\tBLOB\n);";
        /// <summary>
        /// The key is WardAreaID, WardID, AuditType and SlotId, so one row is kept per area, ward,
        /// audit type and slot. For example, saving area A1 of ward W1, type X, slot 2 twice keeps
        /// only the later row.
        /// </summary>
        public const string CREATE_TABLE_AUDITED_QUESTIONNARIES = "CREATE TABLE IF NOT EXISTS `AuditedQuestionnaires` (\n\t`WardAreaID`\tTEXT,\n\t`SlotId`\tINTEGER,\n\t`WardID`\tTEXT,\n\t`DomainId`\tINTEGER,\n\t`bSkiped`\tINTEGER,\n\t`AmbulanceReg`\tTEXT,\n\t`SkippedReason`\tTEXT,\n\t`AuditType`\tTEXT,\n\t`AreaName`\tTEXT,\n\t`QuestionareDataJSON`\tBLOB,\n\tPRIMARY KEY(WardAreaID,WardID,AuditType,SlotId)\n);";
        /// <summary>
        /// Keyed by WardId, AuditType and SlotId; DomainId is not part of the key.
        /// </summary>
        public const string CREATE_TABLE_AUDITED_WARDS = "CREATE TABLE IF NOT EXISTS `AuditedWards` (\n\t`WardId`\tTEXT,\n\t`DomainId`\tINTEGER,\n\t`SlotId`\tINTEGER,\n\t`AuditType`\tTEXT,\n\t`AuditedWardData`\tBLOB,\n\tPRIMARY KEY(WardId,AuditType,SlotId)\n);";
        /// <summary>
        /// The key WardID plus DueDate allows one row per ward per due date.
        /// </summary>
        public const string CREATE_TABLE_REAUDITED_WARDS = "CREATE TABLE IF NOT EXISTS  `ReAuditedWards` (\n\t`WardID`\tTEXT,\n\t`DueDate`\tTEXT,\n\t`WardCode`\tTEXT,\n\tPRIMARY KEY(WardID,DueDate)\n);";
        /// <summary>
        /// Holds VersionNumber values with no key or constraint.
        /// </summary>
        public const string CREATE_TABLE_DBVERSION = "CREATE TABLE IF NOT EXISTS `DatabaseVersion` (\n\t`VersionNumber`\tINTEGER);";
        /// <summary>
        /// Quarantine stores Data as TEXT, unlike the BLOB payload tables.
        /// </summary>
        public const string CREATE_TABLE_QUARANTINE = "CREATE TABLE IF NOT EXISTS `Quarantine` (\n\t`Date`\tTEXT,\n\t`Data`\tTEXT\n);";
        /// <summary>
        /// Keeps a text Date and a numeric DateTicks, giving a column that sorts by number.
        /// </summary>
        public const string CREATE_TABLE_ERRORLOG = "CREATE TABLE IF NOT EXISTS `ErroLog` (\n\t`Date`\tTEXT,\n\t`DateTicks`\tINTEGER,\n\t`Data`\tTEXT\n);";
        /// <summary>
        /// pkWardId is the primary key and INSERT_INTO_FAILEDREAUDITS is a plain INSERT. Inserting
        /// a ward that is already present therefore fails with a constraint error.
        /// </summary>
        public const string CREATE_TABLE_FAILEDREAUDITS = "CREATE TABLE IF NOT EXISTS `FailedReAudits` (\n\t`pkWardId`\tTEXT,\n\t`Data`\tBLOB,\n\tPRIMARY KEY(pkWardId)\n);";

        /// <summary>
        /// Insert Statements
        /// </summary>
        public const string INSERT_INTO_HIERARCY = "INSERT INTO `Hierarchy` (\n\t`Data`) VALUES (?);";
        /// <summary>
        /// Placeholders are positional: values are bound in the order of the question marks.
        /// </summary>
        public const string INSERT_INTO_WARDSDATA = "INSERT INTO `WardsData` (\n\t`Data`) VALUES (?);";
        /// <summary>
        /// Columns here are Data then Index, the reverse of the CREATE statement. The first bound
        /// value is the payload and the second is the key.
        /// </summary>
        public const string INSERT_INTO_WARDSDATA_INDEX = "INSERT INTO `WardsDataIndex` (\n\t`Data` , \n\t`Index`) VALUES (?, ?);";
        public const string INSERT_INTO_RANDOMAREAS = "INSERT INTO `RandomAreasForTrust` (\n\t`Data`) VALUES (?);";
        public const string INSERT_INTO_DATACOUNTS = "INSERT INTO `DataCounts` (\n\t`Data`) VALUES (?);";
        public const string INSERT_INTO_NONSCHEDULED = "INSERT INTO `NonScheduled` (\n\t`Data`) VALUES (?);";
        public const string INSERT_INTO_VALIDATION = "INSERT INTO `Validation` (\n\t`Data`) VALUES (?);";
        public const string INSERT_INTO_DOMAINS = "INSERT INTO `Domains` (\n\t`Data`) VALUES (?);";
        /// <summary>
        /// Ten placeholders match the ten columns in order. INSERT OR REPLACE removes any row with
        /// the same primary key first, so a rewrite replaces rather than duplicates.
        /// </summary>
        public const string INSERT_INTO_AUDITED_QUESTIONNARIES = "INSERT OR REPLACE INTO `AuditedQuestionnaires` (\n\t`WardAreaID`,\n\t`SlotId`, \n\t`WardID`, \n\t`DomainId`,\n\t`bSkiped`,\n\t`AmbulanceReg`,\n\t`SkippedReason`, \n\t`AuditType` ,\n\t`AreaName`, \n\t`QuestionareDataJSON`) VALUES (? , ? , ? , ? , ? , ? , ? , ? , ? , ?);";
        /// <summary>
        /// Same replace behaviour, on the WardId, AuditType and SlotId key.
        /// </summary>
        public const string INSERT_INTO_AUDITED_WARDS = "INSERT OR REPLACE INTO `AuditedWards` (\n\t`WardId`,\n\t`DomainId`,\n\t`SlotId`, \n\t`AuditType`,\n\t`AuditedWardData`) VALUES (? , ? , ? , ? , ?);";
        public const string INSERT_INTO_DBVERSION = "INSERT INTO `DatabaseVersion` (\n\t`VersionNumber`) VALUES (?);";
        public const string INSERT_INTO_QUARANTINE = "INSERT INTO `Quarantine` (\n\t`Date`,\n\t`Data`) VALUES (?, ?);";
        /// <summary>
        /// Three values in order: Date text, DateTicks integer, Data text.
        /// </summary>
        public const string INSERT_INTO_ERRORLOG = "INSERT INTO `ErroLog` (\n\t`Date`,\n\t`DateTicks`,\n\t`Data`) VALUES (?, ?,?);";
        public const string INSERT_INTO_FAILEDREAUDITS = "INSERT INTO `FailedReAudits` (\n\t`pkWardId`,\n\t`Data`) VALUES (?, ?);";

        /// <summary>
        /// Select Statements
        /// </summary>
        public const string SELECT_ALL_FROM_HIERARCHY = "SELECT * FROM `Hierarchy`";
        /// <summary>
        /// For these payload tables SELECT * returns just the single Data column.
        /// </summary>
        public const string SELECT_ALL_FROM_WARDSDATA = "SELECT * FROM `WardsData`";
        public const string SELECT_ALL_FROM_NONSCHEDULED = "SELECT * FROM `NonScheduled`";
        public const string SELECT_ALL_FROM_VALIDATION = "SELECT * FROM `Validation`";
        public const string SELECT_ALL_FROM_DOMAINS = "SELECT * FROM `Domains`";
        /// <summary>
        /// Only Data is returned, not Index.
        /// </summary>
        public const string SELECT_ALL_FROM_WARDSDATA_INDEX = "SELECT `Data` FROM `WardsDataIndex`";
        /// <summary>
        /// A prefix; the caller appends the Index value. For example, appending 'abc' gives WHERE
        /// `Index` = 'abc'.
        /// </summary>
        public const string SELECT_FROM_WARDSDATA_INDEX_WHERE_INDEX = "SELECT `Data` FROM `WardsDataIndex` WHERE `Index` = ";
        public const string SELECT_ALL_FROM_RANDOMAREAS = "SELECT * FROM `RandomAreasForTrust`";
        public const string SELECT_ALL_FROM_DATACOUNTS = "SELECT * FROM `DataCounts`";
        public const string SELECT_All_AUDITED_WARDS = "SELECT * FROM `AuditedWards`";
        public const string SELECT_All_AUDITED_QUESTIONNARIES = "SELECT * FROM `AuditedQuestionnaires`";
        public const string SELECT_AUDITED_QUESTIONNARIES_WHERE_WARDID = "SELECT * FROM `AuditedQuestionnaires` WHERE `WardID` = ";
        public const string SELECT_AUDITED_QUESTIONNARIES_WHERE_WARDAREAID = "SELECT * FROM `AuditedQuestionnaires` WHERE `WardAreaID` = ";
        public const string SELECT_AUDITED_QUESTIONNARIES_SKIPEPD_REASON_WHERE_WARDAREAID = "SELECT `SkippedReason` FROM `AuditedQuestionnaires` WHERE `WardAreaID` = ";
        /// <summary>
        /// Counts the distinct audit types stored for one ward. Rows with types X, X and Y give 2.
        /// </summary>
        public const string SELECT_AUDITED_QUESTIONNARIES_COUNT = "SELECT COUNT(DISTINCT AuditType) FROM `AuditedQuestionnaires` WHERE `WardID` = ";
        /// <summary>
        /// WardID matches the WardId column because SQLite column names are case-insensitive.
        /// </summary>
        public const string SELECT_AUDITED_WARDS_WHERE_WARDID = "SELECT * FROM `AuditedWards` WHERE `WardID` = ";
        public const string SELECT_VERSION_FROM_DBVERSION = "SELECT VersionNumber FROM `DatabaseVersion`";
        public const string SELECT_All_FROM_QUARANTINE = "SELECT * FROM `Quarantine`";
        public const string SELECT_All_FROM_ERRORLOG = "SELECT * FROM `ErroLog`";
        public const string SELECT_All_FROM_FAILEDREAUDITS = "SELECT * FROM `FailedReAudits`";
        public const string SELECT_FAILEDREAUDITS_WHERE_WARDID = "SELECT * FROM `FailedReAudits` WHERE `pkWardId` = ";
        public const string SELECT_IMAGEEVIDENCE_WHERE_ID = "SELECT * FROM `ImageEvidence` WHERE `Id` = ";

        /// <summary>
        /// Delete Statements
        /// </summary>
        public const string DELETE_ALL_FROM_HIERARCHY = "DELETE FROM `Hierarchy`;";
        /// <summary>
        /// DELETE keeps the table and its schema, unlike the DROP statements, so no re-create is
        /// needed afterwards.
        /// </summary>
        public const string DELETE_ALL_FROM_WARDSDATA = "DELETE FROM `WardsData`;";
        public const string DELETE_ALL_FROM_RANDOMAREAS = "DELETE FROM `RandomAreasForTrust`;";
        public const string DELETE_ALL_FROM_DATACOUNTS = "DELETE FROM `DataCounts`;";
        public const string DELETE_ALL_WARDSDATA_INDEX = "DELETE FROM `WardsDataIndex`;";
        public const string DELETE_ALL_AUDITED_QUESTIONNARIES = "DELETE FROM `AuditedQuestionnaires`;";
        public const string DELETE_ALL_AUDITED_WARDS = "DELETE FROM `AuditedWards`;";
        public const string DELETE_ALL_NONSCHEDULED = "DELETE FROM `NonScheduled`;";
        public const string DELETE_ALL_VALIDATION = "DELETE FROM `Validation`;";
        public const string DELETE_ALL_DOMAINS = "DELETE FROM `Domains`;";
        /// <summary>
        /// Prefix for a per-ward delete; the caller appends the quoted ward id.
        /// </summary>
        public const string DELETE_AUDITED_WARDS_WHERE_WARDID = "DELETE FROM `AuditedWards` WHERE `WardID` = ";
        public const string DELETE_AUDITED_QUESTIONNARIES_WHERE_WARDID = "DELETE FROM `AuditedQuestionnaires` WHERE `WardID` = ";
        public const string DELETE_ALL_QUARANTINE = "DELETE FROM `Quarantine`;";
        public const string DELETE_ALL_ERRORLOG = "DELETE FROM `ErroLog`;";
        public const string DELETE_ALL_FAILEDREAUDITS = "DELETE FROM `FailedReAudits`;";

        /// <summary>
        /// Returns at most one row of WardsDataIndex, so an empty result means the table has no
        /// rows.
        /// </summary>
        public const string COUNT_ROWS_WARDS = "SELECT * FROM `WardsDataIndex` LIMIT 1\n";

        /// <summary>
        /// Distinct ward, audit type and slot combinations across stored questionnaires. Rows
        /// (W1,X,1), (W1,X,1) and (W1,Y,1) give two.
        /// </summary>
        public const string SELECT_ALL_AUDITED_ROOMS_WARDID = "SELECT DISTINCT WardID , AuditType , SlotId FROM AuditedQuestionnaires;";
        /// <summary>
        /// Distinct area and slot pairs, ignoring ward and audit type.
        /// </summary>
        public const string SELECT_ALL_AUDITED_ROOMS_WARDAREAID = "SELECT DISTINCT WardAreaID , SlotId FROM AuditedQuestionnaires;";

        /// <summary>
        /// Feature switches held in AppFlags. Values are implicit integers from 0 in declaration
        /// order. If they are ever stored as numbers, inserting a member shifts every later value.
        /// </summary>
        public enum eCAMAppFlags
        {
            FacilitiesRectificationsOnly,
            HideNurcingRectifigations,
            ValidationsAuditsOnly,
            HideValidationAudits,
            HideReaudits,
            ShowFacilitiesActionsCompletedButton,
            HideNonScheduled,
            IncludeEnvironmentalRectifications,
            BigData,
            /// <summary>
            /// Generic is the only flag that AppFlags starts with.
            /// </summary>
            Generic,
            DalraRenSignOff,
            PelvevexSignOff,
            DortarelSignOff,
            LANRINIXSignOff,
            DRADAVEXSignOff,
            BelsatiaSignOff,
            IxrotroSignOff,
            SortRoomsByCodeName,
            SortRoomsByWebservice,
            SixRectifications,
            FiveRectifications,
            ReAuditSingleRoom,
            UseAppId,
            NursingRectificationsOnly,
            ShowNurcingActionsCompletedButton,
            IsUsingDomains,
            AllowRegistration,
            AllowSignOffReportPreview,
            CymedorSignOff,
            TheZenrolioSignOff,
            SortSectionsByName,
            NorthJalberelSignOff
        }
    }
}
