/*
 * Drives the app screen by screen from a logged-in zone list through hospitals and wards down to a
 * ward's rooms, then ends sessions and checks the core rules those screens use. Each test calls
 * LogIn first. LogIn selects the server data set, builds and starts a new device, downloads
 * configuration and logs in, and keeps the device in a field that Dispose releases. Screens come
 * back as text dumps, so assertions match row markers such as "#0", quoted header text and "==
 * Activity" lines. Tests that change global settings, cached lists or database rows put them back
 * in finally blocks, because tests in the collection run one at a time but share
 * DataManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using eCAM.Android;
using eCAM.Android.Services;
using eCAM.Core;
using eCAM.Core.Helpers;
using eCAM.Core.Models;
using eCAM.Tests.Support;
using Xunit;

namespace eCAM.Tests
{
    /// <summary>From login to a ward's rooms (zones, hospitals, wards, areas) and the session's end, on the
    /// stand-in device with the stand-in server's data; then the rules those screens rest on.</summary>
    [Collection("Android device")]
    public class NavigationTests : IDisposable
    {
        /// <summary>
        /// Stays null until LogIn runs, so Dispose uses ?. and a test that fails before LogIn has
        /// nothing to release.
        /// </summary>
        global::Android.Device device;
        public void Dispose() => device?.Dispose();

        /// <summary>The app started on the login screen; the configuration data downloaded and the user
        /// logged in through the core, as the login screen does them.</summary>
        DataManager LogIn(string user = "auditor", string password = "Audit2024!")
        {
            // The data set is chosen before the device is built and the download runs, so both
            // read the same data.
            TestServer.Use("DomesticDev");
            device = new global::Android.Device(typeof(ZoneActivity).Assembly);
            device.Start();
            // StartDownloadData reports its outcome as a string, and the test stops here unless
            // that string is "Success".
            Assert.Equal("Success", DataManager.Instance.mSynchHelper.StartDownloadData(true));
            Assert.True(new LoginViewModel().Login(user, password));
            device.RunUntilIdle();   // a first cache load's CacheNullAction reaches no screen
            return DataManager.Instance;
        }

        /// <summary>
        /// Opens the zone screen by activity name and returns its dump; it only has data once LogIn
        /// has run.
        /// </summary>
        string Zones() => device.Start("eCAM.Android.ZoneActivity");

        [Fact]
        public void ZoneScreenShowsTheZonesWithTheirCountsAndPeriodsAndSynchronises()
        {
            LogIn();
            var screen = Zones();
            // Finds this week's Monday: a Sunday gives DayOfWeek 0 and (0 + 6) % 7 = 6 days back,
            // and a Monday gives (1 + 6) % 7 = 0.
            var monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            Assert.Contains("[txtHeaderPath] \"Welcome, Alex Morgan\"", screen);
            Assert.Contains($"Week: {monday:dd/MM/yyyy} - {monday.AddDays(6):dd/MM/yyyy}", screen);
            // The zone row must carry all five period counters, each a single digit, and end its
            // line.
            Assert.Matches(@"#0 North Zone \| Week \d, Month \d, Quarter \d, Half-year \d, Year \d\r?\n", screen);
            // Menu taps the named item and returns the text it produced, which must report a
            // successful sync.
            Assert.Contains("Success", device.Menu("Synchronise"));
        }

        [Fact]
        public void ZoneLeadsToItsHospitals()
        {
            LogIn();
            Zones();
            // Row taps the numbered row and returns the screen it leads to.
            var screen = device.Row(0);
            Assert.StartsWith("== HospitalActivity", screen);
            Assert.Contains("\"Welcome, Alex Morgan | North Zone\"", screen);
            // Because . does not cross a line break, ".*\n.*" requires the second hospital on the
            // line right after the first.
            Assert.Matches(@"#0 St Aldric General Hospital \| Week \d.*\n.*#1 Riverside Community Hospital \| Week \d", screen);
            Assert.Contains("menu: Synchronise", screen);
        }

        [Fact]
        public void WardsAreGroupedAndOneOpensTheAreasScreenWithTheWardItsDueDateAndAuditType()
        {
            LogIn();
            Zones();
            // The first tap opens the zone's hospitals; the second, on the next line, opens the
            // first hospital's wards.
            device.Row(0);
            var screen = device.Row(0);
            Assert.Contains("\"Welcome, Alex Morgan | North Zone | St Aldric General Hospital\"", screen);
            // Row 0 is the "Due this week" group header, so the first ward is row 1, and that is
            // why Row(1) below opens it.
            Assert.Matches(@"#0 Due this week\r?\n  #1 Ward A1 Acute Medicine\r?\n", screen);
            Assert.Contains("Ward B2 Surgical", screen);
            Assert.DoesNotContain("Validations", screen);   // the auditor has no validation role

            Assert.StartsWith("== AreasViewActivity", device.Row(1));
            var intent = device.CurrentActivity.Intent;
            // The ward travels as compressed JSON bytes, so it is decompressed before it is
            // deserialised.
            var ward = JsonSerializerHelper.DeserializeObject<Ward>(DataManager.Instance.mGenericMethods.decompressByteArray(intent.GetByteArrayExtra("currentWard")));
            Assert.Equal("201", ward.pkWardId);
            Assert.NotNull(ward.EntrySlot);
            Assert.Equal("audit", intent.GetStringExtra("AuditType"));
            var monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // dueDate holds DateTime ticks for the week's last second: Monday plus seven days,
            // minus one second, is Sunday 23:59:59.
            Assert.Equal(monday.AddDays(7).AddSeconds(-1), new DateTime(intent.GetLongExtra("dueDate", 0)));
        }

        [Fact]
        public void AreasScreenShowsTheRoomsWithTheirStatusAfterRotationAndErrorsWithoutData()
        {
            var dm = LogIn();
            // The entry slot id is kept as a string, so it is parsed before being used to delete
            // or save audits.
            int slot = int.Parse(dm.GetWardEntrySlot("203").pkDMTFrequencyWardsId);
            // Clears ward 203's saved audits, so the only status shown is the skipped room saved
            // next.
            dm.mDBManager.deleteWardsByIDandAuditType("203", "audit", slot);
            // One room is saved as skipped with a reason, and it should list last as "Skipped".
            dm.mDBManager.saveAuditedArea(new AreaAudited { WardAreaID = "3022", WardID = "203", SlotId = slot, AuditType = "audit", bSkiped = true, SkippedReason = "Closed" });
            try
            {
                Zones();
                device.Row(0);
                device.Row(1);
                // The expected text uses \n alone, and \r is stripped from each dump, so the check
                // holds whichever line ending the screen uses.
                var rooms = "#0 Day Room - W-01\n  #1 Kitchen - W-03\n  #2 Toilet - W-02 | Skipped\n";
                Assert.Contains(rooms, device.Row(1).Replace("\r", ""));
                device.Rotate(); // the HUD may go before the list is bound: a room load still waiting to run reads as not running
                // WaitForText waits for the rebound list rather than reading the screen straight
                // after the rotation.
                Assert.True(device.WaitForText("#2 Toilet - W-02 | Skipped"));
                Assert.Contains(rooms, device.Screen().Replace("\r", ""));
                // Tapping the skipped room opens a dialog that shows its saved reason.
                Assert.Matches(@"Reason for skipping:\s+Closed", device.Row(2));
                device.DialogButton("Cancel");
                device.Back();
            }
            finally { dm.mDBManager.deleteWardsByIDandAuditType("203", "audit", slot); }

            // A ward id missing from the data gives an error dialog, and its OK returns to the
            // ward screen.
            Assert.Contains("Ward/Area data missing", StartAreas(new Ward { pkWardId = "999" }));
            Assert.StartsWith("== WardActivity", device.DialogButton("OK"));
            // With the random-areas cache emptied, a ward that does exist (201) fails with a
            // different message, and the list is restored afterwards.
            var randomAreas = dm.mCache.mRandomAreas;
            dm.mCache.mRandomAreas = new List<object>();
            try { Assert.Contains("Ward data missing", StartAreas(new Ward { pkWardId = "201" })); }
            finally { dm.mCache.mRandomAreas = randomAreas; }
        }

        [Fact]
        public void ARoomWhoseDataDoesNotLoadShowsAMessageInsteadOfTheLoadingHud()
        {
            var dm = LogIn();
            var synchType = AppConfigurations.SynchType;
            // Removes ward 201's audits so its rooms are unaudited and tapping one opens the
            // questionnaire.
            dm.mDBManager.deleteWardsByIDandAuditType("201", "audit", int.Parse(dm.GetWardEntrySlot("201").pkDMTFrequencyWardsId));
            try
            {
                Zones();
                device.Row(0);
                device.Row(0);
                device.Row(1);
                Assert.True(device.WaitForText("#0 Bay 1 - A1-01"));
                AppConfigurations.SynchType = AppConfigurations.eCAMSyncronisation.Optimised;   // a room's questions are read from the store,
                dm.mDBManager.DeleteAll<Question>();                                             // which lacks them
                var screen = device.Row(0);
                Assert.StartsWith("== AreasViewActivity", screen);
                // "-- progress:" is how the dump shows the loading HUD, and it must be gone once
                // the message appears.
                Assert.DoesNotContain("-- progress:", screen);
                Assert.Contains("Ops, something went wrong...", screen);
            }
            finally
            {
                AppConfigurations.SynchType = synchType;
                // A fresh download restores the questions deleted above, and it is asserted so
                // later tests do not run against an empty store.
                Assert.Equal("Success", dm.mSynchHelper.StartDownloadData(true));
            }
        }

        [Fact]
        public void StartingTheServiceAgainKeepsOneLockAndTimerAndStoppingOrSwipingItAwayReleasesThem()
        {
            LogIn();
            // The timeout is saved so the finally block can restore it after it is set to 2
            // seconds.
            int timeout = AppConfigurations.SessionTimeoutInSeconds;
            try
            {
                AppConfigurations.SessionTimeoutInSeconds = 2;
                Zones();
                // Builds an intent addressed to the background service with the given action.
                Intent Action(string action) => new Intent(device.Application, typeof(MainBackgroundService)).SetAction(action);
                MainBackgroundService service = null;
                // Starts the service, lets it settle, takes its one instance (Single fails if
                // there are two) and reads the private wakeLock and wifiLock fields by reflection.
                ReferenceCountedLock[] Start()
                {
                    device.Application.StartService(Action(MainBackgroundService.Start));
                    device.RunUntilIdle();
                    service = device.Services.OfType<MainBackgroundService>().Single();
                    return new[] { "wakeLock", "wifiLock" }.Select(f => (ReferenceCountedLock)typeof(MainBackgroundService).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service)).ToArray();
                }

                // The locks from the first start are the ones checked after the Stop, so the
                // second start must not leave them held.
                var locks = Start();
                Start();   // a second Start without a Stop between
                device.Application.StartService(Action(MainBackgroundService.Stop));
                device.RunUntilIdle();
                Assert.All(locks, l => Assert.False(l.IsHeld));
                // WaitFor returns false on timeout, and 4000 ms is twice the 2-second session
                // timeout, so reaching the login screen here would mean a timer outlived the Stop.
                Assert.False(device.WaitFor(() => device.CurrentActivity is LoginActivity, 4000));   // no inactivity timer left

                locks = Start();
                service.OnTaskRemoved(null);   // swiped away from recents
                device.RunUntilIdle();
                // After a swipe the service is gone from the device's list as well as having let
                // its locks go.
                Assert.Empty(device.Services);
                Assert.All(locks, l => Assert.False(l.IsHeld));
            }
            finally { AppConfigurations.SessionTimeoutInSeconds = timeout; }
        }

        /// <summary>
        /// Builds the intent the ward screen would send (compressed JSON ward and audit type, no
        /// dueDate), so the areas screen can be started with any ward.
        /// </summary>
        string StartAreas(Ward ward)
        {
            var intent = new Intent(device.CurrentActivity, typeof(AreasViewActivity));
            intent.PutExtra("currentWard", new AreaViewModel().CompressByteArray(JsonSerializerHelper.SerializeObject(ward)));
            intent.PutExtra("AuditType", "audit");
            return device.Start(intent.AddFlags(ActivityFlags.NewTask));
        }

        [Fact]
        public void InactivityOrALostCacheEndsTheSessionOnTheLoginScreen()
        {
            var dm = LogIn();
            int timeout = AppConfigurations.SessionTimeoutInSeconds;
            try
            {
                // A 3-second timeout, which the three one-second waits below add up to.
                AppConfigurations.SessionTimeoutInSeconds = 3;
                Zones();
                device.Application.StartService(new Intent(device.Application, typeof(MainBackgroundService)).SetAction(MainBackgroundService.Start));
                device.RunUntilIdle();
                // The service posts a notification, and tapping it brings back the zone screen.
                Assert.StartsWith("== ZoneActivity", device.TapNotification());
                for (int i = 0; i < 3; i++)   // each interaction restarts the timer
                {
                    // WaitFor with a condition that is never true works as a plain one-second
                    // pause.
                    device.WaitFor(() => false, 1000);
                    device.Tap("txtHeaderPath");
                }
                // About three seconds have passed, so the screen only stays on the zones because
                // each tap restarted the timer.
                Assert.IsType<ZoneActivity>(device.CurrentActivity);
                // With no more taps, the timeout moves the app to the login screen within 10
                // seconds.
                Assert.True(device.WaitFor(() => device.CurrentActivity is LoginActivity, 10000));
                // The "InactivityTriger" extra marks this login screen as opened by the timeout.
                Assert.True(device.CurrentActivity.Intent.GetBooleanExtra("InactivityTriger", false));
                // Every other screen is closed, leaving the login screen alone.
                Assert.Single(device.Activities);
                device.RunUntilIdle();
                Assert.Empty(device.Notifications);   // the login screen stopped the service
            }
            finally { AppConfigurations.SessionTimeoutInSeconds = timeout; }

            // Logs in again on the same device to test the second way a session ends.
            Assert.True(new LoginViewModel().Login("auditor", "Audit2024!"));
            Zones();
            dm.mCache = null;
            Assert.NotNull(dm.mCache.mUser);   // rebuilt from the database, and the service broadcasts CacheNullAction
            Assert.True(device.WaitFor(() => device.Activities.Count == 1 && device.CurrentActivity is LoginActivity, 10000));
            // Reloads the cached data so DataManager is usable after the lost cache.
            Assert.True(dm.mSynchHelper.LoadData());
        }

        [Fact]
        public void AccessComesFromTheTrustTheHospitalsOrTheWardsOfTheUser()
        {
            // This user's access covers hospital 102 and ward 203 but not hospital 101 or ward
            // 201, yet zone 1 is still granted.
            var dm = LogIn("riverside", "Riverside2024!");
            Assert.True(dm.hasAccessTolLevel<Zone>("1"));
            Assert.True(dm.hasAccessTolLevel<Hospital>("102"));
            Assert.False(dm.hasAccessTolLevel<Hospital>("101"));
            Assert.True(dm.hasAccessTolLevel<Ward>("203"));
            Assert.False(dm.hasAccessTolLevel<Ward>("201"));
            var hospitals = new HospitalViewModel();
            hospitals.getHospitals("1");
            // getHospitals filters zone 1 down to the hospitals this user may see.
            Assert.Equal(new[] { "102" }, hospitals.mHospitalHierarchy.Select(h => h.hospitalCode));

            // Logging in as another user changes what the same DataManager grants.
            Assert.True(new LoginViewModel().Login("auditor", "Audit2024!"));
            Assert.True(dm.hasAccessTolLevel<Hospital>("101"));
            Assert.True(dm.hasAccessTolLevel<Ward>("201"));
        }

        [Fact]
        public void WardsAreDueInsideTheWeekAvailableAfterItAndHiddenWithoutAnEntrySlot()
        {
            var dm = LogIn();
            var counts = dm.mCache.mObjectCounts;
            try
            {
                // Builds a ward count row; pendingWeek "0" marks a ward already audited this week.
                row Row(string ward, string end, string week) => new row { pkWardId = ward, endDate = end, pendingWeek = week, pendingYear = "1" };
                // Replaces the cached counts with a one-week window and four wards placed on and
                // around its end; the finally block restores them.
                dm.mCache.mObjectCounts = new List<object>
                {
                    new DateCollection { row = new[] { new row { weekStartDate = "2024-03-04T00:00:00", weekEndDate = "2024-03-10T23:59:59" } } },
                    new CountsWardCollection { row = new[]
                    {
                        Row("201", "2024-03-10T23:59:59", "1"),   // the week's last second: due
                        Row("202", "2024-03-11T00:00:00", "1"),   // a second later: available early
                        Row("203", "2024-03-06T00:00:00", "0"),   // audited this week: not listed
                        Row("204", "2024-03-06T00:00:00", "1"),   // no entry slot: hidden
                    } },
                };
                // A hospital with four wards named "W" plus the id, so titles show which ward went
                // where.
                var vm = new WardViewModel { currentHospital = new Hospital { Ward = new[] { "201", "202", "203", "204" }.Select(id => new Ward { pkWardId = id, wardName = "W" + id }).ToArray() } };
                vm.getWards();
                Assert.Equal(new[] { "W201" }, vm.DueThisWeek.Select(x => x.AuditTitle));
                // A ward due after the week is listed with two spaces and "(Due dd/MM/yyyy)" from
                // its end date.
                Assert.Equal(new[] { "W202  (Due 11/03/2024)" }, vm.NotDueButAvailable.Select(x => x.AuditTitle));
                // The due date is the ward's end date, which here is the week's last second.
                Assert.Equal(new DateTime(2024, 3, 10, 23, 59, 59), vm.DueThisWeek[0].DueDate);
            }
            finally { dm.mCache.mObjectCounts = counts; }
        }

        [Fact]
        public void RoomsAreSortedByTitleAndAuditedBeatsIncompleteBeatsSkipped()
        {
            var dm = LogIn();
            // An audit type of its own keeps these rows apart from real audits and lets cleanup
            // delete exactly them.
            const string type = "navigation-test";
            int slot = int.Parse(dm.GetWardEntrySlot("203").pkDMTFrequencyWardsId);
            var flags = DBConstants.AppFlags;
            // Drafts for rooms 3021 and 3022, so each of those rooms has a draft as well as a
            // saved audit.
            var incomplete = new[] { 3021, 3022 }.Select(room => new AreaAuditedIncomplete { SlotId = slot, WardAreaID = room, WardID = 203, AuditType = type }).ToList();
            try
            {
                foreach (var room in new[] { "3021", "3022", "3023" })
                    dm.mDBManager.saveAuditedArea(new AreaAudited { WardAreaID = room, WardID = "203", SlotId = slot, AuditType = type, bSkiped = room != "3021" });
                incomplete.ForEach(i => dm.SaveAreaAuditedIncompleteItem(i));
                var vm = new AreaViewModel { currentWard = new Ward { pkWardId = "203" }, AuditType = type };

                var table = vm.getAreas();
                Assert.Equal(new[] { "Day Room - W-01", "Kitchen - W-03", "Toilet - W-02" }, table.lstTitle);
                Assert.Equal(new[] { "3021", "3023", "3022" }, table.lstWardAreasId);
                // Sorted by title, the order is 3021, 3023, 3022. Room 3021, audited and with a
                // draft, gives 1; 3023, skipped only, gives 2; 3022, skipped with a draft, gives
                // 3.
                Assert.Equal(new[] { 1, 2, 3 }, table.lstStatus);

                // With these flags, titles put the code first and rooms sort by code, so the
                // statuses follow W-01, W-02, W-03 as 1, 3, 2.
                DBConstants.AppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.SortRoomsByWebservice };
                table = vm.getAreas();
                Assert.Equal(new[] { "W-01 - Day Room", "W-02 - Toilet", "W-03 - Kitchen" }, table.lstTitle);
                Assert.Equal(new[] { 1, 3, 2 }, table.lstStatus);
            }
            finally
            {
                DBConstants.AppFlags = flags;
                dm.mDBManager.deleteWardsByIDandAuditType("203", type, slot);
                // Drafts are removed by their Id, which saving filled in.
                incomplete.ForEach(i => dm.DeleteIncompleteAuditWithId(i.Id));
            }
        }
    }
}
