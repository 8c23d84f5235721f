/*
 * Gives the core the Android side of IGenericMethods: GZip compression and decompression, the
 * salted password hash, files in the app's private folder, the network check, and the WCF binding
 * and service proxies. ServerURL is used by MainApplication and by both proxy registrations, so
 * every service address they give out goes through the ECAM_SERVER override. The registrations
 * copy the configured address and trust id when they run. They therefore need the build's settings
 * applied first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Xml;

using Android.App;
using Android.Content;
using Android.Net;

using eCAM.Core;
using eCAM.Android.Services;
using Newtonsoft.Json;

namespace eCAM.Android.Platform
{
    /// <summary>
    /// The app's platform services for the core: GZip compression, the Membership password hash,
    /// the local files, the WCF binding and the service proxies.
    /// </summary>
    public class GenericMethods : IGenericMethods
    {
        const string LocalDBName = "eCAM.db3";

        /// <summary>
        /// The app's private files folder; the database and the signature images live here.
        /// </summary>
        internal static string FilesDir
        {
            get { return Application.Context.FilesDir.AbsolutePath; }
        }

        /// <summary>
        /// With ECAM_SERVER set (e.g. http://127.0.0.1:5080), its scheme, host and port replace the
        /// url's, so no call reaches a host the build names.
        /// </summary>
        public static string ServerURL(string url)
        {
            string server = Environment.GetEnvironmentVariable("ECAM_SERVER");
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(url))
            {
                return url;
            }
            System.Uri root = new System.Uri(server);
            UriBuilder builder = new UriBuilder(url) { Scheme = root.Scheme, Host = root.Host, Port = root.Port };
            return builder.Uri.AbsoluteUri;
        }

        /// <summary>
        /// ASP.NET Membership hashed format: SHA1 over the salt bytes then the UTF-16 password, base64.
        /// </summary>
        public string EncodePassword(string pass, string salt)
        {
            byte[] bIn = Encoding.Unicode.GetBytes(pass);
            // The salt must be valid base64 or FromBase64String throws. Its bytes go before the
            // password bytes, and that order must match the one the stored hash was made with.
            byte[] bSalt = Convert.FromBase64String(salt);
            byte[] bAll = new byte[bSalt.Length + bIn.Length];
            Buffer.BlockCopy(bSalt, 0, bAll, 0, bSalt.Length);
            Buffer.BlockCopy(bIn, 0, bAll, bSalt.Length, bIn.Length);
            using (SHA1 sha = SHA1.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(bAll));
            }
        }

        public void deleteFiles(List<string> inputFileNames)
        {
            foreach (string name in inputFileNames)
            {
                // Null or empty names are skipped and missing files are passed over, so deleting
                // the same list twice does not throw.
                if (String.IsNullOrEmpty(name))
                {
                    continue;
                }
                string path = Path.Combine(FilesDir, name);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        public bool hasInternetConnection()
        {
            ConnectivityManager connectivity = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            // ActiveNetworkInfo is null when no network is active, and that counts as offline.
            NetworkInfo network = connectivity.ActiveNetworkInfo;
            return network != null && network.IsConnected;
        }

        public string decompressByteArray(byte[] input)
        {
            // Null or empty input gives an empty string without touching GZipStream.
            if (input == null || input.Length == 0)
            {
                return String.Empty;
            }
            using (GZipStream zip = new GZipStream(new MemoryStream(input), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public byte[] compressToByteArray(byte[] uncompressedFileData)
        {
            // The GZipStream leaves output open; disposing the zip stream writes the final
            // compressed block. ToArray is therefore called only after the using block, or the
            // data would be cut short.
            MemoryStream output = new MemoryStream();
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress, true))
            {
                zip.Write(uncompressedFileData, 0, uncompressedFileData.Length);
            }
            return output.ToArray();
        }

        /// <summary>
        /// Takes the compressed stream and returns the decompressed data, positioned at its start.
        /// </summary>
        public Stream decompressStream(Stream compressedSourceStream)
        {
            MemoryStream output = new MemoryStream();
            // The caller's stream is left open and stays the caller's to dispose. The result is
            // rewound so a reader starts at the first decompressed byte.
            using (GZipStream zip = new GZipStream(compressedSourceStream, CompressionMode.Decompress, true))
            {
                zip.CopyTo(output);
            }
            output.Position = 0;
            return output;
        }

        /// <summary>
        /// Writes the exception to the error log; a failure to log is not passed on.
        /// </summary>
        public void ReportInsights(Exception e)
        {
            try
            {
                // Any failure while saving the log is swallowed, so calling this from a catch
                // block never raises a second exception.
                DataManager.Instance.saveErrorLog(e.Message + " " + e.StackTrace);
            }
            catch (Exception)
            {
            }
        }

        public void testWriteXML(String input)
        {
            File.WriteAllText(Path.Combine(FilesDir, "test.xml"), input);
        }

        public Object DeepCopy(Object obj)
        {
            if (obj == null)
            {
                return null;
            }
            // Copies by a JSON round trip into the object's runtime type. Only what Json.NET
            // serialises survives, so members it skips come back with their default values.
            return JsonConvert.DeserializeObject(JsonConvert.SerializeObject(obj), obj.GetType());
        }

        public string GetLocalDBPath()
        {
            return Path.Combine(FilesDir, LocalDBName);
        }

        public void InvokeCacheNullAction()
        {
            // Sends CacheNullAction to the background service as a start command; the service gets
            // it even when no screen is open.
            Intent intent = new Intent(Application.Context, typeof(MainBackgroundService));
            intent.SetAction(MainBackgroundService.CacheNullAction);
            Application.Context.StartService(intent);
        }

        public BasicHttpBinding CreateBasicHttp(bool IsHTTPS)
        {
            // Uses transport security when IsHTTPS is set and none otherwise. Buffer, message and
            // reader quotas are at their maximum so large hierarchy replies are not rejected for
            // size; a reply may take up to ten minutes.
            BasicHttpBinding binding = new BasicHttpBinding(IsHTTPS ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                Name = "basicHttpBinding",
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                OpenTimeout = TimeSpan.FromMinutes(1),
                CloseTimeout = TimeSpan.FromMinutes(1),
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            return binding;
        }

        /// <summary>
        /// The licence check stays in force: no key is made and nothing is granted.
        /// </summary>
        public String GetLicenseString(String URI_String)
        {
            return null;
        }

        public void SetSynch2Reference()
        {
            // The url and trust id are copied now and captured by the factory. Later changes to
            // AppConfigurations reach the proxy only after this method runs again, and
            // DataService.setNewURL relies on that.
            string url = ServerURL(AppConfigurations.SynchURL);
            int trustId = AppConfigurations.trustId;
            ServiceContainer.Register<ISynch>(() => new SynchReference.Synch(url, trustId));
        }

        public void SetHierarchy2Reference()
        {
            string url = ServerURL(AppConfigurations.HierarchyURL);
            int trustId = AppConfigurations.trustId;
            ServiceContainer.Register<IHierarchy>(() => new Hierarch2Reference.Hierarchy(url, trustId));
        }
    }
}
