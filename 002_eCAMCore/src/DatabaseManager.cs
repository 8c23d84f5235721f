/*
 * Wraps the device's SQLite store through DatastoreBase. The constructor runs each CREATE
 * statement from DBConstants and creates a table for each entity class. Raw SOAP payloads are
 * saved, read and cleared by request type; switches map each type to its statements, and any
 * unlisted type falls back to the hierarchy table. Audited rooms and ward reports are looked up by
 * ward or area ID, audit type and slot, by adding AUDIT_KEY to statement prefixes that end in a
 * column comparison. checkDatabaseForUpdate rebuilds only the tables built from the DBConstants
 * statements, leaving the entity tables alone.
 */
using eCAM.Core.Helpers.Base;
using eCAM.Core.Models;
using eCAM.Core.Models.Evidence;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Core
{
    /// <summary>
    /// The device's SQLite store: raw SOAP payloads, audits and logs through the statements in
    /// DBConstants, and the entity classes in tables of their own.
    /// </summary>
    public class DatabaseManager : DatastoreBase, IDatabaseManager
    {
        /// <summary>
        /// Statement prefixes end with "`Column` = ". This suffix supplies that column's
        /// placeholder and then the AuditType and SlotId ones, so the arguments must come in the
        /// order: ID, audit type, slot.
        /// </summary>
        const string AUDIT_KEY = "? AND `AuditType` = ? AND `SlotId` = ?";

        /// <summary>
        /// Run at construction and after a version change. It lists the same tables, in the same
        /// order, as DropStatements.
        /// </summary>
        static readonly string[] CreateStatements = { DBConstants.CREATE_TABLE_HIERARCY, DBConstants.CREATE_TABLE_WARDSDATA, DBConstants.CREATE_TABLE_WARDSDATA_INDEX,
            DBConstants.CREATE_TABLE_RANDOMAREAS, DBConstants.CREATE_TABLE_NONSCHEDULED, DBConstants.CREATE_TABLE_VALIDATION, DBConstants.CREATE_TABLE_DOMAINS,
            DBConstants.CREATE_TABLE_DATACOUNTS, DBConstants.CREATE_TABLE_AUDITED_QUESTIONNARIES, DBConstants.CREATE_TABLE_AUDITED_WARDS, DBConstants.CREATE_TABLE_REAUDITED_WARDS,
            DBConstants.CREATE_TABLE_DBVERSION, DBConstants.CREATE_TABLE_QUARANTINE, DBConstants.CREATE_TABLE_ERRORLOG, DBConstants.CREATE_TABLE_FAILEDREAUDITS };

        static readonly string[] DropStatements = { DBConstants.DROP_TABLE_HIERARCY, DBConstants.DROP_TABLE_WARDSDATA, DBConstants.DROP_TABLE_WARDSDATA_INDEX,
            DBConstants.DROP_TABLE_RANDOMAREAS, DBConstants.DROP_TABLE_NONSCHEDULED, DBConstants.DROP_TABLE_VALIDATION, DBConstants.DROP_TABLE_DOMAINS,
            DBConstants.DROP_TABLE_DATACOUNTS, DBConstants.DROP_TABLE_AUDITED_QUESTIONNARIES, DBConstants.DROP_TABLE_AUDITED_WARDS, DBConstants.DROP_TABLE_REAUDITED_WARDS,
            DBConstants.DROP_TABLE_DBVERSION, DBConstants.DROP_TABLE_QUARANTINE, DBConstants.DROP_TABLE_ERRORLOG, DBConstants.DROP_TABLE_FAILEDREAUDITS };

        /// <summary>
        /// The CREATE statements run each time a manager is constructed.
        /// </summary>
        public DatabaseManager(string path) : base(path)
        {
            foreach (string statement in CreateStatements)
            {
                Execute(statement);
            }
            // Entity tables are created with CreateTable<T>. They are not part of the drop and
            // recreate in checkDatabaseForUpdate.
            CreateTable<User>(); CreateTable<UserTrust>(); CreateTable<UserHospital>(); CreateTable<UserWard>();
            CreateTable<Trust>(); CreateTable<EntrySlot>(); CreateTable<WardType>(); CreateTable<Threshold>();
            CreateTable<Question>(); CreateTable<QuestionData>(); CreateTable<WardData>(); CreateTable<AppDataSynch>();
            CreateTable<RandomAreasForTrustData>(); CreateTable<LastRandomAreasForTrustData>(); CreateTable<Hospital>();
            CreateTable<ImageEvidence>(); CreateTable<AreaAuditedIncomplete>();
        }

        #region Raw data by type

        public void saveDataByType(byte[] input, DBConstants.SOAP_REQ inputType, string index = null)
        {
            // A WardsData payload with an index goes into the indexed table, which getDataByType
            // and getWardByID read. Without an index, it goes into the plain wards table.
            if (inputType == DBConstants.SOAP_REQ.WardsData && index != null)
            {
                Execute(DBConstants.INSERT_INTO_WARDSDATA_INDEX, input, index);
                return;
            }
            Execute(InsertStatement(inputType), input);
        }

        /// <summary>
        /// Any type not listed here, including FailedReAudits, is inserted into the hierarchy
        /// table.
        /// </summary>
        static string InsertStatement(DBConstants.SOAP_REQ inputType)
        {
            switch (inputType)
            {
                case DBConstants.SOAP_REQ.WardsData: return DBConstants.INSERT_INTO_WARDSDATA;
                case DBConstants.SOAP_REQ.DataCounts: return DBConstants.INSERT_INTO_DATACOUNTS;
                case DBConstants.SOAP_REQ.RandomAreasForTrust: return DBConstants.INSERT_INTO_RANDOMAREAS;
                case DBConstants.SOAP_REQ.NonScheduled: return DBConstants.INSERT_INTO_NONSCHEDULED;
                case DBConstants.SOAP_REQ.Domains: return DBConstants.INSERT_INTO_DOMAINS;
                case DBConstants.SOAP_REQ.Validation: return DBConstants.INSERT_INTO_VALIDATION;
                default: return DBConstants.INSERT_INTO_HIERARCY;
            }
        }

        public void saveDataFailedReaudit(string input, string index)
        {
            // The index is bound before the payload, matching the statement's placeholder order.
            Execute(DBConstants.INSERT_INTO_FAILEDREAUDITS, index, input);
        }

        public void deleteTableByType(DBConstants.SOAP_REQ inputType)
        {
            switch (inputType)
            {
                // Clearing WardsData empties both the plain table and the indexed table.
                case DBConstants.SOAP_REQ.WardsData:
                    Execute(DBConstants.DELETE_ALL_FROM_WARDSDATA);
                    Execute(DBConstants.DELETE_ALL_WARDSDATA_INDEX);
                    break;
                case DBConstants.SOAP_REQ.DataCounts: Execute(DBConstants.DELETE_ALL_FROM_DATACOUNTS); break;
                case DBConstants.SOAP_REQ.RandomAreasForTrust: Execute(DBConstants.DELETE_ALL_FROM_RANDOMAREAS); break;
                case DBConstants.SOAP_REQ.NonScheduled: Execute(DBConstants.DELETE_ALL_NONSCHEDULED); break;
                case DBConstants.SOAP_REQ.Domains: Execute(DBConstants.DELETE_ALL_DOMAINS); break;
                case DBConstants.SOAP_REQ.Validation: Execute(DBConstants.DELETE_ALL_VALIDATION); break;
                case DBConstants.SOAP_REQ.FailedReAudits: deleteAllFailedReaudits(); break;
                default: Execute(DBConstants.DELETE_ALL_FROM_HIERARCHY); break;
            }
        }

        /// <summary>
        /// Rows come back in the order they were stored. Wards are read from the indexed table,
        /// where saveWard puts them.
        /// </summary>
        public List<RawData> getDataByType(DBConstants.SOAP_REQ inputType)
        {
            switch (inputType)
            {
                case DBConstants.SOAP_REQ.WardsData: return Query<RawData>(DBConstants.SELECT_ALL_FROM_WARDSDATA_INDEX);
                case DBConstants.SOAP_REQ.DataCounts: return Query<RawData>(DBConstants.SELECT_ALL_FROM_DATACOUNTS);
                case DBConstants.SOAP_REQ.RandomAreasForTrust: return Query<RawData>(DBConstants.SELECT_ALL_FROM_RANDOMAREAS);
                case DBConstants.SOAP_REQ.NonScheduled: return Query<RawData>(DBConstants.SELECT_ALL_FROM_NONSCHEDULED);
                case DBConstants.SOAP_REQ.Domains: return Query<RawData>(DBConstants.SELECT_ALL_FROM_DOMAINS);
                case DBConstants.SOAP_REQ.Validation: return Query<RawData>(DBConstants.SELECT_ALL_FROM_VALIDATION);
                case DBConstants.SOAP_REQ.FailedReAudits: return Query<RawData>(DBConstants.SELECT_All_FROM_FAILEDREAUDITS);
                default: return Query<RawData>(DBConstants.SELECT_ALL_FROM_HIERARCHY);
            }
        }

        public List<RawData> getWardByID(string wardID)
        {
            // The prefix ends in a comparison, and "?" binds the ward ID to it.
            return Query<RawData>(DBConstants.SELECT_FROM_WARDSDATA_INDEX_WHERE_INDEX + "?", wardID);
        }

        public FailedWard getFailedWardByWardID(string WardID)
        {
            return Query<FailedWard>(DBConstants.SELECT_FAILEDREAUDITS_WHERE_WARDID + "?", WardID).FirstOrDefault();
        }

        public int getWardsRowCount()
        {
            // This is the number of rows the COUNT_ROWS_WARDS query returns, not a scalar read
            // from it.
            return Query<RawData>(DBConstants.COUNT_ROWS_WARDS).Count;
        }

        /// <summary>
        /// A database written by another schema version is dropped and made anew, then stamped
        /// with DBVERSION.
        /// </summary>
        public void checkDatabaseForUpdate()
        {
            List<int> versions = QueryScalars<int>(DBConstants.SELECT_VERSION_FROM_DBVERSION);
            // Exactly one version row equal to DBVERSION keeps the data. No rows, several rows, or
            // any other number triggers the rebuild.
            if (versions.Count == 1 && versions[0] == DBConstants.DBVERSION)
            {
                return;
            }
            foreach (string statement in DropStatements)
            {
                Execute(statement);
            }
            foreach (string statement in CreateStatements)
            {
                Execute(statement);
            }
            // The new version is stamped only after every table has been recreated.
            Execute(DBConstants.INSERT_INTO_DBVERSION, DBConstants.DBVERSION);
        }

        public void DeleteTableData<T>()
        {
            DeleteAll<T>();
        }

        #endregion

        #region Audited rooms

        public bool saveAuditedArea(AreaAudited input)
        {
            // The arguments follow the INSERT's placeholder order. The questionnaire JSON is
            // stored when present, otherwise the room data JSON. Returns true when at least one
            // row was written.
            return Execute(DBConstants.INSERT_INTO_AUDITED_QUESTIONNARIES, input.WardAreaID, input.SlotId, input.WardID, input.DomainId, input.bSkiped,
                input.AmbulanceReg, input.SkippedReason, input.AuditType, input.AreaName, input.QuestionareDataJSON ?? input.WardAreaDataJSON) > 0;
        }

        public List<AreaAudited> getAuditedAreaForWardID(string WardID, string AuditType, int SlotId)
        {
            return Query<AreaAudited>(DBConstants.SELECT_AUDITED_QUESTIONNARIES_WHERE_WARDID + AUDIT_KEY, WardID, AuditType, SlotId);
        }

        public AreaAudited getAuditedRoomForWardAreaID(string WardAreaID, string AuditType, int SlotId)
        {
            return Query<AreaAudited>(DBConstants.SELECT_AUDITED_QUESTIONNARIES_WHERE_WARDAREAID + AUDIT_KEY, WardAreaID, AuditType, SlotId).FirstOrDefault();
        }

        public string getSkippedReasonForWardAreaID(string inputWardArea, int SlotId)
        {
            // This lookup filters on slot but not on audit type, and returns the first scalar.
            return ExecuteScalar<string>(DBConstants.SELECT_AUDITED_QUESTIONNARIES_SKIPEPD_REASON_WHERE_WARDAREAID + "? AND `SlotId` = ?", inputWardArea, SlotId);
        }

        public int getNumberOfAuditedAreasForWardID(string WardID, string AuditType, int SlotId)
        {
            // Uses a literal prefix in the same pattern as the others: the ward ID, audit type and
            // slot bind to AUDIT_KEY.
            return ExecuteScalar<int>("SELECT COUNT(*) FROM `AuditedQuestionnaires` WHERE `WardID` = " + AUDIT_KEY, WardID, AuditType, SlotId);
        }

        public List<AreaAudited> getAllAuditedAreas()
        {
            return Query<AreaAudited>(DBConstants.SELECT_All_AUDITED_QUESTIONNARIES);
        }

        public List<SyncData> getAllAuditedWardID()
        {
            return Query<SyncData>(DBConstants.SELECT_ALL_AUDITED_ROOMS_WARDID);
        }

        public List<SyncData> getAllAuditedWardAreaID()
        {
            return Query<SyncData>(DBConstants.SELECT_ALL_AUDITED_ROOMS_WARDAREAID);
        }

        public void deleteQuestionnare(string WardID, string QuestionnaireId, string AuditType, int SlotId, int DomainId)
        {
            // The arguments bind as: ward, audit type, slot, domain, then QuestionnaireId against
            // the WardAreaID column.
            Execute(DBConstants.DELETE_AUDITED_QUESTIONNARIES_WHERE_WARDID + AUDIT_KEY + " AND `DomainId` = ? AND `WardAreaID` = ?", WardID, AuditType, SlotId, DomainId, QuestionnaireId);
        }

        public AreaAuditedIncomplete[] GetAreaAuditedIncompleteItems()
        {
            return Table<AreaAuditedIncomplete>().ToArray();
        }

        public bool SaveAreaAuditedIncompleteItem(AreaAuditedIncomplete Item)
        {
            // InsertOrReplace overwrites an item that has the same primary key.
            return InsertOrReplace(Item) > 0;
        }

        public bool DeleteIncompleteAuditWithId(string Id)
        {
            return Delete<AreaAuditedIncomplete>(Id) > 0;
        }

        #endregion

        #region Ward reports

        public bool saveWardReport(string curWardID, string AuditType, int SlotId, string curReport, int DomainId = 0)
        {
            // The bind order here differs from the parameter order: ward, domain, slot, audit
            // type, then the report JSON.
            return Execute(DBConstants.INSERT_INTO_AUDITED_WARDS, curWardID, DomainId, SlotId, AuditType, curReport) > 0;
        }

        public WardReport getWardReportByIDandDate(string WardID, string AuditType, int SlotId)
        {
            // When several reports match, the first one returned is used. Returns null when none
            // match.
            string report = getWardReportsByWardID(WardID, AuditType, SlotId).FirstOrDefault();
            return report == null ? null : JsonConvert.DeserializeObject<WardReport>(report);
        }

        public List<string> getWardReportsByWardID(string WardID, string AuditType, int SlotId)
        {
            return Query<WardReportsContainer>(DBConstants.SELECT_AUDITED_WARDS_WHERE_WARDID + AUDIT_KEY, WardID, AuditType, SlotId)
                .Select(x => x.AuditedWardData).ToList();
        }

        public List<WardReport> getAllAuditedWards()
        {
            // Each stored report is deserialized, so one unreadable entry makes the whole call
            // throw.
            return Query<WardReportsContainer>(DBConstants.SELECT_All_AUDITED_WARDS)
                .Select(x => JsonConvert.DeserializeObject<WardReport>(x.AuditedWardData)).ToList();
        }

        /// <summary>
        /// Removes the ward's report and its audited rooms for that audit type, slot and domain.
        /// </summary>
        public void deleteWardsByIDandAuditType(string WardID, string AuditType, int SlotId, int DomainId = 0)
        {
            // The report and its audited rooms are deleted with the same ward, audit type, slot
            // and domain.
            Execute(DBConstants.DELETE_AUDITED_WARDS_WHERE_WARDID + AUDIT_KEY + " AND `DomainId` = ?", WardID, AuditType, SlotId, DomainId);
            Execute(DBConstants.DELETE_AUDITED_QUESTIONNARIES_WHERE_WARDID + AUDIT_KEY + " AND `DomainId` = ?", WardID, AuditType, SlotId, DomainId);
        }

        public void deleteAllFailedReaudits()
        {
            Execute(DBConstants.DELETE_ALL_FAILEDREAUDITS);
        }

        #endregion

        #region Quarantine and error log

        public void saveFailedAudit(string Date, string XML)
        {
            Execute(DBConstants.INSERT_INTO_QUARANTINE, Date, XML);
        }

        public List<DBMetaData> getFailedAudits()
        {
            return Query<DBMetaData>(DBConstants.SELECT_All_FROM_QUARANTINE);
        }

        public void deleteAllFailedAudits()
        {
            Execute(DBConstants.DELETE_ALL_QUARANTINE);
        }

        public override void saveErrorLog(string Date, string Error)
        {
            // The given date is stored together with the current time in ticks.
            Execute(DBConstants.INSERT_INTO_ERRORLOG, Date, DateTime.Now.Ticks, Error);
        }

        public List<DBMetaData> getErrorLogs()
        {
            return Query<DBMetaData>(DBConstants.SELECT_All_FROM_ERRORLOG);
        }

        public void deleteAllErrorLogs()
        {
            Execute(DBConstants.DELETE_ALL_ERRORLOG);
        }

        #endregion

        #region Hospitals and evidence

        /// <summary>
        /// The hospitals replace those stored before.
        /// </summary>
        public bool SaveHospitalItems(Hospital[] Items)
        {
            // The delete and the insert run in one transaction, so the old hospitals stay if the
            // insert fails. The method returns true whenever it completes.
            RunInTransaction(() =>
            {
                DeleteAll<Hospital>();
                InsertAll(Items);
            });
            return true;
        }

        public Hospital[] GetHospitalItems()
        {
            return Table<Hospital>().ToArray();
        }

        public IEnumerable<ImageEvidence> GetImageEvidenceItems()
        {
            return Table<ImageEvidence>().ToList();
        }

        public bool SaveImageEvindeceItems(IEnumerable<ImageEvidence> Items)
        {
            // All items are inserted or replaced by key within a single transaction.
            RunInTransaction(() =>
            {
                foreach (ImageEvidence item in Items)
                {
                    InsertOrReplace(item);
                }
            });
            return true;
        }

        public bool DeleteEvidenceWithId(Guid Id)
        {
            // Deletes by the Guid primary key and returns true when a row was removed.
            return Delete<ImageEvidence>(Id) > 0;
        }

        public ImageEvidence GetImageEvidence(Guid id)
        {
            return Query<ImageEvidence>(DBConstants.SELECT_IMAGEEVIDENCE_WHERE_ID + "?", id).FirstOrDefault();
        }

        #endregion
    }
}
