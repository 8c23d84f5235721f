using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using eCAM.Android;
using eCAM.Android.ListViewAdapters;
using eCAM.Android.Views;
using eCAM.Core;
using eCAM.Core.Abstract;
using eCAM.Core.Models;
using eCAM.Core.Models.Evidence;
using Xunit;

namespace eCAM.Tests
{
    /// <summary>The app's list pieces and the areas screen's error path, on the stand-in device.</summary>
    [Collection("Android device")]
    public class AndroidAppTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own device,
        /// and Dispose releases it; the shared collection keeps these tests from running in
        /// parallel.
        /// </summary>
        readonly global::Android.Device device = new global::Android.Device(typeof(AreasViewActivity).Assembly);
        public void Dispose() => device.Dispose();

        /// <summary>A bare screen showing the view a test builds.</summary>
        public class HostActivity : Activity
        {
            /// <summary>
            /// This is static and shared by every start, so it must be assigned just before each
            /// start. Show does this.
            /// </summary>
            internal static Func<Activity, View> Content;
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Content(this));
            }
        }

        /// <summary>The questionnaire screen as a host for its evidence list (its own screen setup skipped).</summary>
        public class QuestionnaireHost : RoomQuestionnaireActivity
        {
            /// <summary>
            /// base.OnCreate is not called, so the questionnaire screen's own setup is skipped and
            /// only the test's view is shown.
            /// </summary>
            protected override void OnCreate(Bundle savedInstanceState) => SetContentView(HostActivity.Content(this));
            /// <summary>
            /// Left empty so the questionnaire screen's resume logic does not run against a screen
            /// that was never set up.
            /// </summary>
            protected override void OnResume() { }
        }

        string Show<T>(Func<Activity, View> content) where T : Activity
        {
            HostActivity.Content = content;
            // NewTask is needed because the intent is started from the application context rather
            // than from an activity.
            return device.Start(new Intent(device.Application, typeof(T)).AddFlags(ActivityFlags.NewTask));
        }

        static RecyclerView List(Activity a, RecyclerView.Adapter adapter)
        {
            var list = new RecyclerView(a);
            // A RecyclerView lays out no rows without a layout manager, so the adapter's rows
            // would never reach the screen text.
            list.SetLayoutManager(new LinearLayoutManager(a));
            list.SetAdapter(adapter);
            return list;
        }

        /// <summary>
        /// Gives GetCheckboxItems an item with a long key, one of the key types it handles.
        /// </summary>
        public class LongItem : IItemSecection<long>
        {
            public long Id { get; set; }
            public string CheckItemName { get; set; }
        }

        [Fact]
        public void AreasScreenWithoutAWardGoesBackToTheZonesWithTheError()
        {
            Assert.NotNull(DataManager.Instance.mCache);   // loaded before: no CacheNullAction sends the zones to the login screen
            // Lets pending work finish first, so the screen read after Start is the result of this
            // start alone.
            device.RunUntilIdle();
            // Started by name with no ward passed, which sends the areas screen down its error
            // path.
            var screen = device.Start("eCAM.Android.AreasViewActivity");
            Assert.StartsWith("== ZoneActivity", screen);
            Assert.Contains("toast: Ops something went wrong, please contact support.", screen);
            // Only the zones screen remains, so the areas screen closed itself rather than staying
            // under the zones screen.
            Assert.Single(device.Activities);
        }

        [Fact]
        public void ItemSelectionSelectsOneEnabledRowOnly()
        {
            ItemSelectionView view = null;
            var screen = Show<HostActivity>(a => view = new ItemSelectionView(a));
            // With no items set, the list shows one faded placeholder row, and tapping it selects
            // nothing.
            Assert.Contains("#0 Items not available (faded)", screen);
            device.Row(0);
            Assert.Null(view.GetSelectedItem());

            view.SetAdapterItems(new List<CheckBox_ListItem>
            {
                new CheckBox_ListItem { Title = "Complete", pkItemId = 0 },
                new CheckBox_ListItem { Title = "Preview", pkItemId = 1 },
                new CheckBox_ListItem { Title = "Later", pkItemId = 2, Disabled = true },
            });
            // Tapping row 0 and then row 1 leaves row 0 unmarked in the returned screen, so a new
            // selection clears the earlier one.
            device.Row(0);
            screen = device.Row(1);
            Assert.Contains("#0 Complete\n", screen.Replace("\r", ""));
            Assert.Contains("#1 Preview | <SelectionBam>", screen);
            // Row 2 is disabled, so tapping it keeps item 1 as the selection.
            device.Row(2);
            Assert.Equal(1, view.GetSelectedItem().pkItemId);
            Assert.Single(view.GetAdapterItems(), i => i.Selected);

            // one click selects at once: the items set again, a tap still raises ItemClick once
            int clicks = 0;
            view.OneClickSelect = true;
            view.ItemClick += (s, position) => clicks++;
            // The items are set again while still holding one selected item, to check that the
            // reset does not fire ItemClick and that one tap raises it only once.
            view.SetAdapterItems(view.GetAdapterItems());
            device.Row(0);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void CheckboxItemsMarkTheSelectedIdForEachKeyType()
        {
            ItemSelectionView view = null;
            Show<HostActivity>(a => view = new ItemSelectionView(a));

            // The selected id 7L marks only the item with Id 7. pkItemId holds the key as an
            // object, which is why the expected values are longs.
            var longs = view.GetCheckboxItems(new List<LongItem> { new LongItem { Id = 5, CheckItemName = "a" }, new LongItem { Id = 7, CheckItemName = "b" } }, 7L);
            Assert.Equal(new object[] { 5L, 7L }, longs.Select(i => i.pkItemId));
            Assert.Equal(new[] { false, true }, longs.Select(i => i.Selected));

            var g = Guid.NewGuid();
            // For Guid keys the title comes from ImageName, so the second item's title is "b".
            var guids = view.GetCheckboxItems(new List<ImageEvidence> { new ImageEvidence { Id = Guid.NewGuid() }, new ImageEvidence { Id = g, ImageName = "b" } }, g);
            Assert.Equal(new[] { false, true }, guids.Select(i => i.Selected));
            Assert.Equal("b", guids[1].Title);

            var hospitals = new List<Hospital> { new Hospital { hospitalCode = "H1" }, new Hospital { hospitalCode = "H2", HospitalName = "General" } };
            var strings = view.GetCheckboxItems(hospitals, "H2");
            Assert.Equal(new[] { false, true }, strings.Select(i => i.Selected));
            Assert.Equal("General", strings[1].Title);
            // A null selected code marks no item but still returns both items.
            Assert.Equal(new[] { false, false }, view.GetCheckboxItems(hospitals, (string)null).Select(i => i.Selected));   // nothing selected

            // two items with the selected id, or a key type it does not handle: no items
            hospitals.Add(new Hospital { hospitalCode = "H2" });
            // Now two hospitals share the code "H2", and the call returns an empty list instead of
            // marking either one.
            Assert.Empty(view.GetCheckboxItems(hospitals, "H2"));
            // An int key is not among the handled key types, so the result is empty even though
            // the item matches.
            Assert.Empty(view.GetCheckboxItems(new List<IntItem> { new IntItem { Id = 1 } }, 1));
        }

        /// <summary>
        /// An item with an int key, used to reach the unhandled-key branch.
        /// </summary>
        public class IntItem : IItemSecection<int>
        {
            public int Id { get; set; }
            public string CheckItemName => "x";
        }

        [Fact]
        public void EvidenceListStartsWithTheCaptureCellAndSingleBuildsRefuseASecondPhoto()
        {
            // This is the image data for the evidence row, which the screen reports as a 1x1
            // image.
            const string onePixelPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";
            // Row 0 is the capture cell and row 1 carries the image evidence. The date 2024-05-01
            // 09:30 is shown as "01 May 2024 09:30".
            var items = new List<CheckBox_ListItem>
            {
                new CheckBox_ListItem { Title = "capture" },
                new CheckBox_ListItem { pkItemId = Guid.NewGuid(), Container = new ImageEvidence { Data = onePixelPng, CapturedDate = new DateTime(2024, 5, 1, 9, 30, 0) } },
            };
            EvidenceImageAdapter adapter = null;
            int captures = 0;
            // EvidenceCaptureType is static app-wide state, so it is saved here and restored in
            // finally for the other tests.
            var captureType = AppConfigurations.EvidenceCaptureType;
            try
            {
                var screen = Show<QuestionnaireHost>(a =>
                {
                    adapter = new EvidenceImageAdapter(items, a);
                    adapter.CaptureClick += (s, position) => captures++;
                    return List(a, adapter);
                });
                Assert.Contains("#0 Capture Image", screen);
                Assert.Contains("#1 <image 1x1> | Date Captured: 01 May 2024 09:30 | [txtViewLarge] View Large", screen);

                AppConfigurations.EvidenceCaptureType = AppConfigurations.eCAMEvidenceCapture.Single;
                // In Single mode, tapping the capture cell while a photo is already listed shows a
                // dialog and raises no CaptureClick.
                screen = device.Row(0);
                Assert.Contains("Only one evidence per rectification group is alowed.", screen);
                Assert.Equal(0, captures);
                // The dialog is closed before the next taps so they reach the list.
                device.DialogButton("OK");

                AppConfigurations.EvidenceCaptureType = AppConfigurations.eCAMEvidenceCapture.Multiple;
                device.Row(0);
                // Row 0 raises CaptureClick once and the image row raises none, so the count is 1.
                device.Row(1);
                Assert.Equal(1, captures);
            }
            finally { AppConfigurations.EvidenceCaptureType = captureType; }
        }

        [Fact]
        public void InstanceStateKeepsTheLastValueAndAnswersDefaultsForWrongTypes()
        {
            var state = new InstanceStateSaveHelper();
            state.SetValueForKey("slot", 1);
            state.SetValueForKey("slot", 2);
            state.SetValueForKey("ward", null);
            // The keys are taken before "later" is added, and the assertion below shows that the
            // result is a snapshot without "later".
            var keys = state.GetAvailableKeys();
            state.SetValueForKey("later", 3);

            Assert.Equal(2, state.GetValueForKey<int>("slot"));
            // The stored value is an int, so asking for a string gives back the default "none".
            Assert.Equal("none", state.GetValueForKey("slot", "none"));
            // A key stored with null gives the default, and GetValueType below returns null for
            // it.
            Assert.Equal(-1, state.GetValueForKey("ward", -1));
            Assert.Equal(typeof(int), state.GetValueType("slot"));
            Assert.Null(state.GetValueType("ward"));
            Assert.Equal(new[] { "slot", "ward" }, keys);

            // After StateValues is set to null, SetValueForKey stores nothing and no keys are
            // reported.
            state.StateValues = null;
            state.SetValueForKey("slot", 4);
            Assert.Empty(state.GetAvailableKeys());
        }
    }
}
