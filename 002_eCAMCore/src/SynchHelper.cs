/*
 * Synchronises the device with the server: it packages locally completed ward audits or
 * questionnaires, uploads them one at a time through the resolved ISynch service, removes each
 * sent item from local storage, and then refreshes local data with a download. StartUploadData and
 * StartUploadDataFMTI hand off to StartDownloadData after a successful upload and when some wards
 * were held back, so a sync normally ends with a download attempt. The download path is chosen by
 * AppConfigurations.SynchType and ends by checking the stored or cached data through LoadData,
 * isCacheOK or IsDataOk. Progress is reported through the Status property, whose setter raises
 * IsStatusChanged, while the public isSychronising flag marks running upload or download work.
 */
using eCAM.Core.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using eCAM.Core.Helpers;
using System.Linq;

namespace eCAM.Core
{
    public class SynchHelper
    {
        /// <summary>
        /// Service behind every upload and reschedule call; resolved from ServiceContainer in the
        /// constructor and again in setNewURL.
        /// </summary>
        private ISynch mSynchService;
        /// <summary>
        /// The events start with an empty handler, so the Status setter can invoke IsStatusChanged
        /// with no subscribers and nothing happens.
        /// </summary>
        public event EventHandler IsStatusChanged = delegate { };
        public event EventHandler<eCAM.Core.Models.EventArgs<string>> IsLoadingCache = delegate { };
        public event EventHandler IsLoadingCacheFinished = delegate { };
        /// <summary>
        /// Set to true when an upload or download method starts its work and back to false on the
        /// return paths inside those methods; callers can read it to see whether a sync is running.
        /// </summary>
        public bool isSychronising;

        /// <summary>
        /// Read only by StartDownloadData under HospitalBased sync; when it is null there, the
        /// trust-wide requests are used instead.
        /// </summary>
        public Hospital SelectedHospital { get; set; }

        private string _status = "";
        public string Status
        {
            get { return _status; }
            // The setter raises IsStatusChanged on every assignment, even when the text is
            // unchanged, so each progress step reaches subscribers.
            set
            {
                _status = value;
                IsStatusChanged(this, EventArgs.Empty);
            }
        }

        public SynchHelper()
        {
            // The resolved object is cast to ISynch, so a registration of any other type throws
            // InvalidCastException from the constructor.
            mSynchService = (ISynch)ServiceContainer.Resolve(typeof(ISynch));
        }

        public void setNewURL(string url)
        {
            // Re-resolves the service, so later calls use whatever ServiceContainer now returns
            // for ISynch.
            mSynchService = (ISynch)ServiceContainer.Resolve(typeof(ISynch));
        }

