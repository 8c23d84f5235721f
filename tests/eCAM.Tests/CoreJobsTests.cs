/*
 * Exercises the core's jobs without a screen through DataManager.Instance and the view models:
 * registration, the download variants, non-scheduled and domain audits, logs and sections. Each
 * test first starts the Android app under a chosen build against the test server. Start selects
 * the build and server instance and creates a fresh Device, whose start registers the service
 * proxies. It then points the data manager at those proxies, and Download and Upload drive the
 * Synch helper and the Synch proxy on top of that. AppConfigurations' settings are static and
 * DataManager is one instance for the run, so each test instance snapshots every mutable static
 * field. Dispose writes those fields back, first re-downloading the DomesticDev data when a test
 * switched build or instance. Being in the "Android device" xUnit collection keeps these tests
 * from running in parallel with others that share the device.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using eCAM.Core;
using eCAM.Core.Helpers;
using eCAM.Core.Models;
using eCAM.Core.Models.Domain;
using eCAM.Core.Models.Registration;
using eCAM.Core.ViewModels;
using eCAM.Tests.Support;
using Xunit;
using static eCAM.Core.AppConfigurations;

namespace eCAM.Tests
{
    /// <summary>
    /// The core's jobs without a screen (JOBS.md 18-23) through their public calls: the app's start
    /// registers the services of the build under test and the stand-in server answers.
    /// </summary>
    [Collection("Android device")]
    public class CoreJobsTests : IDisposable
    {
        // The settings are static and DataManager is one for the run: each test's build is undone afterwards.
        static readonly FieldInfo[] settings = typeof(AppConfigurations).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        /// <summary>
        /// xUnit builds a new instance for each test, so this snapshot is taken per test, in the
        /// same order as settings, for Dispose to write back index by index.
        /// </summary>
        readonly object[] saved = settings.Select(f => f.GetValue(null)).ToArray();
        /// <summary>
        /// The app of the current test; Start disposes the previous one before making another, and
        /// Dispose disposes the last.
        /// </summary>
        global::Android.Device device;
        /// <summary>
        /// Becomes true once any Start leaves the default build on the shared instance; Dispose
        /// then switches back and downloads again so later tests find the shared data.
        /// </summary>
        bool switched;
        static DataManager Dm => DataManager.Instance;

        /// <summary>The app started as this build (on its trust's server, or a server instance of its own for tests
        /// that change the server's data), the data manager switched to the services the start registered.</summary>
        void Start(eCAMBuild build, int trustId = 14, string instance = null)
        {
            // The |= keeps the flag set across several Start calls in one test, and a DomesticDev
            // start on a named instance also counts, because the data manager then holds that
            // instance's data.
            switched |= build != eCAMBuild.DomesticDev || instance != null;
            // Must run before the device is created, since the assertion below checks that the
            // app's start picked up this build.
            TestServer.Use(build.ToString(), trustId, instance);
            // The null check covers the first call; later calls (a second Start, or the one in
            // Dispose) dispose the earlier app first.
            device?.Dispose();
            device = new global::Android.Device(typeof(eCAM.Android.MainApplication).Assembly);
            Assert.Equal(build, CurrentBuild);   // ECAM_CONFIG = its name, which the app's start picks
            // Appstore builds get their Synapse client rebuilt from the current settings; every
            // other build gets the hierarchy and synch URLs the settings now hold.
            if (build != eCAMBuild.Appstore) Dm.setNewURLS(HierarchyURL, SynchURL);
            else Dm.InitializeSynapse(Dm.mGenericMethods);
        }

        public void Dispose()
        {
            if (switched)
            {
                // Cleared before the re-download so a hospital picked by a test does not limit the
                // shared data to that hospital.
                Dm.mSynchHelper.SelectedHospital = null;
                // Start(DomesticDev) with no instance leaves switched true, and Dispose is not
                // re-entered, so this runs once.
                Start(eCAMBuild.DomesticDev);
                Assert.Equal("Success", Dm.mSynchHelper.StartDownloadData(true));
            }
            // Runs after the re-download, so whatever Start changed in the static settings, the
            // values captured at construction win.
            for (int i = 0; i < settings.Length; i++) settings[i].SetValue(null, saved[i]);
            // Not null here, because every test in the class calls Start, directly or through
            // DownloadAfterAFailedAudit.
            device.Dispose();
        }

        /// <summary>
        /// A forced download and then a login through the view model; the login reads the user
        /// table the download just stored, so the order matters.
        /// </summary>
        void Download(string user = "auditor", string password = "Audit2024!")
        {
            Assert.Equal("Success", Dm.mSynchHelper.StartDownloadData(true));
            Assert.True(new LoginViewModel().Login(user, password));
        }

        /// <summary>
        /// Single throws if the code is missing or repeated, so a wrong hospital list fails the
        /// test at once.
        /// </summary>
        static Hospital Hospital(string code) => Hospitals().Single(h => h.hospitalCode == code);
        static System.Collections.Generic.List<Hospital> Hospitals()
        {
            // The view model loads the hierarchy into mHospitalHierarchy, which is what this
            // helper returns.
            var hospitals = new HospitalViewModel();
            hospitals.getHospitals("1");
            return hospitals.mHospitalHierarchy;
        }

        /// <summary>
        /// Room ids of the ward's entry slot, or null when the data manager has no slot for it, as
        /// for a ward outside the downloaded hospital. With validation true it asks for the
        /// validation slot, which the tests show is null unless the logged-in user holds the
        /// validation role.
        /// </summary>
        static string[] Rooms(string wardId, bool validation = false) => Dm.GetWardEntrySlot(wardId, validation)?.WardArea.Select(a => a.pkWardAreaId).ToArray();

        /// <summary>An audit of the ward uploaded through the app's Synch proxy: rooms with facilities scores out of 10.</summary>
        static void Upload(string wardId, params (int room, int score)[] rooms)
        {
            // For ward 203 and room (3021, 2) this builds a WardAudit element for 203 of type
            // audit holding one WardArea with pkWardAreaId 3021, skipped false,
            // facilitiesActualScore 2 and facilitiesMaxScore 10.
            var xml = $"<WardAudit pkWardId=\"{wardId}\" auditType=\"audit\">" + string.Concat(rooms.Select(r =>
                $"<WardArea pkWardAreaId=\"{r.room}\" skipped=\"false\" facilitiesActualScore=\"{r.score}\" facilitiesMaxScore=\"10\" />")) + "</WardAudit>";
            // The XML is UTF-8 encoded and compressed with the app's GenericMethods, then named
            // "audit" plus the ward id; the reply's first element is "true" when the server stored
            // it.
            var answer = ServiceContainer.Resolve<ISynch>().UploadeCAMAudit(AppID, Dm.mGenericMethods.compressToByteArray(Encoding.UTF8.GetBytes(xml)), "audit" + wardId);
            Assert.Equal("true", answer[0]);
        }

        /// <summary>
        /// Every call builds the same person with only the user name varying, so two registrations
        /// differ in nothing else.
        /// </summary>
        static UserRegistrationData NewUser(string name) => new UserRegistrationData { FirstName = "Ann", Lastname = "Lee", Email = "ann.lee@example.org", Username = name, Password = "Welcome2024!" };

        // ---- 18 registration ----

        [Fact]
        public async Task RegistersADemoUserAndRefusesATakenName()
        {
            // A scratch instance, because a successful registration writes to the server's user
            // data.
            Start(eCAMBuild.Appstore, instance: "scratch");
            var reply = await Dm.RegisterUser(NewUser("annlee"));
            Assert.True(reply.Registered);
            Assert.Equal("User annlee registered.", reply.Message);

            // The name differs from the first only in letter case, yet it is refused as taken.
            reply = await Dm.RegisterUser(NewUser("AnnLee"));
            Assert.False(reply.Registered);
            Assert.Equal("The user name AnnLee is already taken.", reply.Message);
        }

        [Fact]
        public async Task RegistrationGivesUpWhenTheServiceDoesNotAnswer()
        {
            Start(eCAMBuild.Appstore);
            // Port 0 lets the operating system pick a free port; the listener accepts the
            // connection but sends nothing back, so the client can only give up on a timeout.
            var silent = new TcpListener(IPAddress.Loopback, 0); // takes the request, never answers
            silent.Start();
            try
            {
                // Written to the static setting, which Dispose restores; InitializeSynapse must
                // follow so the client is rebuilt for this address.
                SynapseURL = $"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}/demowcf/synapse/infectioncontrol.svc";
                Dm.InitializeSynapse(Dm.mGenericMethods);
                var clock = Stopwatch.StartNew();
                var reply = await Dm.RegisterUser(NewUser("late"));
                Assert.False(reply.Registered);
                Assert.Equal("Ops, something went wrong.", reply.Message);
                // Between 19 and 40 seconds shows the failure came from waiting out a timeout, not
                // from an immediate error.
                Assert.InRange(clock.ElapsedMilliseconds, 19000, 40000);
            }
            finally { silent.Stop(); }
        }

        // ---- 19 download variants ----

        [Fact]
        public void OptimisedDownloadIsForcedFirstAndLoginReadsTheUserTable()
        {
            Start(eCAMBuild.DomesticDev2);
            device.Start();   // the login screen first, as the app starts: it stamps the database's version
            // The ward table is emptied so the unforced download below has no stored wards to rely
            // on.
            Dm.mDBManager.DeleteAll<WardData>();
            Assert.Equal("Error retrieving data", Dm.mSynchHelper.StartDownloadData(false)); // wards come with a forced download only
            Download();
            // IsInitialDataOk is asynchronous; .Result blocks until the check has finished.
            Assert.True(new LoginViewModel().IsInitialDataOk().Result);
            Assert.Equal("Ward A1 Acute Medicine", Dm.getWardByID("201").wardName);
            Assert.Null(Dm.getWardByID("299"));
            Assert.Equal(3, Rooms("201").Length);
            // All three room ids of ward 201 begin with "300".
            Assert.All(Rooms("201"), r => Assert.StartsWith("300", r));

            Dm.mCache.PreventNullReferenceException(); // nothing cached, as after the app has started again
            // Then the real login screen: with an empty cache, typing the credentials and tapping
            // Log in must still reach the zone list, read from the database alone.
            device.Start();
            device.Type("txtUserName", "auditor");
            device.Type("txtPassword", "Audit2024!");
            Assert.Contains("#0 North Zone", device.Tap("Log in"));
        }

        [Fact]
        public void OptimisedLoginRefusesAnUnknownUserAndGivesValidationRoomsToTheRoleOnly()
        {
            Start(eCAMBuild.DomesticDev2);
            Download();
            var login = new LoginViewModel();
            // An unknown name fails, and so does the right name with the password in a different
            // case, so the password is compared exactly.
            Assert.False(login.Login("nobody", "Audit2024!"));
            Assert.False(login.Login("auditor", "audit2024!"));
            Assert.True(login.Login(" Auditor ", "Audit2024!")); // trimmed and lower-cased, as the legacy login matches
            // While the auditor is logged in, ward 201 has no validation slot and a validation
            // audit lists no rooms; logging in as the validator gives the three rooms.
            Assert.Null(Rooms("201", true));
            Assert.Empty(new AreaViewModel { AuditType = "validation", currentWard = Dm.getWardByID("201") }.getAreas().lstWardAreasId);
            Assert.True(login.Login("validator", "Validate2024!"));
            Assert.Equal(3, Rooms("201", true).Length);
        }

        [Fact]
        public void BigDataDownloadReplacesTheWardsFromTheSegments()
        {
            Start(eCAMBuild.Dorlezo);
            Download();
            // The second download must replace the ward rows, not add to them: three remain after
            // two downloads.
            Download();
            Assert.Equal(3, Dm.mDBManager.getDataByType(DBConstants.SOAP_REQ.WardsData).Count);
            Assert.Equal(new[] { "Ward A1 Acute Medicine", "Ward B2 Surgical", "Willow Ward" }, new[] { "201", "202", "203" }.Select(id => Dm.getWardByID(id).wardName));
        }

        [Fact]
        public void HospitalBasedDownloadTakesThePickedHospitalOnly()
        {
            Start(eCAMBuild.DomesticDemo, 27);
            // GetHospitals(false) lists the trust's hospitals, 101 and 102; picking the second
            // limits the next download to hospital 102.
            var hospitals = new LoginViewModel().GetHospitals(false);
            Assert.Equal(new[] { "101", "102" }, hospitals.Select(h => h.hospitalCode));
            Assert.True(Dm.mSynchHelper.DownloadHospitals());
            Dm.mSynchHelper.SelectedHospital = hospitals[1];
            Download();
            // Only the picked hospital and its ward 203 remain; ward 201 of hospital 101 is
            // neither stored nor has a slot.
            Assert.Equal(new[] { "102" }, Hospitals().Select(h => h.hospitalCode));
            Assert.Equal("Willow Ward", Dm.getWardByID("203").wardName);
            Assert.Null(Dm.getWardByID("201"));
            Assert.Equal(new[] { "3021", "3022", "3023" }, Rooms("203"));
            Assert.Null(Rooms("201"));
        }

        /// <summary>Willow Ward audited at 73% (amber 98%) with room 3021 at 20%, then the ReAuditSingleRoom build's download.</summary>
        void DownloadAfterAFailedAudit()
        {
            Start(eCAMBuild.Ixrotro, instance: "scratch");
            // Scores 2 + 10 + 10 out of 30 give 22/30, about 73%, and room 3021 alone 2/10 = 20%.
            Upload("203", (3021, 2), (3022, 10), (3023, 10));
            Download();
        }

        [Fact]
        public void ReAuditOfSingleRoomsListsTheFailedRoomsOnly()
        {
            DownloadAfterAFailedAudit();
            // The download puts ward 203 into the cached re-audit collection.
            Assert.Contains(Dm.getCountsCollectionFromCache<ReAuditWardCollection>().row, r => r.hierarchyId == "203");
            // A re-audit of the ward lists only the room that failed.
            Assert.Equal(new[] { "3021" }, new AreaViewModel { AuditType = "reaudit", currentWard = Dm.getWardByID("203") }.getAreas().lstWardAreasId);
            // Ward lists are built per hospital, and ward 203 belongs to hospital 102.
            var wards = new WardViewModel { currentHospital = Hospital("102") };
            wards.getWards();
            Assert.Single(wards.ReAuditDue, w => w.Ward.pkWardId == "203");
            Assert.Single(wards.Validation, w => w.Ward.pkWardId == "203");   // once, though a re-audit and an available row list it
        }

        [Fact]
        public void FailedReAuditFilterKeepsThePassedRoomsApartAndOtherWardsWhole()
        {
            DownloadAfterAFailedAudit();
            // Each room with its failed flag: only 3021 failed, while 3022 and 3023 passed.
            Assert.Equal(new[] { "3021 True", "3022 False", "3023 False" }, Dm.getFailedWardByWardID("203").failedRooms.Select(r => r.WardAreaId + " " + r.Failed));
            // getAreas(true) takes the other side of the filter, the rooms that passed.
            Assert.Equal(new[] { "3022", "3023" }, new AreaViewModel { AuditType = "reaudit", currentWard = Dm.getWardByID("203") }.getAreas(true).lstWardAreasId);
            // A ward without a failed audit is listed whole for an ordinary audit, the same rooms
            // as its entry slot.
            Assert.Equal(Rooms("201"), new AreaViewModel { AuditType = "audit", currentWard = Dm.getWardByID("201") }.getAreas().lstWardAreasId);

            // A fresh view model holding the failed rooms, none of them audited yet.
            var reaudit = new AreaViewModel { AuditType = "reaudit", currentWard = Dm.getWardByID("203") };
            reaudit.getAreas();
            Assert.False(reaudit.checkConditions(out string title)); // every listed room before the sign-off
            Assert.Equal("Must audit each room before proceeding to the sign-off page", title);
        }

        [Fact]
        public void ValidationAuditsOfferTheLastPeriodsRoomsToTheValidationRole()
        {
            Start(eCAMBuild.DomesticDev);
            Download("validator", "Validate2024!");
            var wards = new WardViewModel { currentHospital = Hospital("101") };
            wards.getWards();
            Assert.True(wards.getValidationRoles());
            var ward = wards.Validation.Single(w => w.Ward.pkWardId == "201").Ward;
            // The ward offered for validation carries a different entry slot from the ward's
            // current one.
            Assert.NotEqual(Dm.GetWardEntrySlot("201").pkDMTFrequencyWardsId, ward.EntrySlot.pkDMTFrequencyWardsId);

            var areas = new AreaViewModel { AuditType = "validation", currentWard = ward };
            Assert.Equal(Rooms("201", true), areas.getAreas().lstWardAreasId);
            // The view model's slot id comes from that validation slot, not from the current one.
            Assert.Equal(ward.EntrySlot.pkDMTFrequencyWardsId, areas.SlotId.ToString());
            // Once the auditor logs in, the same view model reports no validation role, so the
            // role follows the user who is logged in now.
            Assert.True(new LoginViewModel().Login("auditor", "Audit2024!"));
            Assert.False(wards.getValidationRoles());
        }

        // ---- 20 non-scheduled audits ----

        [Fact]
        public void ReschedulingANonScheduledWardGivesItOtherRooms()
        {
            Start(eCAMBuild.DomesticDev, instance: "scratch");
            Upload("201", (3001, 10)); // audited this week: open to a non-scheduled audit
            Download();
            var tree = new PrepareNonScheduledViewModel();
            Assert.True(tree.getNodesWithZone());
            var zone = tree.TreeNonScheduled.Single(z => z.nodeName == "North Zone");
            var hospital = zone.nodeChild.Single(h => h.nodeName == "St Aldric General Hospital");
            hospital.nodeChild.Single(w => w.wardcode == "201" && w.nodeName == "Ward A1 Acute Medicine").selected = true;
            // prepareRescheduleAudits reads ArrayForTable, set here to the whole tree.
            tree.ArrayForTable = tree.TreeNonScheduled;
            Assert.Empty(tree.prepareRescheduleAudits()); // not under expanded folders
            // The selected ward is picked up only once both its zone and its hospital are
            // expanded.
            zone.expanded = hospital.expanded = true;
            var wardCodes = tree.prepareRescheduleAudits();
            Assert.Equal(new[] { "201" }, wardCodes);

            var before = Rooms("201");
            Dm.mSynchHelper.performReschedule(wardCodes);
            // Rescheduling gives ward 201 a different set of three rooms, and the server logs a
            // reschedule of that ward.
            Assert.NotEqual(before, Rooms("201"));
            Assert.Equal(3, Rooms("201").Length);
            Assert.Contains("\"kind\":\"reschedule\",\"ward\":201", TestServer.Get("/stub/log"));
        }

        // ---- 21 domain audits ----

        [Fact]
        public void DomainQuestionnaireIsListedAnsweredAndUploaded()
        {
            Start(eCAMBuild.Dornetro, 15);
            Download();
            // Ward 202 from the cached counts collection; its entryPeriod becomes part of the
            // saved and uploaded questionnaire names.
            var ward = Dm.getCountsCollectionFromCache<CountsWardCollection>().row.Single(r => r.pkWardId == "202");
            var domains = new DomainsViewModel { SelectedWard = ward }.GetDomains();
            Assert.Equal(new[] { "Environment", "Hand Hygiene" }, domains.Select(d => d.title));
            var questionnaires = new DomainQuestionnairesViewModel { SelectedWard = ward, SelectedDomain = domains[0] };
            Assert.Equal(new[] { 501, 502 }, questionnaires.GetQuestionnaires().Select(q => q.pkQuestionnaireId));
            // Stays false while no questionnaire of the domain is completed, and turns true once
            // one is.
            Assert.False(questionnaires.CheckConditions(out string title));

            var area = questionnaires.GetQuestionnareQuestions(questionnaires.GetQuestionnaires()[0]);
            Assert.Equal(2, area.AreaQuestion.Length);
            var room = new RoomQuestionnaireViewModel();
            // SetupData takes the questionnaire as compressed JSON of the area.
            Assert.True(room.SetupData(room.CompressByteArray(JsonSerializerHelper.SerializeObject(area))));
            var cells = room.GetQuestionnaireValues().Select(q => new RoomQuestionnaireParams(q) { auditStartTime = DateTime.Now, auditEndTime = DateTime.Now }).ToList();
            // Saved for ward 202 with the domain's id, the ward's entry period as a number and
            // audit type "audit".
            Assert.True(Dm.SaveCurentQuestionarie("202", domains[0].pkDomainId, int.Parse(ward.entryPeriod), area.pkWardAreaId, false, "", "", DateTime.Today, area.areaName, "audit", null, cells));
            Assert.True(questionnaires.CheckConditions(out title));
            Assert.Equal((int)CompletionStatus.Completed, questionnaires.GetQuestionnaires()[0].CompletionStatus);
            Assert.Equal("Questionnaires to synchronise: 1", new LoginViewModel().getAuditSynchStatus());
            // A second save under ward 201, so the upload below has to carry both wards.
            Assert.True(Dm.SaveCurentQuestionarie("201", domains[0].pkDomainId, int.Parse(ward.entryPeriod), area.pkWardAreaId, false, "", "", DateTime.Today, area.areaName, "audit", null, cells));

            // Each saved questionnaire is uploaded under ward_questionnaire_period, for example
            // 202_501_ followed by the entry period, and the pending count then drops to 0.
            Assert.Equal("Success", Dm.startSynchIFMT());
            Assert.Contains($"fileName=\"202_501_{ward.entryPeriod}\"", TestServer.Get("/stub/uploads"));
            Assert.Contains($"fileName=\"201_501_{ward.entryPeriod}\"", TestServer.Get("/stub/uploads"));
            Assert.Contains("answer=\"true|Questionnaire 501 of ward 202 stored|0\"", TestServer.Get("/stub/uploads"));
            Assert.Equal("Questionnaires to synchronise: 0", new LoginViewModel().getAuditSynchStatus());
            Assert.Equal(new[] { 502 }, questionnaires.GetQuestionnaires().Select(q => q.pkQuestionnaireId)); // completed on the server
        }

        [Fact]
        public void DomainRowsAreReadByPositionWithoutTheQuestions()
        {
            Start(eCAMBuild.Dornetro, 15);
            Download();
            var rows = Dm.mDBManager.getDataByType(DBConstants.SOAP_REQ.Domains);
            // Six rows are stored for the Domains request; the cache's list holds four
            // collections, and questions and default actions come through their own calls.
            Assert.Equal(6, rows.Count);
            Assert.Equal(new[] { "DomainsCollection", "QuestionnaireCollection", "CompletedWardCollection", "CompletedWardQuestionnaireCollection" }, Dm.mCache.mDomains.Select(o => o.GetType().Name));
            Assert.Equal(2, Dm.getDomainsQuestions().Questions.Count(q => q.fkQuestionnaireId == "501"));
            Assert.Equal(5, Dm.getDomainsQuestionsDefaultActions().DefaultActions.Count(a => a.fkQuestionId == 9001));

            // a row that does not parse keeps its place, and the rows after it their types
            Dm.mDBManager.deleteTableByType(DBConstants.SOAP_REQ.Domains);
            // The rows are saved back in their order, with the second replaced by compressed XML
            // of an unknown element.
            foreach (var row in rows.Select((r, i) => i == 1 ? Dm.mGenericMethods.compressToByteArray(Encoding.UTF8.GetBytes("<Unknown />")) : r.Data))
                Dm.mDBManager.saveDataByType(row, DBConstants.SOAP_REQ.Domains);
            // getDomains rebuilds the cached list from the stored rows.
            Dm.getDomains();
            Assert.Equal(new[] { "DomainsCollection", null, "CompletedWardCollection", "CompletedWardQuestionnaireCollection" }, Dm.mCache.mDomains.Select(o => o?.GetType().Name));
            // Asking for the missing collection still returns an object, whose Questionnaires is
            // null.
            Assert.Null(Dm.getDomainsCollectionFromCache<QuestionnaireCollection>().Questionnaires);
            var ward = Dm.getCountsCollectionFromCache<CountsWardCollection>().row.Single(r => r.pkWardId == "202");
            // The domains still list, because DomainsCollection sits in the first slot.
            Assert.Equal(new[] { "Environment", "Hand Hygiene" }, new DomainsViewModel { SelectedWard = ward }.GetDomains().Select(d => d.title));
        }

        // ---- 22 logs, 23 sections ----

        [Fact]
        public void LogsShowTheErrorLogAndQuarantineAsEmailAndAreCleaned()
        {
            Start(eCAMBuild.DomesticDev);
            Dm.saveErrorLog("Upload of ward 201 timed out");
            Dm.saveFailedAudit("<WardAudit pkWardId=\"201\" auditType=\"audit\" />");
            // loggingIndex 1 shows the error log and 0 the quarantined audits.
            var errors = new LoggingViewModel { loggingIndex = 1 };
            // htmlEmail is null until getLogData has loaded the rows.
            Assert.Null(errors.htmlEmail());
            errors.getLogData();
            // Each error row's date carries the app version.
            Assert.Contains(errors.LogData, l => l.Data == "Upload of ward 201 timed out" && l.Date.Contains(" (App Version: "));
            var quarantine = new LoggingViewModel { loggingIndex = 0 };
            quarantine.getLogData();
            // The quarantined XML is HTML-escaped into a table cell of the email.
            Assert.Contains("<td class=\"tg-031e\">&lt;WardAudit pkWardId=&quot;201&quot; auditType=&quot;audit&quot; /&gt;</td></tr>", quarantine.htmlEmail());

            errors.cleanAndReload();
            quarantine.cleanAndReload();
            Assert.Empty(errors.LogData);
            Assert.Empty(quarantine.LogData);
            // After cleaning, the email holds the header row alone.
            Assert.EndsWith("<th class=\"tg-031e\">Data</th></tr></table>", quarantine.htmlEmail());
        }

        [Fact]
        public void SectionsOfAHospitalSetTheHeaderAndLeadToTheirWards()
        {
            Start(eCAMBuild.DomesticDev);
            Download();
            Assert.True(new LoginViewModel().setHeaderPathForZone());
            var hospital = Hospital("101");
            var sections = new SectionsViewModel();
            // Without the section list SetupData fails; it needs both the hospital and its section
            // names as compressed JSON.
            Assert.False(sections.SetupData(sections.CompressByteArray(JsonSerializerHelper.SerializeObject(hospital)), null));
            // The section names are the distinct SectionName values of the hospital's wards.
            Assert.True(sections.SetupData(sections.CompressByteArray(JsonSerializerHelper.SerializeObject(hospital)),
                sections.CompressByteArray(JsonSerializerHelper.SerializeObject(hospital.Ward.Select(w => w.SectionName).Distinct().ToList()))));
            Assert.Equal(new[] { "Medicine", "Surgery" }, sections.lstSections);
            Assert.True(sections.setHeaderPath());
            sections.setDrillDownPath();
            // At section level the header shows the hospital alone and the drill-down has no
            // Section key.
            Assert.Equal("St Aldric General Hospital", Dm.mCache.headerParams[3]);
            Assert.Equal("Welcome, Alex Morgan", Dm.mCache.headerParams[0]);
            Assert.False(Dm.mCache.CurrentDrillDown.ContainsKey("Section"));

            var wards = new WardViewModel { currentHospital = sections.curHospital, SectionName = sections.lstSections[0] };
            Assert.True(wards.setHeaderPath());
            wards.setDrillDownPath();
            // Picking the first section appends it to the header after " > " and records it under
            // Section.
            Assert.Equal("St Aldric General Hospital > Medicine", Dm.mCache.headerParams[3]);
            Assert.Equal("Medicine", Dm.mCache.CurrentDrillDown["Section"]);
        }
    }
}
