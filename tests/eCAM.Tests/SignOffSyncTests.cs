using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using eCAM.Android;
using eCAM.Core;
using eCAM.Core.Helpers;
using eCAM.Tests.Support;
using Xunit;

namespace eCAM.Tests
{
    /// <summary>
    /// Signing wards off, their reports and synchronising (DomesticDev) on the device, against a
    /// stand-in server of these tests' own so that their uploads reach no other test.
    /// </summary>
    [Collection("Android device")]
    public class SignOffSyncTests : IDisposable
    {
        /// <summary>
        /// A new device for each test instance; Dispose closes it before the local data is removed.
        /// </summary>
        readonly global::Android.Device device;
        static DataManager Dm => DataManager.Instance;
        /// <summary>
        /// Set by Audit from the areas view model and used by the tests to look up the report; it
        /// stays zero until Audit has run.
        /// </summary>
        int slot;
        /// <summary>
        /// The localised label that starts the facilities score line, used to build the expected
        /// score text.
        /// </summary>
        static string team => Localisation.LocalisationStrings[Localisation.localisation_Facilities_key];

        public SignOffSyncTests()
        {
            // Must come before the device is created, because the app's start reads these settings
            // when a device starts.
            TestServer.Use("DomesticDev", instance: "signoff");
            device = new global::Android.Device(typeof(AreasViewActivity).Assembly);
            // Rebuilds the data manager's URLs from the settings now in force, so its downloads
            // and uploads go to this class's server.
            Dm.setNewURLS(AppConfigurations.HierarchyURL, AppConfigurations.SynchURL);
            // A failed download stops the test here rather than later at a confusing assertion.
            Assert.Equal("Success", Dm.mSynchHelper.StartDownloadData(true));
            Assert.True(new LoginViewModel().Login("auditor", "Audit2024!"));
            device.RunUntilIdle();   // the app's start may still report a new cache, which would close the screens opened below
        }

        /// <summary>
        /// Order matters: the device closes first, then reports with their signature images, then
        /// rooms saved without a report, then failed audits; finally the shared server and its data
        /// are restored for other test classes.
        /// </summary>
        public void Dispose()
        {
            device.Dispose();
            foreach (WardReport r in Dm.getAllWardReports())
                Dm.CleanUp(r.kWardId, r.auditType, r.SlotId, (r.ImagesNames ?? new List<string>()).Where(n => n != "").Select(n => n + ".jpg").ToList(), false);
            foreach (SyncData w in Dm.mDBManager.getAllAuditedWardID())
                Dm.CleanUp(w.WardID, w.AuditType, w.SlotId, new List<string>(), false);
            Dm.deleteAllFailedAudits();
            // Cleared so that a flag left over from one test cannot close the areas screen that
            // the next test opens.
            Dm.mCache.newWardAudited = false;
            TestServer.Use("DomesticDev");
            Dm.setNewURLS(AppConfigurations.HierarchyURL, AppConfigurations.SynchURL);
            // Its result is not checked, so a failed download here does not fail the test that
            // just ran.
            Dm.mSynchHelper.StartDownloadData(true);
        }

        /// <summary>The ward's rooms to audit, each audited through the core as the questionnaire saves it: the first
        /// question failed with its first action ticked (or, for roomWithError, the first room saved without answers).</summary>
        Ward Audit(string wardId, bool roomWithError = false)
        {
            // The ward is compressed and handed over exactly as the ward screen passes it, so
            // SetupData sees the same input as on the device.
            Ward ward = WardToAudit(wardId);
            var areas = new AreaViewModel { AuditType = "audit" };
            Assert.True(areas.SetupData(areas.CompressByteArray(JsonSerializerHelper.SerializeObject(ward))));
            areas.getAreas();
            foreach (WardArea area in areas.mWardArea)
            {
                var room = new RoomQuestionnaireViewModel();
                room.SetupData(areas.CompressByteArray(JsonSerializerHelper.SerializeObject(area)));
                // Both times are set to now so that each saved room has a start and an end.
                var cells = room.GetQuestionnaireValues().Select(q => new RoomQuestionnaireParams(q) { auditStartTime = DateTime.Now, auditEndTime = DateTime.Now }).ToList();
                // Expanding the facilities section of the first question and ticking its first
                // action makes that question count as failed with one action; with 10 questions of
                // 3 points a room scores 27 of 30.
                cells[0].bFacilitiesExpanted = true;
                cells[0].mFacilitiesData.btnCheckBoxes[0] = true;
                // Clearing after the tick saves the first room (matched by reference) with no
                // answers at all, which synchronising later reports as an error.
                if (roomWithError && area == areas.mWardArea[0]) cells.Clear();
                Assert.True(Dm.SaveCurentQuestionarie(wardId, 0, areas.SlotId, area.pkWardAreaId, false, "", "", DateTime.Today, area.areaName, "audit", null, cells));
            }
            // The slot is read only after the loop, from the view model that saved every room.
            slot = areas.SlotId;
            return ward;
        }