        /// <summary>
        /// Builds upload objects from the ward reports and their audited areas, drops any ward with
        /// a room that reports errors or cannot be built, uploads the rest, and then downloads
        /// fresh data. It returns the download result, a fixed message when wards were held back,
        /// or an upload failure message. Example: two wards where the second has a room with
        /// HasErrors give one upload, one download, and the "Some or all audits" message.
        /// </summary>
        public string StartUploadData(List<List<AreaAudited>> auditedRoomsList, List<WardReport> auditedWardsList)
        {
            // Because this stays false, a single room with errors holds back its whole ward.
            bool ignoreErrors = false;

            isSychronising = true;

            // Records that at least one ward was held back; this selects the error messages
            // returned after the download.
            bool hasErrors = false;

            List<WardAudit> auditedWards = new List<WardAudit>();
            List<WardAreaAsnwered> wardAreasForUpload = new List<WardAreaAsnwered>();



            // Each ward report is checked against every inner list of audited areas, and a room
            // belongs to the ward only when ward id, slot id and audit type all match.
            foreach (WardReport inputWard in auditedWardsList)
            {
                // Null entries are skipped and do not affect the result.
                if (inputWard == null)
                    continue;

                WardAudit curWardAudit = new WardAudit(inputWard, true);
                try
                {
                    foreach (List<AreaAudited> curWardRooms in auditedRoomsList)
                    {
                        // The break below leaves only the inner room loop, so this check stops the
                        // scan of further room lists once the ward has been dropped.
                        if (curWardAudit == null)
                            break;
                        foreach (AreaAudited auditedRoom in curWardRooms)
                        {
                            if (inputWard.kWardId == auditedRoom.WardID && inputWard.SlotId == auditedRoom.SlotId && inputWard.auditType == auditedRoom.AuditType)
                            {
                                try
                                {
                                    WardAreaAsnwered curRoom = new WardAreaAsnwered(auditedRoom);
                                    // Rooms already added for this ward stay in
                                    // wardAreasForUpload, but uploadAuditedWards attaches rooms
                                    // only to wards still in auditedWards, so those rooms are not
                                    // sent.
                                    if (curRoom.HasErrors && !ignoreErrors)
                                    {
                                        curWardAudit = null;
                                        hasErrors = true;
                                        break;
                                    }

                                    wardAreasForUpload.Add(curRoom);
                                }
                                catch (Exception ea)
                                {
                                    // A room that can't be built drops its ward like a room with
                                    // errors, so its answers stay local.
                                    DataManager.Instance.ReportInsights(ea);
                                    curWardAudit = null;
                                    hasErrors = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any other exception ends the whole call with "Fail Upload", and nothing is
                    // uploaded or downloaded.
                    DataManager.Instance.ReportInsights(e);
                    isSychronising = false;
                    return "Fail Upload";
                }


                if (curWardAudit != null)
                    auditedWards.Add(curWardAudit);
            }

            // With nothing to upload, the method goes straight to the download; when wards were
            // held back the download still runs, but its result is replaced by the
            // contact-administrator message.
            if (!auditedWards.Any())
            {
                isSychronising = false;
                if (hasErrors)
                {
                    StartDownloadData(false);
                    return "Audit could not be uploaded. Please contact your IT administrator to resolve this";
                }
                else
                    return StartDownloadData(false);

            }


            Status = "Uploading Data";
            // When the upload fails, no download runs. The heavy-load text set by
            // uploadAuditedWards is passed back unchanged, and any other failure gets a generic
            // message.
            if (!uploadAuditedWards(auditedWards, wardAreasForUpload))
            {
                isSychronising = false;

                // in this case the user will need to re syncronised to determine if the upload was verified
                if (Status.Contains("Audit upload failed. Possible heavy server load"))
                    return Status;

                return "Upload failed unexpectedly";
            }

            Status = "Preparing for Data download";
            // uploadAuditedWards returned true, but some wards were held back earlier, so the
            // download result is swapped for a partial-failure message.
            if(hasErrors)
            {
                StartDownloadData(false);
                return "Some or all audits could not be uploaded. Please contact your IT administrator to resolve this";
            }

            return StartDownloadData(false);
        }

        /// <summary>
        /// Questionnaire counterpart of StartUploadData: an empty list goes straight to the
        /// download; otherwise every questionnaire is uploaded, and if that returns true the
        /// download result is returned.
        /// </summary>
        public string StartUploadDataFMTI(List<eCAM.Core.Models.Questionnaire> CompletedQuestionnaires)
        {

            isSychronising = true;


            if (!CompletedQuestionnaires.Any())
            {
                isSychronising = false;
                return StartDownloadData(false);

            }


            Status = "Uploading Data";
            if (!uploadCompletedQuestionnaires(CompletedQuestionnaires))
            {
                isSychronising = false;

                // in this case the user will need to re sychronised to determine if the upload was verified
                if (Status.Contains("Questionnaire upload failed. Possible heavy server load"))
                    return Status;

                return "Upload failed unexpectedly";
            }

            Status = "Preparing for Data download";
            return StartDownloadData(false);
        }

        /// <summary>
        /// Serialises, compresses and uploads each questionnaire in list order, then deletes it
        /// locally. It returns false, leaving the remaining questionnaires untouched, when the
        /// service call throws, returns null, or reports one of the two heavy-load codes. A
        /// questionnaire rejected with any other code is saved to quarantine, still deleted, and
        /// the loop carries on.
        /// </summary>
        public bool uploadCompletedQuestionnaires(List<eCAM.Core.Models.Questionnaire> CompletedQuestionnaires)
        {

            int audits = CompletedQuestionnaires.Count;
            // One-based counter for the progress text: with three questionnaires Status reads 1
            // out of 3, 2 out of 3, then 3 out of 3.
            int Uploaded = 1;

            foreach (eCAM.Core.Models.Questionnaire curQuestionnaire in CompletedQuestionnaires)
            {
                string serialized = SerializeObject(curQuestionnaire);
                // Strips the namespace declarations and the XML declaration. The declaration names
                // UTF-16 because a StringWriter is used, which would not match the UTF-8 bytes
                // sent below.
                serialized = serialized.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ", "");
                serialized = serialized.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>\n", "");

                byte[] compressedWCollection = new byte[0];
                byte[] serializedWCollection = new byte[0];

                serializedWCollection = System.Text.Encoding.UTF8.GetBytes(serialized);
                // What is sent is the compressed UTF-8 bytes, not the XML text.
                compressedWCollection = DataManager.Instance.mGenericMethods.compressToByteArray(serializedWCollection);

                serializedWCollection = null;
                Status = string.Format("Uploading Questionnaire: " + Uploaded + " out of " + audits);

                string[] Response = null;

                try {

                    // Logging sits in its own try, so a failure while writing the log is only
                    // reported and does not stop the upload.
                    string userName = "N/A";
                    if (DataManager.Instance.mCache != null && DataManager.Instance.mCache.mUser != null && DataManager.Instance.mCache.mUser.UserName != null)
                    {
                        userName = DataManager.Instance.mCache.mUser.UserName;
                    }

                    DataManager.Instance.saveErrorLog(string.Format(Status));
                    DataManager.Instance.saveErrorLog(string.Format("Uploading Questionnaire for WardId: {0} and Questionnaire Id: {1} and Username: {2}", curQuestionnaire.fkWardId, curQuestionnaire.pkQuestionnaireId, userName));

                }
                catch (Exception ie)
                {
                    DataManager.Instance.ReportInsights(ie);
                }

                try
                {
                    // The file name joins ward id, questionnaire id and entry period id with
                    // underscores; for example ward W1, questionnaire 5 and period 2 give W1_5_2.
                    Response = UploadeFMTIAudit(AppConfigurations.AppID,
                        compressedWCollection, 
                        curQuestionnaire.fkWardId + "_" + curQuestionnaire.pkQuestionnaireId.ToString() + "_" + curQuestionnaire.fkEntryPeriodId.ToString());

                }
                catch (Exception e)
                {
                    // A thrown call ends the run with false; questionnaires already uploaded stay
                    // deleted, and the rest stay local for the next sync.
                    DataManager.Instance.saveErrorLog(e.Message + "\n" + e.StackTrace);
                    DataManager.Instance.ReportInsights(e);

                    return false;
                }
                finally
                {

                    compressedWCollection = null;
                    serializedWCollection = null;

                }
                // A null response counts as failure, with no quarantine and no local deletion.
                if(Response == null)
                {
                    try
                    {
                        DataManager.Instance.saveErrorLog(string.Format("uploadeCAMAudit returned null"));

                    }
                    catch (Exception ie)
                    {
                        
                    }
                    return false;
                }

                try
                {

                    string candidateUser = "N/A";
                    if (DataManager.Instance.mCache != null && DataManager.Instance.mCache.mUser != null && DataManager.Instance.mCache.mUser.UserName != null)
                    {
                        candidateUser = DataManager.Instance.mCache.mUser.UserName;
                    }

                    // Response[0] carries the success flag and Response[2] a code or message; an
                    // array with fewer than three elements makes this log line throw, and the
                    // catch below swallows it.
                    DataManager.Instance.saveErrorLog(string.Format("Uploading Questionnaire for WardId: {0} and Questionnaire Id: {1} and Username: {2} with Response: {3} and Message: {4}", curQuestionnaire.fkWardId, curQuestionnaire.pkQuestionnaireId, candidateUser,Response[0], Response[2]));

                }
                catch(Exception ie)
                {
                    // this code shouldnt be breaking th app.. erros are backgroudn Ive adding try catch to aid debugging 
                }




                // Any first element other than "false", compared without case, counts as success.
                if (Response[0].ToLower().Equals("false"))
                {
                    try
                    {
                       
                        // These two codes stop the whole run with no quarantine or deletion, so
                        // the questionnaire is sent again on the next sync. If the array has fewer
                        // than three elements, ElementAt throws, the empty catch swallows it, and
                        // the questionnaire is quarantined instead.
                        if (Response.ElementAt(2).Equals("2627") || Response.ElementAt(2).Equals("1205"))
                        {

                            Status = "Questionnaire upload failed. Possible heavy server load. Please try synchronise again in few minutes.";
                            return false;
                        }
                    }
                    catch(Exception ie) { }

                    // Other rejections keep a copy of the stripped XML through saveFailedAudit and
                    // then fall through to the local delete below.
                    DataManager.Instance.saveFailedAudit(serialized);

                    Status = string.Format("Uploading Failed");
                    DataManager.Instance.saveErrorLog(string.Format("XML saved to Quarantine"));
                }
                else
                {
                    Status = string.Format("Uploading Success");

                }

                try
                {
                    // The answered questionnaire is removed locally, as uploaded audits are, so it is not sent again.
                    DataManager.Instance.saveErrorLog(string.Format("Cleaning Data for WardId {0} and QuestionnaireId {1}", curQuestionnaire.fkWardId, curQuestionnaire.pkQuestionnaireId));
                    // WardArea is dereferenced here, so a questionnaire without one throws; the
                    // catch logs the error and the loop moves on to the next questionnaire.
                    DataManager.Instance.DeleteQuestionnaire(curQuestionnaire.fkWardId, curQuestionnaire.pkQuestionnaireId.ToString(), curQuestionnaire.WardArea.AuditType, curQuestionnaire.fkEntryPeriodId, curQuestionnaire.fkDomainId);

                }
                catch (Exception e)
                {
                    DataManager.Instance.saveErrorLog(e.Message + e.StackTrace);
                    DataManager.Instance.ReportInsights(e);
                    // In this Case the data for wards rooms SHOULD now be out of sync
                }

                Uploaded++;
            }
            return true;
        }

        /// <summary>
        /// Attaches each ward audit's rooms, serialises and compresses the audit, uploads it to the
        /// queue or direct endpoint, and then cleans up its local data. Its returns work as in
        /// uploadCompletedQuestionnaires: false ends the run on a thrown call, a null response or a
        /// heavy-load code, and true can include audits that were quarantined.
        /// </summary>
        bool uploadAuditedWards(List<WardAudit> WardsAudited, List<WardAreaAsnwered> WardAreas)
        {
            DataManager.Instance.saveErrorLog(string.Format("Inside uploadAuditedWards (SynchHelper)"));
            int audits = WardsAudited.Count;
            int Uploaded = 1;
            foreach (WardAudit curAudit in WardsAudited)
            {
                // Rooms are selected by the same ward id, slot id and audit type key that
                // StartUploadData used to collect them, so each audit is serialised with only its
                // own rooms.
                curAudit.WardArea = WardAreas.Where(x => x.pkWardId == curAudit.pkWardId && x.pkSlotId == curAudit.SlotId && x.AuditType == curAudit.auditType).ToArray();
                // A WardAudit argument binds to the non-generic SerializeObject overload rather
                // than the generic one.
                string serialized = SerializeObject(curAudit);
                serialized = serialized.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ", "");
                serialized = serialized.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>\n", "");

                byte[] compressedWCollection = new byte[0];
                byte[] serializedWCollection = new byte[0];

                serializedWCollection = System.Text.Encoding.UTF8.GetBytes(serialized);
                compressedWCollection = DataManager.Instance.mGenericMethods.compressToByteArray(serializedWCollection);

                serializedWCollection = null;
                // Progress counts from 1, as in uploadCompletedQuestionnaires; three audits show 1
                // out of 3 up to 3 out of 3.
                Status = string.Format("Uploading Audit: " + Uploaded + " out of " + audits);

                string[] Response = null;

                try {
                    string candidateUser = "N/A";
                    if (DataManager.Instance.mCache != null && DataManager.Instance.mCache.mUser != null && DataManager.Instance.mCache.mUser.UserName != null)
                    {
                        candidateUser = DataManager.Instance.mCache.mUser.UserName;
                    }

                    DataManager.Instance.saveErrorLog(string.Format(Status));
                    DataManager.Instance.saveErrorLog(string.Format("Uploading Audit for WardId: {0} and Username: {1}", curAudit.pkWardId, candidateUser ));

                }
                catch(Exception e) {}

                try

                {
                    // Queue upload mode sends the audit to the queue endpoint; any other mode
                    // uploads directly. The file name in both cases is the audit type followed by
                    // the ward id.
                    if (AppConfigurations.UploadType == AppConfigurations.eCAMUpload.Queue)
                    {
                        // For example, audit type A with ward id 12 gives the file name A12.
                        Response = UploadeCAMAuditToQueue(AppConfigurations.AppID,
                            compressedWCollection,
                            curAudit.auditType + curAudit.pkWardId);

                    }
                    else
                    {
                        Response = uploadeCAMAudit(AppConfigurations.AppID,
                            compressedWCollection,
                            curAudit.auditType + curAudit.pkWardId);

                    }


                }
                catch (Exception e)
                {
                    DataManager.Instance.saveErrorLog(e.Message + "\n" + e.StackTrace);
                    DataManager.Instance.ReportInsights(e);

                    // A thrown call stops the loop; earlier audits in the list have already been
                    // cleaned up locally.
                    return false;
                }
                finally
                {

                    compressedWCollection = null;
                    serializedWCollection = null;

                }
                // A null response ends the run without quarantine or cleanup, so this audit stays
                // local.
                if (Response == null)
                {
                    try
                    {
                        DataManager.Instance.saveErrorLog(string.Format("uploadeCAMAudit returned null"));

                    }
                    catch (Exception ie)
                    {

                    }

                    return false;
                }

                try
                {
                    string candidateUser = "N/A";
                    if (DataManager.Instance.mCache != null && DataManager.Instance.mCache.mUser != null && DataManager.Instance.mCache.mUser.UserName != null)
                    {
                        candidateUser = DataManager.Instance.mCache.mUser.UserName;
                    }

                    DataManager.Instance.saveErrorLog(string.Format("Audit Uploaded for WardId: {0} and Username: {1} with Response: {2} and Message: {3}",
                        curAudit.pkWardId, candidateUser, Response[0], Response[2]));

                }
                catch (Exception e) { }


                    if (Response[0].ToLower().Equals("false"))
                {
                    try
                    {
                        // The same two codes as for questionnaires stop the run; StartUploadData
                        // looks for this exact message text, and nothing is quarantined or
                        // cleaned, so the audit remains for the next sync.
                        if (Response.ElementAt(2).Equals("2627") || Response.ElementAt(2).Equals("1205"))
                        {
                            Status = "Audit upload failed. Possible heavy server load. Please try synchronise again in few minutes.";
                            return false;
                        }
                    }
                    catch(Exception e) { }

                    // Other rejections are quarantined as stripped XML and then cleaned up
                    // locally, just like a successful upload.
                    DataManager.Instance.saveFailedAudit(serialized);
                    Status = string.Format("Uploading Failed");
                    DataManager.Instance.saveErrorLog(string.Format("XML saved to Quarantine"));
                }
                else
                {
                    Status = string.Format("Uploading Success");

                }

                try
                {
                    DataManager.Instance.saveErrorLog(string.Format("Cleaning Data for WardId {0}", curAudit.pkWardId));
                    // Cleanup runs for both accepted and quarantined audits; if it throws, the
                    // error is logged and the loop goes on to the next audit.
                    List<string> images = curAudit.getImagesNames();
                    DataManager.Instance.CleanUp(curAudit.pkWardId, curAudit.auditType, curAudit.SlotId, images, curAudit.IsImagesInDataBase, 0);

                }
                catch (Exception e)
                {
                    DataManager.Instance.saveErrorLog(e.Message + e.StackTrace);
                    DataManager.Instance.ReportInsights(e);
                    // In this Case the data for wards rooms SHOULD now be out of sync
                }

                Uploaded++;
            }

            DataManager.Instance.saveErrorLog(string.Format("Finished uploadAuditedWards (SynchHelper)"));

            return true;
        }

        /// <summary>
        /// Loads stored data into the cache in a fixed order and returns what isCacheOK decides.
        /// When NotifyUser is true it raises IsLoadingCache before each stage and
        /// IsLoadingCacheFinished at the end. Status and IsStatusChanged still update when
        /// NotifyUser is false.
        /// </summary>
        public bool LoadData(bool NotifyUser = false)
        {
            Status = "Loading User Data";
            if (NotifyUser)
                TrigerIsLoadingCache(Status);
            DataManager.Instance.getHierarchyCollections();

            Status = string.Format("Loading Random {0}s", Localisation.LocalisationStrings[Localisation.localisation_Area_key]);
            if (NotifyUser)
                TrigerIsLoadingCache(Status);
            DataManager.Instance.getRandomAreasForTrustCollection();

            Status = "Loading non-Scheduled Audits.";
            if (NotifyUser)
                TrigerIsLoadingCache(Status);
            DataManager.Instance.getDataCaptureCollections();
            DataManager.Instance.getNonScheduledCollections();

            DataManager.Instance.getLastRandomAreasForTrust();

            // Domains load only when the app flags include IsUsingDomains, matching the domain
            // download in StartDownloadData.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                DataManager.Instance.getDomains();

            if (NotifyUser)
                TrigerIsLoadingCacheFinished();


            if (!isCacheOK())
                return false;
            return true;

        }

        /// <summary>
        /// Raises IsLoadingCache with a null sender and the status text as the payload.
        /// </summary>
        void TrigerIsLoadingCache(string TheStatus)
        {
            var handler = IsLoadingCache;
            if (handler != null)
                handler(null, new eCAM.Core.Models.EventArgs<string>(TheStatus));
        }
        void TrigerIsLoadingCacheFinished()
        {
            var handler = IsLoadingCacheFinished;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }


        /// <summary>
        /// Downloads and stores the trust's hospitals (DataManager.GetHierarchyHospitals).
        /// </summary>
        public bool DownloadHospitals()
        {

            return DataManager.Instance.GetHierarchyHospitals();
        }

        /// <summary>
        /// Optimised download: it fetches the ward hierarchy only when forced, then user,
        /// data-capture, trust, object-count, non-scheduled, random-area and re-audit data, records
        /// the sync time, reindexes, and checks the stored tables with IsDataOk. It returns
        /// "Success", "Error retrieving data", or the message of the first exception thrown.
        /// </summary>
        public string StartDownloadDataEX(bool forceCompleteDownload)
        {
            isSychronising = true;
            try
            {
                Status = "Downloading configuration data can take up to 10 minutes depending on the size of your Trust.";

                if (forceCompleteDownload) 
                    DataManager.Instance.GetWardHierarchy();

                DataManager.Instance.GetUserHierarchy();

                DataManager.Instance.GetDataCaptureDetails();

                DataManager.Instance.GetTrustHierarchy();

                DataManager.Instance.requestSOAPDataCaptureObjectCounts();
                DataManager.Instance.requestSOAPDataCaptureNonScheduled();

                DataManager.Instance.GetCreateRandomAreasForTrustGroupedByWard();
                DataManager.Instance.GetCreateLastRandomAreasForTrustGroupedByWard();
                DataManager.Instance.requestReAudits();

                // The sync time is saved with the fixed Id 0 before ReindexDB and IsDataOk run, so
                // it is recorded even when the later check fails.
                eCAM.Core.Models.AppDataSynch NewSynch = new eCAM.Core.Models.AppDataSynch();
                NewSynch.Id = 0;
                NewSynch.LastSuccessfulSynch = DateTime.Now;
                DataManager.Instance.mDBManager.SaveItem<eCAM.Core.Models.AppDataSynch, int>(NewSynch, new ItemSaveConfigs(){ShouldLock = true}, true);

                Status = "Optimising Data";
                DataManager.Instance.ReindexDB();

                Status = "Loading Data";
                if (!IsDataOk())
                {
                    isSychronising = false;
                    return "Error retrieving data";
                }
            }
            catch (Exception e)
            {
                DataManager.Instance.saveErrorLog(e.Message + e.StackTrace);
                DataManager.Instance.ReportInsights(e);
                isSychronising = false;
                return e.Message;
            }
            isSychronising = false;
            return "Success";

        }
        /// <summary>
        /// Main download entry point. It returns "AppStore" without touching isSychronising when
        /// neither the hierarchy URL nor the sync URL is set, and hands Optimised configurations to
        /// StartDownloadDataEX. Every other sync type runs the request sequence below and ends with
        /// LoadData.
        /// </summary>
        public string StartDownloadData(bool forceCompleteDownload)
        {
            if (string.IsNullOrEmpty(AppConfigurations.HierarchyURL) && string.IsNullOrEmpty(AppConfigurations.SynchURL))
            {
                return "AppStore";
            }

            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
                return StartDownloadDataEX(forceCompleteDownload);

            isSychronising = true;
            try
            {


                int wardsCount = DataManager.Instance.getWardsRowCount();
                // Hospital-scoped requests need both HospitalBased sync and a selected hospital;
                // otherwise the trust-wide requests run and the "0" code is never sent.
                bool isWardsForHospital = (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.HospitalBased) && (SelectedHospital != null);
                string hospitalCode = isWardsForHospital ? SelectedHospital.hospitalCode : "0";

                // The full hierarchy, wards included, is fetched when no ward rows are stored or
                // when forced; otherwise the stored wards are kept and only the rest of the
                // hierarchy is refreshed.
                if ((wardsCount <= 0) | forceCompleteDownload)
                {

                    DataManager.Instance.saveErrorLog("Start Downloading 2");
                    Status = "Downloading configuration data can take up to 10 minutes depending on the size of your Trust";
                    if (isWardsForHospital)
                        DataManager.Instance.requestSOAPHierarchyForHospital(hospitalCode);
                    else
                        DataManager.Instance.requestSOAPHierarchy();
                }
                else
                {
                    Status = "Downloading User Data";
                    if (isWardsForHospital)
                        DataManager.Instance.requestSOAPHierarchyWithoutWardsForHospital(hospitalCode);
                    else
                        DataManager.Instance.requestSOAPHierarchyWithoutWards();
                }

                if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IsUsingDomains))
                {


                    Status = string.Format("Downloading Hierarchy Domains");

                    DataManager.Instance.requestSOAPGetDomainHierarchy();
                }


                Status = "Downloading Scheduled Data";
                if (isWardsForHospital)
                    DataManager.Instance.requestSOAPDataCaptureObjectCountsForHospital(hospitalCode);
                else
                    DataManager.Instance.requestSOAPDataCaptureObjectCounts();


                Status = "Downloading Non-Scheduled Data";
                DataManager.Instance.requestSOAPDataCaptureNonScheduled();

                Status = string.Format("Downloading Random {0}s Data", Localisation.LocalisationStrings[Localisation.localisation_Area_key]);
                if (isWardsForHospital)
                    DataManager.Instance.requestSOAPCreateRandomAreasForHospitalForTrust(hospitalCode);
                else
                    DataManager.Instance.requestSOAPCreateRandomAreasForTrust();

                // Last random areas follow the same hospital-or-trust choice as the random areas
                // above.
                if (isWardsForHospital)
                    DataManager.Instance.requestSOAPCreateLastRandomAreasForHospitalForTrust(hospitalCode);
                else
                    DataManager.Instance.requestSOAPCreateLastRandomAreasForTrust();

                Status = string.Format("Downloading Re-Audits");
                DataManager.Instance.requestReAudits();

                // The hospital list is refreshed under HospitalBased sync even when no hospital is
                // selected.
                if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.HospitalBased)
                {
                    Status = string.Format("Downloading Hospitals"); ;
                    DataManager.Instance.GetHierarchyHospitals();
                }

                Status = "Optimising Data";
                DataManager.Instance.ReindexDB();

                // LoadData reads the downloaded data into the cache and fails when isCacheOK finds
                // a collection missing or empty.
                if (!LoadData())
                {
                    isSychronising = false;
                    return "Error retrieving data";
                }
            }
            catch (Exception e)
            {
                DataManager.Instance.saveErrorLog(e.Message + e.StackTrace);
                DataManager.Instance.ReportInsights(e);
                isSychronising = false;
                return e.Message;
            }
            isSychronising = false;
            return "Success";
        }

        /// <summary>
        /// Reschedules each ward code in order through the service, then recreates and reloads the
        /// trust's random areas once for the whole batch. With two codes the status reads "... 1
        /// out of 2" then "... 2 out of 2", using the ward and room words from Localisation.
        /// </summary>
        public void performReschedule(List<string> inputWardCodes)
        {

            int count = 1;
            foreach (string wardCode in inputWardCodes)
            {
                Status = string.Format("Re-Scheduling {0} {1}s " + count + " out of " + inputWardCodes.Count, Localisation.LocalisationStrings[Localisation.localisation_Ward_key], Localisation.LocalisationStrings[Localisation.localisation_Room_key]);
                ReScheduleWardRooms(wardCode);
                count++;
            }


            Status = string.Format("Create Random {0}s", Localisation.LocalisationStrings[Localisation.localisation_Area_key]);
            DataManager.Instance.requestSOAPCreateRandomAreasForTrust();

            Status = string.Format("Loading Random {0}s", Localisation.LocalisationStrings[Localisation.localisation_Area_key]);
            DataManager.Instance.getRandomAreasForTrustCollection();
        }

        /// <summary>
        /// Optimised sync checks the database tables through IsDataOk. Other modes require the
        /// in-memory hierarchy, object counts and random areas to be non-null and non-empty, and at
        /// least one stored ward row.
        /// </summary>
        public bool isCacheOK()
        {

            if (AppConfigurations.SynchType == AppConfigurations.eCAMSyncronisation.Optimised)
                return IsDataOk();

            if (DataManager.Instance.mCache.mHierarchy == null || DataManager.Instance.mCache.mObjectCounts == null || DataManager.Instance.mCache.mRandomAreas == null)
            {
                return false;
            }
            else if (DataManager.Instance.mCache.mHierarchy.Count <= 0 || DataManager.Instance.mCache.mObjectCounts.Count <= 0 || DataManager.Instance.mCache.mRandomAreas.Count <= 0)
            {
                return false;
            }
            if (DataManager.Instance.getWardsRowCount() <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the stored tables in order and logs only the first empty one it finds, so each
        /// failed check names a single missing table.
        /// </summary>
        public bool IsDataOk()
        {
            if (DataManager.Instance.mDBManager.GetItemsCount<WardData, long>() <= 0)
            {
                DataManager.Instance.saveErrorLog("Wards Data missing");
                return false;
            }

            if (DataManager.Instance.mDBManager.GetItemsCount<User, long>() <= 0)
            {
                DataManager.Instance.saveErrorLog("User Data missing");
                return false;
            }

            if (DataManager.Instance.mDBManager.GetItemsCount<Question, long>() <= 0)
            {
                DataManager.Instance.saveErrorLog("Question Data missing");
                return false;
            }

            if (DataManager.Instance.mDBManager.GetItemsCount<Trust, long>() <= 0)
            {
                DataManager.Instance.saveErrorLog("Trust Data missing");
                return false;
            }

            if (DataManager.Instance.mDBManager.GetItemsCount<RandomAreasForTrustData,string>() <= 0)
            {
                DataManager.Instance.saveErrorLog("Random Areas For Trust missing");
                return false;
            }

            
            // Object counts are looked up by SOAP request type rather than by a typed table count.
            var objectCounts = DataManager.Instance.mDBManager.getDataByType(DBConstants.SOAP_REQ.DataCounts);
            if (objectCounts == null || !objectCounts.Any())
            {
                DataManager.Instance.saveErrorLog("Object Counts Data missing");
                return false;
            }

            return true;
        }

        void DecompressData(Stream compressedSourceStream, Stream uncompressedDestinationStream)
        {
            uncompressedDestinationStream = DataManager.Instance.mGenericMethods.decompressStream(compressedSourceStream);
        }

        string SerializeObject(WardAudit toSerialize)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(WardAudit));

            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }
        /// <summary>
        /// Generic serializer used for questionnaires; a new XmlSerializer for T is built on each
        /// call.
        /// </summary>
        string SerializeObject<T>(T toSerialize)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Thin wrappers over the ISynch service; each returns the service's response array
        /// unchanged for the upload loops to inspect.
        /// </summary>
        string[] uploadeCAMAudit(int applicationId, byte[] audit, string fileName)
        {
            return mSynchService.UploadeCAMAudit(applicationId, audit, fileName);
        }
        string[] UploadeFMTIAudit(int applicationId, byte[] audit, string fileName)
        {
            return mSynchService.UploadeFMTIAudit(applicationId, audit, fileName);

        }
        string[] UploadeCAMAuditToQueue(int applicationId, byte[] audit, string fileName)
        {

            return mSynchService.UploadeCAMAuditToQueue(applicationId, audit, fileName);
        }

        string uploadMultipleDMTAudits(int applicationId, ArrayOfBase64Binary audit, String[] fileName)
        {
            return "";
        }

        int ReScheduleWardRooms(string wardCode)
        {
            return mSynchService.ReScheduleWardRooms(wardCode);
        }

    }
}
