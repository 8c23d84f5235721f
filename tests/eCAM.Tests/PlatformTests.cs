/*
 * Checks the Android platform services that the core reaches through ServiceContainer: GZip
 * compression of payloads and password checking at login. The constructor registers one
 * GenericMethods as IGenericMethods and runs its two Set…Reference calls before each test, so core
 * view models find them. Each test gets its own device, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using eCAM.Android.Platform;
using eCAM.Core;
using Xunit;

namespace eCAM.Tests
{
    /// <summary>The app's platform services as the core reads them, on the stand-in device.</summary>
    [Collection("Android device")]
    public class PlatformTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a new device.
        /// </summary>
        readonly global::Android.Device device = new global::Android.Device(typeof(GenericMethods).Assembly);
        public void Dispose() => device.Dispose();

        public PlatformTests()
        {
            var generic = new GenericMethods();
            // The factory returns the same object each time it is resolved.
            ServiceContainer.Register<IGenericMethods>(() => generic);
            generic.SetHierarchy2Reference();
            generic.SetSynch2Reference();
        }

        [Fact]
        public void CompressedItemsReadBackThroughTheCore()
        {
            // The user name holds a non-ASCII letter, so any encoding other than UTF-8 on either
            // side would garble the round trip.
            const string xml = "<Users><User UserName=\"Zoë\" /></Users>";
            var model = new BaseViewModel();
            // What the server sends: plain GZip of the UTF-8 XML.
            var sent = new MemoryStream();
            // leaveOpen keeps sent readable after the GZipStream is disposed, and disposing it
            // writes the GZip trailer before ToArray is called.
            using (var zip = new GZipStream(sent, CompressionMode.Compress, true))
                zip.Write(Encoding.UTF8.GetBytes(xml), 0, Encoding.UTF8.GetByteCount(xml));
            Assert.Equal(xml, model.DecompressByteArray(sent.ToArray()));

            // What the app uploads reads back with plain GZip too.
            byte[] upload = model.CompressByteArray(xml);
            using (var reader = new StreamReader(new GZipStream(new MemoryStream(upload), CompressionMode.Decompress), Encoding.UTF8))
                Assert.Equal(xml, reader.ReadToEnd());
            // Empty input decompresses to an empty string rather than throwing.
            Assert.Equal("", model.DecompressByteArray(new byte[0]));
        }

        [Fact]
        public void LoginAcceptsTheMembershipHashOfThePassword()
        {
            // Salt and hash in ASP.NET Membership's hashed format, worked out outside this code.
            var user = new User { UserName = "ann", Membership = new Membership { PasswordSalt = "AQIDBAUGBwgJCgsMDQ4PEA==", Password = "xMZqOVYKbf7IpDzXv3nnJYpp2ON=" } };
            var cache = DataManager.Instance.mCache;
            var saved = cache.mHierarchy;
            var savedUser = cache.mUser;
            var synch = AppConfigurations.SynchType;
            try
            {
                // Legacy sync makes login read its users from the hierarchy cache set on the next
                // line.
                AppConfigurations.SynchType = AppConfigurations.eCAMSyncronisation.Legacy;
                cache.mHierarchy = new List<object> { new UserCollection { User = new[] { user } } };
                var login = new LoginViewModel();
                // The user name is matched after trimming and ignoring case, but a password
                // differing only in case is refused.
                Assert.True(login.Login(" Ann ", "Secret1!"));
                Assert.False(login.Login("ann", "secret1!"));
            }
            finally
            {
                cache.mHierarchy = saved;
                // Login replaces the cached user, so it is restored along with the hierarchy.
                cache.mUser = savedUser;
                AppConfigurations.SynchType = synch;
            }
        }
    }
}