        /// <summary>The ward as the ward screen hands it on: with its entry slot.</summary>
        static Ward WardToAudit(string wardId)
        {
            Ward ward = Dm.getWardByID(wardId);
            // The entry slot is not part of the stored ward, so it is filled in here as the ward
            // screen does before opening the areas screen.
            ward.EntrySlot = Dm.GetWardEntrySlot(wardId);
            return ward;
        }

        string OpenAreas(Ward ward)
        {
            var extras = new Bundle();
            extras.PutByteArray("currentWard", new BaseViewModel().CompressByteArray(JsonSerializerHelper.SerializeObject(ward)));
            // The due date travels as ticks of today's date.
            extras.PutLong("dueDate", DateTime.Today.Ticks);
            extras.PutString("AuditType", "audit");
            // Returns the text of the screen that is shown, which the tests search with Contains.
            return device.Start("eCAM.Android.AreasViewActivity", extras);
        }

        /// <summary>Audits the ward and signs it off on the areas screen (with the service user's signature).</summary>
        string SignOff(string wardId, bool signed = false, bool roomWithError = false)
        {
            // The rooms are saved before the screen opens, so the areas screen lists them as
            // audited.
            OpenAreas(Audit(wardId, roomWithError));
            device.Menu("Sign Off");
            // A role is required: without it, Sign Off only shows a prompt (see the first test).
            device.Type("txtRole", "Ward auditor");
            if (signed)
            {
                device.Tap("btnSignService");
                // The photo supplied for the camera stands in for the drawn signature; the button
                // then reads "Signed".
                Assert.Contains("[btnSignService] (button) \"Signed\"", device.Photo(SignaturePhoto()));
            }
            return device.Tap("btnSignOff");
        }

        static string SignaturePhoto()
        {
            // Writes a 4×2 JPEG to the same path on every call, overwriting the last one.
            string photo = Path.Combine(TestServer.FilesPath, "signature.jpg");
            using (var bmp = new Bitmap(4, 2)) bmp.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            return photo;
        }

        /// <summary>
        /// Reads the upload log of the server in use and keeps the WardAudit elements whose
        /// pkWardId matches; tests count these before synchronising and skip that many to ignore
        /// earlier uploads.
        /// </summary>
        static XElement[] Uploads(string wardId) =>
            XDocument.Parse(TestServer.Get("/stub/uploads")).Descendants("WardAudit").Where(w => (string)w.Attribute("pkWardId") == wardId).ToArray();

        [Fact]
        public void SigningOffSavesTheReportWithScoresAndSignatureAndClosesTheAreasScreen()
        {
            var screen = OpenAreas(Audit("203"));
            screen = device.Menu("Sign Off");
            Assert.Contains("SignOffActivity", screen);
            Assert.Contains(team + ": 21/30 (70%)", screen);   // 10 questions of 3 points in 3 rooms, one failed in each
            device.Type("txtServiceUserName", "Sam Service");
            device.Type("txtGeneralComments", "Clean overall");
            // The first Sign Off, without a role, only shows a prompt, which OK dismisses.
            Assert.Contains("Enter the auditor's name and role", device.Tap("btnSignOff"));
            device.DialogButton("OK");
            device.Type("txtRole", "Ward auditor");
            device.Tap("btnSignService");
            Assert.Contains("[btnSignService] (button) \"Signed\"", device.Photo(SignaturePhoto()));
            device.Tap("btnSignOff");

            Assert.DoesNotContain(device.Activities, a => a is AreasViewActivity || a is SignOffActivity);
            WardReport report = Dm.getWardReportByIDandAuditType("203", "audit", slot);
            Assert.Equal(("Ward auditor", "Sam Service", "Clean overall", "audit", "203"), (report.Role, report.ServiceUserName, report.GeneralComments, report.auditType, report.kWardId));
            // The first two scores are the maximum and the actual total: 3 rooms × 30 = 90 would
            // not match, so these figures are the ward's 30 and 21.
            Assert.Equal(new double[] { 30, 21 }, report.Scores.Take(2));
            Assert.True(File.Exists(Path.Combine(TestServer.FilesPath, report.ImagesNames[0] + ".jpg")));
            var hospitals = new HospitalViewModel();
            hospitals.getHospitals("1");
            // Hospital "102" is looked up within the hierarchy loaded for "1", the way the ward
            // list is reached.
            var wards = new WardViewModel { currentHospital = hospitals.mHospitalHierarchy.Single(h => h.hospitalCode == "102") };
            wards.getWards();
            Assert.True(wards.DueThisWeek.Single(w => w.Ward.pkWardId == "203").WardCompleted);
            // the flag that closed it is spent: the next ward's areas screen stays open
            Assert.Contains("AreasViewActivity", OpenAreas(WardToAudit("201")));
        }

