/*
 * Declares the local storage contract for several kinds of data: raw service payloads by request
 * type, audited areas and ward reports, incomplete and failed audits, error logs, hospitals and
 * image evidence. Most audit reads and deletes filter on the same ward id, audit type and slot id,
 * so callers must pass the values they saved with.
 */
using eCAM.Core.Models;
using eCAM.Core.Models.Domain;
using eCAM.Core.Models.DomainsCollection;
using eCAM.Core.Models.Domains;
using Renralia.Applications.Synapse;
using System;
using System.Collections.Generic;
using eCAM.Core.Models.Evidence;
using eCAM.Core.Abstract;

namespace eCAM.Core
{
    public interface IDatabaseManager
    {
        /// <summary>
        /// Stores a byte payload under its SOAP request type; index is optional and defaults to
        /// null.
        /// </summary>
        void saveDataByType(byte[] input, DBConstants.SOAP_REQ inputType, string index = null);
        void saveDataFailedReaudit(string input, string index);
        void deleteTableByType(DBConstants.SOAP_REQ inputType);
        List<RawData> getDataByType(DBConstants.SOAP_REQ inputType);
        List<RawData> getWardByID(String wardID);
        FailedWard getFailedWardByWardID(String WardID);
        int getWardsRowCount();
        void checkDatabaseForUpdate();
        void Reindex();
        /// <summary>
        /// This generic form picks the table by the type T, not by request type.
        /// </summary>
        void DeleteTableData<T>();

        bool saveAuditedArea(AreaAudited input);
        List<AreaAudited> getAuditedAreaForWardID(String WardID, string AuditType, int SlotId);
        AreaAudited getAuditedRoomForWardAreaID(String WardAreaID, string AuditType, int SlotId);
        String getSkippedReasonForWardAreaID(String inputWardArea, int SlotId);
        Int32 getNumberOfAuditedAreasForWardID(String WardID, string AuditType, int SlotId); 
        List<AreaAudited> getAllAuditedAreas();

        /// <summary>
        /// Incomplete audits are saved one at a time, read back as an array and deleted by string
        /// id.
        /// </summary>
        AreaAuditedIncomplete[] GetAreaAuditedIncompleteItems();
        bool SaveAreaAuditedIncompleteItem(AreaAuditedIncomplete Item);
        bool DeleteIncompleteAuditWithId(String Id);


        /// <summary>
        /// DomainId defaults to 0 when a report is saved or deleted without one.
        /// </summary>
        bool saveWardReport(String curWardID, string AuditType, int SlotId, String curReport, int DomainId = 0);
        WardReport getWardReportByIDandDate(String WardID, string AuditType, int SlotId);
        List<String> getWardReportsByWardID(String WardID, string AuditType, int SlotId);
        List<WardReport> getAllAuditedWards();
        void deleteWardsByIDandAuditType(String WardID, string AuditType, int SlotId, int DomainId = 0);
        void deleteQuestionnare(string WardID, string QuestionnaireId, string AuditType, int SlotId, int DomainId);

        void deleteAllFailedReaudits();

        List<SyncData> getAllAuditedWardID();
        List<SyncData> getAllAuditedWardAreaID();

        /// <summary>
        /// Failed audits and error logs are each stored as two strings and read back as DBMetaData
        /// lists.
        /// </summary>
        void saveFailedAudit(String Date, String XML);
        List<DBMetaData> getFailedAudits();
        void deleteAllFailedAudits();

        void saveErrorLog(string Date, string Error);
        List<DBMetaData> getErrorLogs();
        void deleteAllErrorLogs();

        bool SaveHospitalItems(Hospital[] Items);
        Hospital[] GetHospitalItems();

        /// <summary>
        /// Evidence is saved as a batch, read all at once or by Guid, and deleted by Guid.
        /// </summary>
        IEnumerable<ImageEvidence> GetImageEvidenceItems();
        bool SaveImageEvindeceItems(IEnumerable<ImageEvidence> Items);
        bool DeleteEvidenceWithId(Guid Id);
        ImageEvidence GetImageEvidence(Guid id);
    }

}
