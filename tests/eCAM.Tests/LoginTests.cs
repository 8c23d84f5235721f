/*
 * Drives the app's first jobs on an Android Device against the test server: starting, loading
 * configuration data and logging in, plus the download rules beneath them. StartApp sets the
 * server configuration, and optionally ECAM_SERVER, before creating the device, since the app
 * reads them as it starts. It then resets the data manager's URLs and starts the login activity.
 * Dispose undoes the build, URLs and picked hospital because DataManager is one instance shared by
 * every test.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using eCAM.Android;
using eCAM.Android.Platform;
using eCAM.Android.Services;
using eCAM.Core;
using eCAM.Tests.Support;
using Xunit;

namespace eCAM.Tests
{
    /// <summary>Jobs 1-3 (start, load configuration data, log in) on the device with the stand-in server,
    /// and the rules the download rests on.</summary>
    [Collection("Android device")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Set by StartApp; the null check in Dispose covers a test that fails before starting it.
        /// </summary>
        global::Android.Device device;
        static DataManager Dm => DataManager.Instance;
        /// <summary>
        /// Counts the stored ward rows, read from the database on every access.
        /// </summary>
        static int Wards => Dm.mDBManager.getDataByType(DBConstants.SOAP_REQ.WardsData).Count;

        /// <summary>The app started with this build against this server; the core's singleton takes its services.</summary>
        string StartApp(string config = "DomesticDev", int trustId = 14, string server = null)
        {
            TestServer.Use(config, trustId);
            // Set before the device is built so the app's start makes its proxies for this
            // address.
            if (server != null) Environment.SetEnvironmentVariable("ECAM_SERVER", server);
            device = new global::Android.Device(typeof(LoginActivity).Assembly);
            // Called after the device is built, so the data manager works with the services this
            // start registered.
            Dm.setNewURLS(null, null);
            return device.Start();
        }

        /// <summary>Back to the shared server and the DomesticDev build, whatever a test switched to.</summary>
        public void Dispose()
        {
            device?.Dispose();
            TestServer.Use("DomesticDev");
            AppConfigurations.SetActiveBuildFromURL("DomesticDev", null);
            Dm.setNewURLS(null, null);
            Dm.mSynchHelper.SelectedHospital = null;
        }

        [Fact]
        public void AppStartsOnTheLoginScreenWithTheSyncStatus()
        {
            var screen = StartApp("DomesticDev");
            Assert.StartsWith("== LoginActivity", screen);
            Assert.Contains("[txtSynchStatus] \"Audits to synchronise: ", screen);
            Assert.Equal(AppConfigurations.eCAMBuild.DomesticDev, AppConfigurations.CurrentBuild);
            Assert.Equal("1.0", DBConstants.AppVersion);   // the manifest's versionName, which the log rows carry
            Assert.IsType<GenericMethods>(ServiceContainer.Resolve<IGenericMethods>());
            Assert.IsType<ImageConversion>(ServiceContainer.Resolve<IImageConversion>());
            Assert.IsType<Android.Hierarch2Reference.Hierarchy>(ServiceContainer.Resolve<IHierarchy>());
            Assert.IsType<Android.SynchReference.Synch>(ServiceContainer.Resolve<ISynch>());
        }

        [Fact]
        public void LoadConfigurationDataStoresTheTrustAndReportsSuccess()
        {
            StartApp();
            // Tapping the button runs the download and returns the screen with its result dialog.
            var screen = device.Tap("Load Configuration Data");
            Assert.Contains("-- dialog", screen);
            Assert.Contains("  Success", screen);
            Assert.Equal(3, Wards);
            // The first cached hierarchy item is the user collection, which holds the user the
            // later logins rely on.
            Assert.Contains(((UserCollection)Dm.mCache.mHierarchy[0]).User, u => u.UserName == "auditor");
            Assert.True(Dm.mSynchHelper.isCacheOK());
        }

        [Fact]
        public void HospitalBasedBuildDownloadsOnlyThePickedHospital()
        {
            StartApp("DomesticDemo", 27);
            var screen = device.Tap("Load Configuration Data");
            // The hospital-based build first lists the trust's hospitals; picking row 1 and then
            // Done downloads hospital 102 alone.
            Assert.Contains("#0 St Aldric General Hospital", screen);
            Assert.Contains("#1 Riverside Community Hospital", screen);
            device.Row(1);
            screen = device.Tap("Done");
            Assert.Contains("  Success", screen);
            Assert.Equal("102", Dm.mSynchHelper.SelectedHospital.hospitalCode);
            Assert.Equal(1, Wards);
            Assert.Equal("Willow Ward", Dm.getWardByID("203").wardName);
            Dm.deleteAllWards();   // the next download of the trust fetches all its wards again
        }

        [Fact]
        public void LoginAcceptsTheDataFileUserAndRefusesAWrongPasswordOrAnEmptyField()
        {
            StartApp();
            Assert.Equal("Success", Dm.mSynchHelper.StartDownloadData(true));
            // An empty form, a wrong password, then the right one; each failure shows a dialog
            // that OK must dismiss before the next try.
            Assert.Contains("Please enter your user name and password.", device.Tap("Log in"));
            device.DialogButton("OK");
            device.Type("txtUserName", "auditor");
            device.Type("txtPassword", "Audit2024?");
            Assert.Contains("The user name or password is incorrect.", device.Tap("Log in"));
            device.DialogButton("OK");
            device.Type("txtPassword", "Audit2024!");
            Assert.StartsWith("== ZoneActivity", device.Tap("Log in"));
            Assert.Equal("auditor", Dm.mCache.mUser.UserName);
            // A successful login also starts the background service.
            Assert.Contains(device.Services, s => s is MainBackgroundService);
        }

        /// <summary>Non-ward items are stored in the order the cache reads them; the first ward starts the
        /// ward table afresh, and a hierarchy without wards keeps the stored ones.</summary>
        [Fact]
        public void DownloadKeepsTheItemOrderAndTheStoredWardsUntilWardsArrive()
        {
            StartApp();
            Assert.Equal("Success", Dm.mSynchHelper.StartDownloadData(true));
            Assert.Equal(new[] { typeof(UserCollection), typeof(UserTrustsCollection), typeof(HospitalCollection), typeof(UserWardCollection),
                                 typeof(HierarchyCollection), typeof(EntrySlotCollection), typeof(WardTypeCollections), typeof(ThresholdsCollection) },
                         Dm.mCache.mHierarchy.Select(o => o?.GetType()));
            // Ward elements are not kept among the hierarchy rows; they go to their own table.
            Assert.DoesNotContain(Dm.mDBManager.getDataByType(DBConstants.SOAP_REQ.Hierarchy), r => Dm.mGenericMethods.decompressByteArray(r.Data).StartsWith("<Ward "));

            // Traced: the hierarchy without wards leaves 3, the one for hospital 102 replaces them
            // with its 1, and the full hierarchy brings back 3.
            Dm.requestSOAPHierarchyWithoutWards();
            Assert.Equal(3, Wards);
            Dm.requestSOAPHierarchyForHospital("102");
            Assert.Equal(1, Wards);
            Dm.requestSOAPHierarchy();
            Assert.Equal(3, Wards);
        }

        [Fact]
        public void HierarchyProxyRoundTripsASoapCall()
        {
            StartApp();
            var proxy = ServiceContainer.Resolve<IHierarchy>();   // as the app's start made it, for ECAM_SERVER
            // The trust id comes from the proxy itself; each returned item is compressed XML,
            // decompressed and joined before the checks.
            var items = proxy.GetHierarchyForHospitalIdOnlyHospitals(proxy.getTrustID());
            string xml = string.Concat(items.Select(new GenericMethods().decompressByteArray));
            Assert.Contains("<Hospitals>", xml);
            Assert.Contains("Riverside Community Hospital", xml);
        }

        [Fact]
        public void UnreachableServerMakesTheDownloadFailAndKeepsTheStoredData()
        {
            // Binding port 0 and stopping at once yields a port where nothing listens, so every
            // connection is refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            StartApp(server: "http://127.0.0.1:" + port);
            int wards = Wards;

            var screen = device.Tap("Load Configuration Data");
            Assert.Contains("-- dialog", screen);
            Assert.DoesNotContain("Success", screen);
            // The failure ends in a dialog without a crash, and the ward count taken before the
            // tap is unchanged.
            Assert.Empty(device.Crashes);
            Assert.Equal(wards, Wards);
        }
    }
}