        [Fact]
        public void SignedOffWardShowsItsReportReadOnlyAndThePreviewSignsOffAndClosesTheAreasScreen()
        {
            // The flag list is global, so it is removed in finally, even when an assertion fails.
            DBConstants.AppFlags.Add(DBConstants.eCAMAppFlags.AllowSignOffReportPreview);
            try
            {
                OpenAreas(Audit("201"));
                device.Menu("Sign Off");
                device.Row(1);                                  // Complete, Preview
                var screen = device.Tap("Done");
                Assert.Contains("Preview: not signed off yet", screen);
                // Three failed questions of 3 points cost 9 of 27, leaving 18; 18/27 = 0.667,
                // shown as 66.7%.
                Assert.Contains(team + ": 18/27 (66.7%)", screen);
                Assert.Contains("Pass", screen);
                Assert.Contains("Fail", screen);
                device.Tap("btnReportSignOff");
                device.Type("txtRole", "Ward auditor");
                device.Tap("btnSignOff");
                Assert.DoesNotContain(device.Activities, a => a is AreasViewActivity || a is WardReportActivity);
                Assert.NotNull(Dm.getWardReportByIDandAuditType("201", "audit", slot));

                // Reopening the ward after sign-off makes the Sign Off menu show the stored
                // report, read-only and without a sign-off button.
                OpenAreas(WardToAudit("201"));
                screen = device.Menu("Sign Off");                // signed off already: its report
                Assert.Contains("WardReportActivity", screen);
                Assert.Contains("Signed off by", screen);
                Assert.Contains("Ward auditor", screen);
                Assert.DoesNotContain("btnReportSignOff", screen);
            }
            finally
            {
                DBConstants.AppFlags.Remove(DBConstants.eCAMAppFlags.AllowSignOffReportPreview);
            }
        }

        [Fact]
        public void SynchroniseUploadsTheSignedOffWardCleansTheLocalDataAndTheStatusFollows()
        {
            SignOff("201", signed: true);
            // The path is taken now because synchronising deletes both the report and its image.
            string signature = Path.Combine(TestServer.FilesPath, Dm.getWardReportByIDandAuditType("201", "audit", slot).ImagesNames[0] + ".jpg");
            var login = new LoginViewModel();
            Assert.Equal("Audits to synchronise: 1 Audit(s) , 0 Validation(s)", login.getAuditSynchStatus());
            // The counts are, in order, audits, reaudits, non-scheduled audits and validations, as
            // in the status text.
            Assert.Equal(new[] { 1, 0, 0, 0 }, login.getNotSynchAuditsCount());
            int before = Uploads("201").Length;
            // The bytes are read before synchronising, because the file is gone afterwards.
            string signatureData = Convert.ToBase64String(File.ReadAllBytes(signature));

            Assert.Equal("Success", login.startSynch());

            // Single() checks that this synchronisation produced exactly one new upload for the
            // ward.
            XElement audit = Uploads("201").Skip(before).Single();
            Assert.StartsWith("true|", (string)audit.Parent.Attribute("answer"));
            Assert.Equal(signatureData, (string)audit.Attribute("signatureService"));
            var rooms = audit.Elements("WardArea").ToArray();
            Assert.Equal(3, rooms.Length);
            // Each of the ward's 3 rooms has 3 questions of 3 points, one failed: 6 of 9. Together
            // that makes the 18/27 shown on the preview.
            Assert.All(rooms, r => Assert.Equal(("6", "9"), ((string)r.Attribute("facilitiesActualScore"), (string)r.Attribute("facilitiesMaxScore"))));
            Assert.All(rooms, r => Assert.Equal(3, r.Elements("Answer").Count()));
            // Only the one ticked action is sent for each room.
            Assert.All(rooms, r => Assert.Single(r.Descendants("FacilitiesAction")));
            Assert.Empty(Dm.getAllWardReports());
            Assert.False(File.Exists(signature));
            Assert.Empty(Dm.getAuditedRoomsForWardID("201", "audit", slot));
            Assert.Equal("Audits to synchronise: 0 Audit(s) , 0 Validation(s)", login.getAuditSynchStatus());
            Assert.Equal(new[] { 0, 0, 0, 0 }, login.getNotSynchAuditsCount());
        }

