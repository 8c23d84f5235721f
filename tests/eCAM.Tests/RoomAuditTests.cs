/*
 * Audits the rooms of ward 203 through the questionnaire, skip, save-for-later, photo and report
 * screens, and checks scores, team flags and drafts directly on the view models. The constructor
 * selects the data set, builds the device, sets the service URLs, downloads, logs in, reads the
 * localised team name and wipes the ward's audits, images and drafts; Dispose wipes them again, so
 * each test starts with unaudited rooms. OpenWard packs the ward the way the ward screen does and
 * starts the areas screen. Tests that change DBConstants.AppFlags restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.OS;
using eCAM.Android;
using eCAM.Core;
using eCAM.Core.Helpers;
using eCAM.Tests.Support;
using Xunit;
using F = eCAM.Core.DBConstants.eCAMAppFlags;

namespace eCAM.Tests
{
    /// <summary>Auditing the rooms of ward 203 (DomesticDev: one team, save for later) on the device.</summary>
    [Collection("Android device")]
    public class RoomAuditTests : IDisposable
    {
        const string WardId = "203";
        readonly global::Android.Device device;
        /// <summary>
        /// Re-reads the singleton on every use rather than holding one instance.
        /// </summary>
        DataManager dm => DataManager.Instance;
        /// <summary>
        /// The localised facilities team label, which prefixes the screen's controls, for example
        /// team + ": Fail".
        /// </summary>
        readonly string team;

        public RoomAuditTests()
        {
            TestServer.Use("DomesticDev");
            device = new global::Android.Device(typeof(AreasViewActivity).Assembly);
            dm.setNewURLS(AppConfigurations.HierarchyURL, AppConfigurations.SynchURL);
            Assert.Equal("Success", dm.mSynchHelper.StartDownloadData(true));
            Assert.True(new LoginViewModel().Login("auditor", "Audit2024!"));
            device.RunUntilIdle();   // a first cache load reports it (CacheNullAction), which would close the screens opened below
            team = Localisation.LocalisationStrings[Localisation.localisation_Facilities_key];
            CleanWard();
        }

        public void Dispose()
        {
            device.Dispose();
            CleanWard();
        }

        /// <summary>
        /// Parses the ward's current entry slot id each time it is read.
        /// </summary>
        int Slot => int.Parse(dm.GetWardEntrySlot(WardId, false).pkDMTFrequencyWardsId);

        void CleanWard()
        {
            // Image ids are collected as strings, the form CleanUp takes them in.
            var images = dm.GetImageEvidenceItems().Where(i => i.WardId == int.Parse(WardId)).Select(i => i.Id.ToString()).ToList();
            dm.CleanUp(WardId, "audit", Slot, images, true);
            // Drafts are not covered by CleanUp, so they are deleted one by one.
            foreach (var draft in dm.GetAreaAuditedIncompleteItems().Where(d => d.WardID == int.Parse(WardId)))
                dm.DeleteIncompleteAuditWithId(draft.Id);
        }

        string OpenWard()
        {
            var ward = dm.getWardByID(WardId);
            ward.EntrySlot = dm.GetWardEntrySlot(WardId, false);   // as the ward screen hands it on
            var extras = new Bundle();
            extras.PutByteArray("currentWard", new BaseViewModel().CompressByteArray(JsonSerializerHelper.SerializeObject(ward)));
            // The due date is passed as ticks, here for today.
            extras.PutLong("dueDate", DateTime.Today.Ticks);
            extras.PutString("AuditType", "audit");
            return device.Start("eCAM.Android.AreasViewActivity", extras);
        }

        /// <summary>
        /// Reads the room id shown in a row from the view model's table, so tests can pick rooms by
        /// position.
        /// </summary>
        string RoomId(int row) => ((AreasViewActivity)device.CurrentActivity).ViewModel.tableData.lstWardAreasId[row];

        /// <summary>On the questionnaire: the first question failed with its first action.</summary>
        string FailFirstQuestion()
        {
            // Opens question 0, fails it for the team, ticks its first action and closes the
            // question.
            device.Row(0);
            device.Tap(team + ": Fail");
            device.Tap("Re-clean the floor");
            return device.Tap("Done");
        }

        [Fact]
        public void AuditedRoomShowsCompletedAndKeepsTheAnswers()
        {
            OpenWard();
            string room = RoomId(0);
            var screen = device.Row(0);
            Assert.StartsWith("== RoomQuestionnaireActivity", screen);
            // Unanswered questions show as Pass.
            Assert.Contains("#0 Floor is clean and free from dust, debris and spillages | Pass", screen);

            device.Row(0);
            screen = device.Tap(team + ": Fail");
            Assert.Contains("[ ] \"Re-clean the floor\"", screen);
            device.Type(team + " comments", "Dust behind the door");
            device.Tap("Done");
            screen = device.Tap("Save");
            // A failed team with no ticked action blocks the save and shows a dialog.
            Assert.Contains("Please tick at least one action for each failed team", screen);
            device.DialogButton("OK");

            device.Row(0);
            device.Tap("Re-clean the floor");
            Assert.Contains("| Fail: " + team, device.Tap("Done"));
            screen = device.Tap("Save");
            Assert.StartsWith("== AreasViewActivity", screen);
            Assert.Contains("#0 " + dm.getWardByID(WardId).WardArea.Single(a => a.pkWardAreaId == room).areaName, screen);
            // [^\n]* keeps the match on room 0's own line.
            Assert.Matches(@"#0 [^\n]*\| Completed", screen);

            var answers = dm.getAuditedAreaForWardAreaID(room, "audit", Slot).WardAreaData;
            // Only the first answer is expanded, with its one action ticked and its comment kept;
            // every answer gets an end time.
            Assert.True(answers[0].bFacilitiesExpanted);
            Assert.Equal(new[] { true }, answers[0].mFacilitiesData.btnCheckBoxes);
            Assert.Equal("Dust behind the door", answers[0].strFacilitiesComments);
            Assert.All(answers.Skip(1), a => Assert.False(a.bFacilitiesExpanted));
            Assert.All(answers, a => Assert.NotEqual(default(DateTime), a.auditEndTime));
        }

        [Fact]
        public void PhotoIsTakenTurnedUprightViewedAndDeleted()
        {
            // a 2x1 JPEG whose EXIF orientation (8, LeftBottom) asks for a 270° turn
            string file = Path.Combine(TestServer.FilesPath, "photo.jpg");
            // A 2x1 bitmap saved as JPEG, so turning it upright must give 1x2.
            var jpeg = new MemoryStream();
            using (var bmp = new Bitmap(2, 1)) bmp.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] exif = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8,
                            0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, 8, 0, 0, 0, 0, 0, 0 };
            // The extra segment is placed right after the two-byte start marker, ahead of the rest
            // of the file.
            File.WriteAllBytes(file, jpeg.ToArray().Take(2).Concat(exif).Concat(jpeg.ToArray().Skip(2)).ToArray());
            exif[29] = 6;   // RightTop, a phone's portrait photo: a 90° turn
            // RotationNeeded90Degree returns the turn in degrees.
            Assert.Equal(90, ImageProcessingHelper.RotationNeeded90Degree(new MemoryStream(jpeg.ToArray().Take(2).Concat(exif).Concat(jpeg.ToArray().Skip(2)).ToArray())));

            OpenWard();
            string room = RoomId(0);
            device.Row(0);
            device.Row(0);
            var screen = device.Tap(team + ": Fail");
            Assert.Contains("#0 Capture Image", screen);
            // Tapping the capture row leaves the camera waiting, and Photo supplies the file.
            Assert.Contains("camera: waiting", device.Row(0));
            screen = device.Photo(file);
            // The thumbnail shows as 1x2, the picture turned upright.
            Assert.Contains("#1 <image 1x2> | Date Captured:", screen);

            var cells = dm.mCache.mCellsData;
            // The cell holds image ids as strings, and each one is parsed to a Guid to fetch its
            // record.
            var image = dm.GetImageEvidence(Guid.Parse(cells[0].imgFacilities.Single()));
            Assert.Equal(int.Parse(room), image.AreaId);
            Assert.Equal(1, image.QuestionType);

            // Row with a control name taps that control inside row 1.
            screen = device.Row(1, "View Large");
            Assert.StartsWith("== ImageViewActivity", screen);
            Assert.Contains("[imgLarge] <image 1x2>", screen);
            device.Back();

            // Deleting removes the row, the id in the cell and the stored record.
            screen = device.Row(1, "imgDelete");
            Assert.DoesNotContain("#1", screen);
            Assert.Empty(cells[0].imgFacilities);
            Assert.Null(dm.GetImageEvidence(image.Id));
        }

        [Fact]
        public void SkippedRoomShowsItsReasonAndCanBeAudited()
        {
            OpenWard();
            string room = RoomId(1);
            device.Row(1);
            device.Tap("Skip");
            // Skipping with no reason is refused.
            Assert.Contains("Please enter the reason for skipping.", device.DialogButton("Skip"));
            device.DialogButton("OK");

            device.Tap("Skip");
            device.Type("Reason for skipping", "Patient in isolation");
            var screen = device.DialogButton("Skip");
            Assert.Matches(@"#1 [^\n]*\| Skipped", screen);
            Assert.True(dm.getAuditedAreaForWardAreaID(room, "audit", Slot).bSkiped);

            screen = device.Row(1);
            Assert.Contains("Reason for skipping:", screen);
            Assert.Contains("Patient in isolation", screen);
            // The reason dialog's Audit button opens the questionnaire for the skipped room.
            Assert.StartsWith("== RoomQuestionnaireActivity", device.DialogButton("Audit"));
        }

        [Fact]
        public void RoomSavedForLaterResumesWithItsAnswers()
        {
            OpenWard();
            string room = RoomId(2);
            device.Row(2);
            FailFirstQuestion();
            var screen = device.Tap("Save for later");
            Assert.Matches(@"#2 [^\n]*\| Incomplete", screen);
            // Exactly one draft is stored for this room.
            Assert.Single(dm.GetAreaAuditedIncompleteItems(), d => d.WardAreaID == int.Parse(room));
            Assert.Matches(@"#2 [^\n]*\| Incomplete", OpenWard());   // the ward opened again

            screen = device.Row(2);
            Assert.Contains("| Fail: " + team, screen);
            // Reopening the question shows its action still ticked.
            Assert.Contains("[x] \"Re-clean the floor\"", device.Row(0));
            device.Tap("Done");
            screen = device.Tap("Save");
            Assert.Matches(@"#2 [^\n]*\| Completed", screen);
            // A full save of the room removes its draft.
            Assert.DoesNotContain(dm.GetAreaAuditedIncompleteItems(), d => d.WardID == int.Parse(WardId));

            // the other rooms audited: sign-off goes on with no warning of a partially audited room
            device.Row(0);
            device.Tap("Save");
            device.Row(1);
            device.Tap("Save");
            Assert.StartsWith("== SignOffActivity", device.Menu("Sign Off"));
        }

        [Fact]
        public void RoomReportShowsTheFailedAction()
        {
            OpenWard();
            device.Row(0);
            FailFirstQuestion();
            device.Tap("Save");
            var screen = device.Row(0);
            Assert.StartsWith("== AreaReportActivity", screen);
            // The dump joins a row's cells with no separator, so the question, team column and
            // action text run together.
            Assert.Contains("spillages" + team + " RectificationsRe-clean the floor | Fail", screen);
            Assert.Contains("Bed frame, mattress and locker are clean | Pass", screen);

            // each build's header and rows have as many columns
            var report = ((AreaReportActivity)device.CurrentActivity).ViewModel;
            var flags = DBConstants.AppFlags;
            try
            {
                foreach (var flag in new[] { F.SixRectifications, F.NursingRectificationsOnly, F.HideNurcingRectifigations })
                {
                    DBConstants.AppFlags = new List<F> { flag };
                    // The report is HTML; splitting on "<tr>" and dropping the text before the
                    // first row leaves the header followed by the data rows.
                    var rows = new AreaReportViewModel { curWardArea = report.curWardArea, AuditType = "audit", SlotId = report.SlotId }.getTitlesString().Split(new[] { "<tr>" }, StringSplitOptions.None).Skip(1).ToList();
                    int columns = Regex.Matches(rows[0], "<th").Count;
                    Assert.All(rows.Skip(1), r => Assert.Equal(columns, Regex.Matches(r, "<td").Count));
                }
            }
            finally { DBConstants.AppFlags = flags; }
        }

        [Fact]
        public void TeamScoresAreLikelihoodTimesSeverityForTheTeamsThatPassed()
        {
            // Likelihood 3 times severity 4 gives 12. Facilities is failed (expanded), so it
            // scores 0 of 12, while Estates, not failed, scores 12; NotNursing takes Nursing out
            // of the total.
            var q = new RoomQuestionnaireParams { bEnabledCell = true, ScoreParams = new RoomScoresParams("3", "4"), bFacilitiesExpanted = true, NotNursing = 1 };
            Assert.Equal(0, q.getFacilitiesActualScore());
            Assert.Equal(12, q.getFacilitiesTotalScore());
            Assert.Equal(12, q.getEstatesActualScore());
            Assert.Equal(0, q.getNursingTotalScore());
            Assert.Equal(12, q.getNursingActualScore(true));   // the upload's overload ignores the Not flag
            q.bEnabledCell = false;
            // A disabled cell scores nothing for either total or actual.
            Assert.Equal(0, q.getEstatesTotalScore());
            Assert.Equal(0, q.getEstatesActualScore());
        }

        [Fact]
        public void BuildFlagsChooseTheTeamsOfAQuestion()
        {
            // With NotEstates set, Estates never appears, whatever the flags.
            var values = new QuestionTextValues { Active = 1, NotEstates = 1, RoomScores = new RoomScoresParams("1", "1") };
            var flags = DBConstants.AppFlags;
            string Teams(params F[] f)
            {
                DBConstants.AppFlags = f.ToList();
                return string.Join(" ", RoomQuestionnaireActivity.TeamsOf(new RoomQuestionnaireParams(values)));
            }
            try
            {
                Assert.Equal("Facilities", Teams(F.FacilitiesRectificationsOnly));
                Assert.Equal("Facilities Nursing", Teams());   // Estates is not asked for this question
                Assert.Equal("Facilities Nursing Environmental", Teams(F.IncludeEnvironmentalRectifications));
                Assert.Equal("Facilities Nursing Environmental Porters", Teams(F.FiveRectifications));
                Assert.Equal("Facilities Nursing Environmental Porters Beds", Teams(F.SixRectifications));
                Assert.Equal("Nursing", Teams(F.NursingRectificationsOnly));
                Assert.Equal("Facilities", Teams(F.HideNurcingRectifigations));
            }
            finally { DBConstants.AppFlags = flags; }
        }

        [Fact]
        public void DraftIsKeptPerSlotRoomWardAndAuditTypeAndGoesWithTheRoomsSave()
        {
            var vm = new RoomQuestionnaireViewModel { curWardID = WardId, SlotId = Slot, AuditType = "audit", curWardArea = new WardArea { pkWardAreaId = "3021" } };
            var cells = new List<RoomQuestionnaireParams> { new RoomQuestionnaireParams { strTitle = "first" } };
            Assert.True(vm.SaveAuditIncomplete(cells));
            cells[0].strTitle = "second";
            // A second save with the same slot, room, ward and type replaces the first draft.
            Assert.True(vm.SaveAuditIncomplete(cells));
            vm.AuditType = "reaudit";
            // Another audit type finds no draft, and saving under it adds a second draft.
            Assert.Empty(vm.LoadCellDataFromIncompleteAudit());
            Assert.True(vm.SaveAuditIncomplete(cells));

            vm.AuditType = "audit";
            Assert.Equal("second", vm.LoadCellDataFromIncompleteAudit().Single().strTitle);
            var drafts = dm.GetAreaAuditedIncompleteItems().Where(d => d.WardID == int.Parse(WardId)).ToList();
            Assert.Equal(2, drafts.Count);
            // A draft's Id is built from its slot, room, ward, domain and audit type.
            Assert.Contains($"SlotId:{Slot}\nWardAreaID:3021\nWardID:203\nDomainId:0\nAuditType:audit", drafts.Select(d => d.Id));

            // Saving the room's questionnaire removes only the "audit" draft, leaving the
            // "reaudit" one.
            Assert.True(dm.SaveCurentQuestionarie(WardId, 0, Slot, "3021", false, null, null, DateTime.Today, "Room", "audit", null, cells));
            Assert.Equal("reaudit", dm.GetAreaAuditedIncompleteItems().Single(d => d.WardID == int.Parse(WardId)).AuditType);
        }
    }
}
