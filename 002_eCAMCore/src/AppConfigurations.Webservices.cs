/*
 * Builds a build's service address by joining a server root and a directory, then adding the
 * Hierarchy or Synch service path.
 */
namespace eCAM.Core
{
    public static partial class AppConfigurations
    {
        /// <summary>
        /// Service addresses of the builds that don't spell them out in setCurrentBuildConfigData.
        /// </summary>
        private static class WebservicesConfigs
        {
            public static string GetURLString(eCAMBuild build, bool hierarchy)
            {
                // For example, hierarchy true gives the root plus "/Framework/Hierarchy.asmx", and
                // false gives the root plus "/Framework/Synch.asmx".
                return GetRoot(build) + (hierarchy ? "/Framework/Hierarchy.asmx" : "/Framework/Synch.asmx");
            }

            private static string GetRoot(eCAMBuild build)
            {
                switch (build)
                {
                    case eCAMBuild.ABZalvoVan: return webServiceServer16 + webServiceDirectoryABZalvoVan;
                    case eCAMBuild.NorthJalberel: return webServiceServer + webServiceDirectoryNorthJalberel;
                    case eCAMBuild.Brimedor: return webServiceServer13 + webServiceDirectoryBrimedor;
                    // Both dev builds share one server and directory.
                    case eCAMBuild.DomesticDev:
                    case eCAMBuild.DomesticDev2: return webServiceServer15 + webServiceDirectoryDomesticDev;
                    case eCAMBuild.Quabeto: return webServiceServer7 + webServiceDirectoryQuabetoRoyal;
                    case eCAMBuild.CountyDratevo: return webServiceServer10 + webServiceDirectoryCountyDratevo;
                    case eCAMBuild.Weldelor: return webServiceServer16 + webServiceDirectoryWeldelor;
                    case eCAMBuild.DortarelLive: return webServiceServer1 + webServiceDirectoryDortarelLive;
                    case eCAMBuild.Pelvevex: return webServiceServer7 + webServiceDirectoryPelvevex;
                    case eCAMBuild.Cymedor: return webServiceServer7 + webServiceDirectoryABGeneric;
                    // Any build not listed shares this server and directory, with the enum name of
                    // the build added as a last path segment.
                    default: return webServiceServer7 + webServiceDirectoryRenralia + "/" + build;
                }
            }
        }
    }
}