        [Fact]
        public void ReauditsAndNonScheduledAuditsCountWhereTheBuildShowsThem()
        {
            var hide = new[] { DBConstants.eCAMAppFlags.HideReaudits, DBConstants.eCAMAppFlags.HideNonScheduled };
            foreach (string type in new[] { "reaudit", "nonScheduled" })
                Assert.True(Dm.SaveCurrentWardReport("201", type, 1, new WardReport { kWardId = "201", auditType = type, SlotId = 1 }));
            var login = new LoginViewModel();
            Assert.Equal(new[] { 0, 0, 0, 0 }, login.getNotSynchAuditsCount());   // DomesticDev hides both
            // Removes both hide flags; finally adds them back so later tests see the build's
            // settings.
            DBConstants.AppFlags.RemoveAll(hide.Contains);
            try
            {
                Assert.Equal("Audits to synchronise: 0 Audit(s) , 1 Reaudits , 1 non-Scheduled, 0 Validation(s)", login.getAuditSynchStatus());
                Assert.Equal(new[] { 0, 1, 1, 0 }, login.getNotSynchAuditsCount());
            }
            finally
            {
                DBConstants.AppFlags.AddRange(hide);
            }
        }

        [Fact]
        public void ARoomWithErrorsKeepsItsWardBack()
        {
            SignOff("201", roomWithError: true);
            int before = Uploads("201").Length;

            // The room saved without answers stops the whole ward: nothing is uploaded and the
            // report stays on the device.
            Assert.Equal("Audit could not be uploaded. Please contact your IT administrator to resolve this", new LoginViewModel().startSynch());
            Assert.Equal(before, Uploads("201").Length);
            Assert.NotNull(Dm.getWardReportByIDandAuditType("201", "audit", slot));
        }

        [Theory]
        [InlineData("1205", "Audit upload failed. Possible heavy server load. Please try synchronise again in few minutes.", true)]
        [InlineData("2627", "Audit upload failed. Possible heavy server load. Please try synchronise again in few minutes.", true)]
        [InlineData("500", "Success", false)]
        public void ARefusedUploadIsKeptForLaterOrQuarantined(string code, string result, bool kept)
        {
            SignOff("201");
            int before = Uploads("201").Length;
            TestServer.Post("/stub/refuse?code=" + code + "&count=1");

            Assert.Equal(result, new LoginViewModel().startSynch());
            Assert.Equal(before, Uploads("201").Length);
            // 1205 and 2627 leave the report on the device for a later retry; 500 reports Success
            // but moves the upload into the failed audits instead.
            Assert.Equal(kept, Dm.getWardReportByIDandAuditType("201", "audit", slot) != null);
            // Failed audits are matched on their stored XML: a WardAudit element with
            // pkWardId="201".
            Assert.Equal(kept ? 0 : 1, Dm.getFailedAudits().Count(a => a.Data.StartsWith("<WardAudit ") && a.Data.Contains(" pkWardId=\"201\" ")));
        }

        [Fact]
        public void UnreachableServerKeepsTheLocalData()
        {
            SignOff("201");
            string server = Environment.GetEnvironmentVariable("ECAM_SERVER");
            Environment.SetEnvironmentVariable("ECAM_SERVER", "http://127.0.0.1:9");
            Dm.setNewURLS(AppConfigurations.HierarchyURL, AppConfigurations.SynchURL);
            Environment.SetEnvironmentVariable("ECAM_SERVER", server);

            // The upload is expected to fail, and the report must remain on the device.
            Assert.Equal("Upload failed unexpectedly", new LoginViewModel().startSynch());
            Assert.NotNull(Dm.getWardReportByIDandAuditType("201", "audit", slot));
        }
    }
}
