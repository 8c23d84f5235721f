using System;
using Android.App;
using Android.Runtime;
using eCAM.Android.Platform;
using eCAM.Core;

namespace eCAM.Android
{
    /// <summary>
    /// The app's start: applies the settings (ECAM_CONFIG picks the build, ECAM_SERVER the server
    /// the services are reached on) and registers the platform services and the SOAP proxies.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // The log rows carry the package's version name.
            DBConstants.AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

            // A key or address that SetActiveBuildFromURL knows picks its build (the key Dortarel: DortarelLive);
            // so does the name of any other build.
            string config = Environment.GetEnvironmentVariable("ECAM_CONFIG");
            if (!string.IsNullOrEmpty(config) && Enum.IsDefined(typeof(AppConfigurations.eCAMBuild), config)
                && AppConfigurations.GeteCAMBuildFromConfigKey(config) == AppConfigurations.eCAMBuild.Appstore)
            {
                AppConfigurations.CurrentBuild = (AppConfigurations.eCAMBuild)Enum.Parse(typeof(AppConfigurations.eCAMBuild), config);
                AppConfigurations.setCurrentBuildConfigData();
            }
            else if (!string.IsNullOrEmpty(config))
            {
                AppConfigurations.SetActiveBuildFromURL(config, null);
            }
            else
            {
                AppConfigurations.setCurrentBuildConfigData();
            }
            AppConfigurations.SynapseURL = GenericMethods.ServerURL(AppConfigurations.SynapseURL);

            GenericMethods genericMethods = new GenericMethods();
            ServiceContainer.Register<IGenericMethods>(() => genericMethods);
            ServiceContainer.Register<IImageConversion>(() => new ImageConversion());
            genericMethods.SetHierarchy2Reference();
            genericMethods.SetSynch2Reference();
        }
    }
}
