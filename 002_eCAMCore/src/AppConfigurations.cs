/*
 * Holds the app's build-wide settings as static fields and fills them in for one selected build. A
 * build is chosen by setting CurrentBuild directly, or through SetActiveBuildFromURL, which
 * matches a hierarchy address or a short key to a build and then applies it.
 * GeteCAMBuildFromConfigKey only maps a key to a build and leaves CurrentBuild alone.
 * setCurrentBuildConfigData reads CurrentBuild and overwrites whatever its branch names: flags,
 * addresses and behaviour switches. It then hands the flag list to DBConstants and calls
 * Localisation.SetupLocalisation, so CurrentBuild must be set before it runs. setTrustName
 * separately resets header parameters in DataManager's cache and picks a board name from a numeric
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Core
{
    public static partial class AppConfigurations
    {

        /// <summary>
        /// Server roots. Each branch joins one of these with a directory constant below and then
        /// "/Framework/Hierarchy.asmx" or "/Framework/Synch.asmx". One server and directory pair
        /// therefore yields both the hierarchy address and the synch address for a build.
        /// </summary>
        private const string webServiceServer = "https://monitoring.healthboard.example";
        private const string webServiceServer1 = "https://training.healthboard.example";
        private const string webServiceServer5 = "http://demo.auditservices.example";
        private const string webServiceServer6 = "https://demo3.auditservices.example:8080";
        private const string webServiceServer7 = "http://app.auditservices.example";
        private const string webServiceServer8 = "http://dev.auditservices.example";
        private const string webServiceServer9 = "http://app2.auditservices.example";
        private const string webServiceServer10 = "http://internal-server.example/auditservices";
        private const string webServiceServer11 = "http://app4.auditservices.example";
        private const string webServiceServer12 = "http://audits.hospital.example";
        private const string webServiceServer13 = "http://intranet-server.example";
        private const string webServiceServer14 = "http://dev2.auditservices.example";
        private const string webServiceServer15 = "http://dev.auditservices.example";
        private const string webServiceServer16 = "https://app7.auditservices.example";

        /// <summary>
        /// Directory segments appended to a server root. Five of them (DomesticDev, Ixrotro,
        /// CountyDratevo, ABZalvoVan and DortarelLive) also serve SetActiveBuildFromURL as markers.
        /// It searches for them, lower-cased, inside the given hierarchy address, so changing one
        /// of those values changes which addresses are recognised.
        /// </summary>
        private const string webServiceDirectoryRenralia = "/RenraliaServices";
        private const string webServiceDirectoryeCam = "/eCamServices";
        private const string webServiceDirectoryIxrotro = "/IxrotroWebServices";
        private const string webServiceDirectoryQuatalin = "/QuatalinServices";
        private const string webServiceDirectoryDomesticDemo = "/DomesticDemoWebServices";
        private const string webServiceDirectoryDomesticDev = "/DomesticDevWebServices";
        private const string webServiceDirectoryDorlezo = "/DorlezoWebServices";
        private const string webServiceDirectoryNorthJalberel = "/NorthJalberelWebServices";
        private const string webServiceDirectoryBelsatia = "/BelsatiaWebServices";
        private const string webServiceDirectoryQuabetoRoyal = "/QuabetoRoyalWebServices";
        private const string webServiceDirectoryRALDEZO = "/RALDEZOWebServices";
        private const string webServiceDirectoryLANRINIX = "/LANRINIXWebServices";
        private const string webServiceDirectoryDortarelLANRINIX = "/DortarelLANRINIXWebServices";
        private const string webServiceDirectoryTortator = "/TortatorWebServices";
        private const string webServiceDirectoryDortarel = "/DortarelWebServices";
        /// <summary>
        /// This is a plain "/WebServices", but it is still not a substring of
        /// "/IxrotroWebServices" or the other prefixed names, because the slash sits before the
        /// prefix.
        /// </summary>
        private const string webServiceDirectoryDortarelLive = "/WebServices";
        private const string webServiceDirectoryNordavio = "/NordavioWebServices";
        private const string webServiceDirectoryPelvevex = "/PelvevexWebServices";
        private const string webServiceDirectoryCountyDratevo = "/CountyDratevoWebServices";
        private const string webServiceDirectoryBrimedor = "/BrimedorWebServices";
        /// <summary>
        /// The value ends in "Sec". SetActiveBuildFromURL searches for this full string, so an
        /// address that carries only the shorter value of webServiceDirectoryABGeneric does not
        /// contain it and is not taken as ABZalvoVan.
        /// </summary>
        private const string webServiceDirectoryABZalvoVan = "/VelsaVelWebServicesSec";
        private const string webServiceDirectoryABGeneric = "/VelsaVelWebServices";
        private const string webServiceDirectoryWeldelor = "/WeldelorServicesSec";
        private const string webServiceDirectoryDornetro = "/DALSABEXWebServices";
        private const string webServiceDirectorySynapseAppstore = "/demowcf/synapse";

        /// <summary>
        /// Reset to false at the start of every setCurrentBuildConfigData call, so a value set
        /// earlier lasts only until the next build is applied.
        /// </summary>
        public static bool SimulateOffline = false;
        public static bool PseudoLogin = false;
        /// <summary>
        /// Starts at 98. Only three branches change it: NorthJalberelClinicalAudits (125), Dornetro
        /// (7393) and DomesticDevClinicalAudits (7367). No branch sets it back, so applying
        /// NorthJalberelClinicalAudits and then NorthJalberel leaves 125 in place.
        /// </summary>
        public static int AppID = 98;
        /// <summary>
        /// Starts at 14 and changes only in branches that assign it, for example 15, 16 or 27. A
        /// build whose branch does not assign it keeps whatever the previous build left.
        /// </summary>
        public static int trustId = 14;
        /// <summary>
        /// Working list built by setCurrentBuildConfigData. Each matching branch replaces it with a
        /// new list, and some branches then Add extra flags. It is handed to DBConstants.AppFlags
        /// at the end of that method.
        /// </summary>
        private static List<DBConstants.eCAMAppFlags> ActiveAppFlags = new List<DBConstants.eCAMAppFlags>();
        /// <summary>
        /// Empty until a branch assigns it. The Appstore branch and the three builds that have no
        /// branch never assign this or SynchURL. They keep the empty string on first use, or the
        /// previous build's addresses afterwards.
        /// </summary>
        public static string HierarchyURL = "";
        public static string SynchURL = "";
        /// <summary>
        /// Assigned only in the Appstore branch.
        /// </summary>
        public static string SynapseURL = "";
        /// <summary>
        /// Read by setCurrentBuildConfigData to pick a branch and by GetBuildName.
        /// SetActiveBuildFromURL writes it only when one of its tests matches.
        /// </summary>
        public static eCAMBuild CurrentBuild = eCAMBuild.Appstore;
        /// <summary>
        /// Changed only by the RALDEZO branch, and no branch sets it back to its first member.
        /// </summary>
        public static eCAMLocalization CurrentLocalazation = eCAMLocalization.NHS;
        /// <summary>
        /// Assigned by eight branches: Ixrotro/IxrotroFacilities, both DomesticDev variants,
        /// ABZalvoVan, Dornetro, Cymedor and the three Dortarel builds. Every other build keeps the
        /// previous value, which starts as Default.
        /// </summary>
        public static eCAMRectificationLocalization RectificationLocalization = eCAMRectificationLocalization.Default;
        /// <summary>
        /// 1800 seconds is 30 minutes. Only the Ixrotro and IxrotroFacilities branch raises it,
        /// to 3600 (60 minutes), and nothing lowers it again.
        /// </summary>
        public static int SessionTimeoutInSeconds = 1800;
        /// <summary>
        /// Changed to "Clinical Audits" only by the two clinical-audit branches, and no other
        /// branch restores it.
        /// </summary>
        public static string ApplicationTitle = "Domestic Monitoring Tool";

        public enum eCAMSyncronisation
        {
            HospitalBased,
            Legacy,
            Optimised
        }
        /// <summary>
        /// Optimised is assigned only by the DomesticDev2 branch. HospitalBased is assigned by
        /// Appstore, ABZalvoVan, DomesticDemo, EvraDor and Daldetor_Beds. Branches that assign
        /// nothing keep whichever value the previous build left.
        /// </summary>
        public static eCAMSyncronisation SynchType = eCAMSyncronisation.Legacy;

        public enum eCAMUpload
        {
            Queue,
            Legacy
        }
        /// <summary>
        /// Every assignment in setCurrentBuildConfigData sets Legacy.
        /// </summary>
        public static eCAMUpload UploadType = eCAMUpload.Legacy;

        public enum eCAMEvidenceCapture
        {
            Single,
            Multiple
        }
        /// <summary>
        /// Multiple is set by Appstore, ABZalvoVan, DomesticDemo, both DomesticDev variants and
        /// DomesticDev2. The other branches that assign it set Single.
        /// </summary>
        public static eCAMEvidenceCapture EvidenceCaptureType = eCAMEvidenceCapture.Single;
        /// <summary>
        /// Set to true only by ABZalvoVan, both DomesticDev variants and DomesticDev2.
        /// </summary>
        public static bool EnableSaveAuditForLater = false;
        
        /// <summary>
        /// GetBuildName returns a member's name through ToString, so renaming a member changes that
        /// text. ABFendaviaHall, Limerick and EastRenvalin have no branch in
        /// setCurrentBuildConfigData, so selecting one of them applies only the end-of-method
        /// publishing.
        /// </summary>
        public enum eCAMBuild
        {
            Appstore,
            ABZalvoVan,
            Weldelor,
            Cymedor,
            Dornetro,
            DRADAVEX,
            TheZenrolio,
            EvraDor,
            Daldetor_Beds,
            DortarelLANRINIX,
            Zaldenia_and_Tellato_LANRINIX,
            ZaldeniaCommunityLANRINIX,
            Nordavio,
            Pelvevex,
            JalviviaLANRINIX,
            CountyDratevo,
            Brimedor,
            GarverelLANRINIX,
            RALDEZO,
            Tortator,
            Belsatia,
            Dorlezo,
            Quatalin,
            NorthJalberel,
            NorthJalberelClinicalAudits,
            DomesticDevClinicalAudits,
            Lanlator,
            Ixrotro,
            IxrotroFacilities,
            IxrotroDev,
            Quabeto,
            DomesticDemo,
            DomesticDev,
            St_Lorrinia,
            DortarelDev,
            DortarelLive,
            DomesticDev2,
            ABFendaviaHall,
            Limerick,
            EastRenvalin,
        }

        /// <summary>
        /// Only the RALDEZO branch selects the second member.
        /// </summary>
        public enum eCAMLocalization
        {
            NHS,
            RALDEZO
        }

        /// <summary>
        /// Default is the starting value. Each of the other five members is set by at least one
        /// branch of setCurrentBuildConfigData.
        /// </summary>
        public enum eCAMRectificationLocalization
        {
            Ixrotro,
            Dortarel,
            VelsaVel,
            Domains,
            Default,
            Cymedor
        }
            
        /// <summary>
        /// Applies the settings for CurrentBuild. Any field a branch does not assign keeps its
        /// earlier value, so the result depends on what ran before. A build with no branch changes
        /// only the flags published at the end.
        /// </summary>
        public static void setCurrentBuildConfigData()
        {
            //Simulate Offline / Pseudo Login - Testing Only!!!
            SimulateOffline = false;
            PseudoLogin = false;

            // The chain is tested top to bottom and at most one branch runs. A build that matches
            // none skips straight to publishing ActiveAppFlags, which still holds the previous
            // build's list, or an empty list on first use.
            if (CurrentBuild == eCAMBuild.Appstore)
            {
                // This branch sets SynapseURL but not HierarchyURL or SynchURL, so those two keep
                // their earlier values.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.AllowRegistration };
                SynapseURL = "http://dev.auditservices.example/demowcf/synapse/infectioncontrol.svc";
                SynchType = eCAMSyncronisation.HospitalBased;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Multiple;
            }
            else if (CurrentBuild == eCAMBuild.Dorlezo)
            {
                // Dorlezo sets only flags and addresses. SynchType, UploadType, evidence capture,
                // trustId and the other switches carry over from the defaults or from the previous
                // build.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly, DBConstants.eCAMAppFlags.BigData };
                HierarchyURL = webServiceServer6 + webServiceDirectoryDorlezo + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer6 + webServiceDirectoryDorlezo + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Belsatia)
            {
                // BelsatiaSignOff also appears in the ABZalvoVan and Brimedor lists. Belsatia
                // shares its server root (webServiceServer11) with Dornetro.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.BelsatiaSignOff };
                HierarchyURL = webServiceServer11 + webServiceDirectoryBelsatia + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer11 + webServiceDirectoryBelsatia + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.ABZalvoVan)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.BelsatiaSignOff, DBConstants.eCAMAppFlags.SixRectifications };
                RectificationLocalization = eCAMRectificationLocalization.VelsaVel;
                EvidenceCaptureType = eCAMEvidenceCapture.Multiple;
                EnableSaveAuditForLater = true;
                SynchType = eCAMSyncronisation.HospitalBased;
                // GetURLString is called in pairs across the branches: true gives the value stored
                // in HierarchyURL, false the value stored in SynchURL.
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.ABZalvoVan, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.ABZalvoVan, false);
            }
            else if (CurrentBuild == eCAMBuild.Quatalin)
            {
                // Quatalin uses the same server root as Dorlezo (webServiceServer6) with its own
                // directory. It also sets only flags and addresses.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly, DBConstants.eCAMAppFlags.HideValidationAudits };
                HierarchyURL = webServiceServer6 + webServiceDirectoryQuatalin + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer6 + webServiceDirectoryQuatalin + "/Framework/Synch.asmx";
            }

            else if (CurrentBuild == eCAMBuild.NorthJalberel || CurrentBuild == eCAMBuild.NorthJalberelClinicalAudits)
            {
                // Common flags for both NorthJalberel variants. The nested test then adds either
                // three clinical flags or FacilitiesRectificationsOnly, so the list ends with
                // eight or six entries.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags>
                { 
                    DBConstants.eCAMAppFlags.Generic, 
                    DBConstants.eCAMAppFlags.HideReaudits, 
                    DBConstants.eCAMAppFlags.HideNonScheduled, 
                    DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton, 
                    DBConstants.eCAMAppFlags.NorthJalberelSignOff, 
                };

                if (CurrentBuild == eCAMBuild.NorthJalberelClinicalAudits)
                {
                    // AppID and ApplicationTitle are set only in the clinical variant. Applying
                    // NorthJalberel afterwards leaves 125 and "Clinical Audits" in place.
                    AppID = 125;
                    ApplicationTitle = "Clinical Audits";
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.UseAppId);
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.NursingRectificationsOnly);
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.ShowNurcingActionsCompletedButton);
                }
                else
                {                    
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly);
                }

                // Both variants get 15, the same value Dornetro and GarverelLANRINIX assign.
                trustId = 15;
                // Addresses come from the NorthJalberel entry even for the clinical variant.
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.NorthJalberel, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.NorthJalberel, false);
            }
            else if (CurrentBuild == eCAMBuild.Dornetro)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.UseAppId, DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications, 
                                                                        DBConstants.eCAMAppFlags.IsUsingDomains, DBConstants.eCAMAppFlags.HideReaudits, DBConstants.eCAMAppFlags.HideNonScheduled };
                // Only this branch and its flag UseAppId give AppID this value. The addresses
                // reuse the Belsatia server root with the Dornetro directory.
                AppID = 7393;
                trustId = 15;
                RectificationLocalization = eCAMRectificationLocalization.Domains;
                HierarchyURL = webServiceServer11 + webServiceDirectoryDornetro + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer11 + webServiceDirectoryDornetro + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Lanlator)
            {
                // Lanlator uses the eCam directory on webServiceServer5 and sets nothing but flags
                // and addresses.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                HierarchyURL = webServiceServer5 + webServiceDirectoryeCam + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer5 + webServiceDirectoryeCam + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Ixrotro || CurrentBuild == eCAMBuild.IxrotroFacilities)
            {
                // The two builds differ only in the flag list. Every assignment after this if/else
                // is shared, including the addresses and the raised timeout.
                if (CurrentBuild == eCAMBuild.IxrotroFacilities)
                {
                    ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { 
                        DBConstants.eCAMAppFlags.Generic,
                        DBConstants.eCAMAppFlags.HideReaudits,
                        DBConstants.eCAMAppFlags.HideNonScheduled,
                        DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton,
                        DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly
                    };
                }
                else
                {
                    ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { 
                        DBConstants.eCAMAppFlags.Generic, 
                        DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications,
                        DBConstants.eCAMAppFlags.ReAuditSingleRoom,
                        DBConstants.eCAMAppFlags.IxrotroSignOff,
                        DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton,
                        DBConstants.eCAMAppFlags.ShowNurcingActionsCompletedButton,
                        DBConstants.eCAMAppFlags.SortRoomsByWebservice
                    };
                }

                // This branch assigns most behaviour switches explicitly. AppID, trustId,
                // ApplicationTitle and CurrentLocalazation still carry over from the previous
                // build.
                RectificationLocalization = eCAMRectificationLocalization.Ixrotro;
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                EnableSaveAuditForLater = false;
                SessionTimeoutInSeconds = 3600;
                HierarchyURL = webServiceServer12 + webServiceDirectoryIxrotro + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer12 + webServiceDirectoryIxrotro + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.IxrotroDev)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { 
                    DBConstants.eCAMAppFlags.Generic, 
                    DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications,
                    DBConstants.eCAMAppFlags.SixRectifications,
                    DBConstants.eCAMAppFlags.ReAuditSingleRoom,
                    DBConstants.eCAMAppFlags.IxrotroSignOff,
                    DBConstants.eCAMAppFlags.SortRoomsByWebservice
                };

                // IxrotroDev reaches the Ixrotro directory on a different server root. Unlike
                // Ixrotro, it adds SixRectifications and sets neither the timeout nor
                // RectificationLocalization.
                HierarchyURL = webServiceServer8 + webServiceDirectoryIxrotro + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer8 + webServiceDirectoryIxrotro + "/Framework/Synch.asmx";
            }
               
            else if (CurrentBuild == eCAMBuild.DomesticDemo)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                SynchType = eCAMSyncronisation.HospitalBased;
                UploadType = eCAMUpload.Legacy;
                EvidenceCaptureType = eCAMEvidenceCapture.Multiple;
                // 27 lies inside the 19 to 34 range that setTrustName maps to a board name.
                trustId = 27;
                HierarchyURL = webServiceServer8 + webServiceDirectoryDomesticDemo + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer8 + webServiceDirectoryDomesticDemo + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Brimedor)
            {
                // Brimedor takes both addresses from WebservicesConfigs and sets no other switch.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.BelsatiaSignOff,  };
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Brimedor, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Brimedor, false);
            }

            else if (CurrentBuild == eCAMBuild.DomesticDev || CurrentBuild == AppConfigurations.eCAMBuild.DomesticDevClinicalAudits)
            {
                // Shared flags for both DomesticDev variants. The clinical variant then adds
                // UseAppId and NursingRectificationsOnly (eight entries), while the other adds
                // FacilitiesRectificationsOnly (seven).
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> 
                { 
                    DBConstants.eCAMAppFlags.Generic, 
                    DBConstants.eCAMAppFlags.HideReaudits, 
                    DBConstants.eCAMAppFlags.HideNonScheduled, 
                    DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton, 
                    DBConstants.eCAMAppFlags.NorthJalberelSignOff,
                    DBConstants.eCAMAppFlags.ShowNurcingActionsCompletedButton,
                };

                if (CurrentBuild == AppConfigurations.eCAMBuild.DomesticDevClinicalAudits)
                {
                    AppID = 7367;
                    ApplicationTitle = "Clinical Audits";
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.UseAppId);
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.NursingRectificationsOnly);
                }
                else
                {
                    ActiveAppFlags.Add(DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly);
                }

                RectificationLocalization = eCAMRectificationLocalization.Ixrotro;
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = true;
                EvidenceCaptureType = eCAMEvidenceCapture.Multiple;
                // Both variants take the DomesticDev addresses, so they talk to the same services
                // and differ only in flags, AppID and title.
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.DomesticDev, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.DomesticDev, false);
            }
            else if (CurrentBuild == AppConfigurations.eCAMBuild.DomesticDev2)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> 
                { 
                    DBConstants.eCAMAppFlags.Generic, 
                    DBConstants.eCAMAppFlags.ShowFacilitiesActionsCompletedButton, 
                    DBConstants.eCAMAppFlags.NorthJalberelSignOff,
                    DBConstants.eCAMAppFlags.ShowNurcingActionsCompletedButton,
                };

                // The only branch that selects Optimised.
                SynchType = eCAMSyncronisation.Optimised;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = true;
                EvidenceCaptureType = eCAMEvidenceCapture.Multiple;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.DomesticDev2, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.DomesticDev2, false);
            }
            else if (CurrentBuild == AppConfigurations.eCAMBuild.St_Lorrinia)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByWebservice };
                // Reuses exactly the DomesticDemo server root and directory, so St_Lorrinia
                // reaches the same hierarchy and synch addresses as DomesticDemo. It has different
                // flags and leaves trustId unchanged.
                HierarchyURL = webServiceServer8 + webServiceDirectoryDomesticDemo + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer8 + webServiceDirectoryDomesticDemo + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.RALDEZO)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly };
                CurrentLocalazation = eCAMLocalization.RALDEZO;
                HierarchyURL = webServiceServer8 + webServiceDirectoryRALDEZO + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer8 + webServiceDirectoryRALDEZO + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Quabeto)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                // Quabeto takes both addresses from WebservicesConfigs and sets no other switch.
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Quabeto, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Quabeto, false);
            }
            else if (CurrentBuild == eCAMBuild.DortarelLANRINIX)
            {
                // SetActiveBuildFromURL never selects this build. It is applied only after
                // CurrentBuild is set to it directly.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.DortarelSignOff };
                RectificationLocalization = eCAMRectificationLocalization.Dortarel;
                HierarchyURL = webServiceServer14 + webServiceDirectoryDortarelLANRINIX + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer14 + webServiceDirectoryDortarelLANRINIX + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.JalviviaLANRINIX)
            {
                // JalviviaLANRINIX is the only build that uses 16.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.LANRINIXSignOff };
                trustId = 16;
                HierarchyURL = webServiceServer9 + webServiceDirectoryLANRINIX + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer9 + webServiceDirectoryLANRINIX + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.CountyDratevo)
            {
                // CountyDratevo is also reachable from SetActiveBuildFromURL, through its
                // directory marker.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.CountyDratevo, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.CountyDratevo, false);
            }
            else if (CurrentBuild == eCAMBuild.GarverelLANRINIX)
            {
                // GarverelLANRINIX, Zaldenia_and_Tellato_LANRINIX and ZaldeniaCommunityLANRINIX
                // share LANRINIXSignOff and report preview. They differ in trustId (15, 18, 17)
                // and in whether SortRoomsByCodeName and FacilitiesRectificationsOnly are added.
                // All three set upload, save-for-later and capture but leave SynchType as the
                // previous build left it.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.LANRINIXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview };
                trustId = 15;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.GarverelLANRINIX, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.GarverelLANRINIX, false);

            }
            else if (CurrentBuild == eCAMBuild.Zaldenia_and_Tellato_LANRINIX)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.LANRINIXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly };
                trustId = 18;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Zaldenia_and_Tellato_LANRINIX, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Zaldenia_and_Tellato_LANRINIX, false);

            }
            else if (CurrentBuild == eCAMBuild.ZaldeniaCommunityLANRINIX)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.LANRINIXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview, DBConstants.eCAMAppFlags.SortRoomsByCodeName };
                trustId = 17;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.ZaldeniaCommunityLANRINIX, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.ZaldeniaCommunityLANRINIX, false);
            }
            else if (CurrentBuild == eCAMBuild.EvraDor)
            {
                // EvraDor (trust 20) and Daldetor_Beds (trust 19) select HospitalBased sync.
                // DRADAVEX has the same trust 19 but selects Legacy.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.DRADAVEXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview };
                trustId = 20;
                SynchType = eCAMSyncronisation.HospitalBased;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.EvraDor, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.EvraDor, false); 
            }
            else if (CurrentBuild == eCAMBuild.Daldetor_Beds)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.LANRINIXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview };
                // Same flag list as EvraDor except that the sign-off flag is LANRINIXSignOff
                // instead of DRADAVEXSignOff.
                trustId = 19;
                SynchType = eCAMSyncronisation.HospitalBased;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;     
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Daldetor_Beds, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Daldetor_Beds, false);   
            }
            else if (CurrentBuild == eCAMBuild.DRADAVEX)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.DRADAVEXSignOff, DBConstants.eCAMAppFlags.AllowSignOffReportPreview };
                trustId = 19;
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.DRADAVEX, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.DRADAVEX, false);
            }
            else if (CurrentBuild == eCAMBuild.TheZenrolio)
            {
                // The list holds both room-sorting flags plus SortSectionsByName. trustId is left
                // as it was.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.SortRoomsByCodeName, DBConstants.eCAMAppFlags.SortRoomsByWebservice, DBConstants.eCAMAppFlags.TheZenrolioSignOff, DBConstants.eCAMAppFlags.SortSectionsByName };
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.TheZenrolio, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.TheZenrolio, false);
            }
            else if (CurrentBuild == eCAMBuild.Weldelor)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                // Weldelor is the only build that sets trustId to 1.
                trustId = 1;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Weldelor, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Weldelor, false);
            }
            else if (CurrentBuild == eCAMBuild.Cymedor)
            {
                // Cymedor sets upload, save-for-later and capture but not SynchType, and is the
                // only branch selecting the Cymedor rectification localisation.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.CymedorSignOff };
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                RectificationLocalization = eCAMRectificationLocalization.Cymedor;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Cymedor, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Cymedor, false);
            }
            else if (CurrentBuild == eCAMBuild.Tortator)
            {
                // Tortator and Nordavio set only flags and addresses, on webServiceServer9 and
                // webServiceServer14 respectively.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                HierarchyURL = webServiceServer9 + webServiceDirectoryTortator + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer9 + webServiceDirectoryTortator + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.Nordavio)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic };
                HierarchyURL = webServiceServer14 + webServiceDirectoryNordavio + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer14 + webServiceDirectoryNordavio + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.DortarelDev)
            {
                // DortarelDev and DortarelLive share the flag list and RectificationLocalization.
                // DortarelLive also sets the sync, upload and capture switches and takes its
                // addresses from WebservicesConfigs.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.DortarelSignOff };
                RectificationLocalization = eCAMRectificationLocalization.Dortarel;
                HierarchyURL = webServiceServer15 + webServiceDirectoryDortarel + "/Framework/Hierarchy.asmx";
                SynchURL = webServiceServer15 + webServiceDirectoryDortarel + "/Framework/Synch.asmx";
            }
            else if (CurrentBuild == eCAMBuild.DortarelLive)
            {
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.DortarelSignOff };
                RectificationLocalization = eCAMRectificationLocalization.Dortarel;
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.DortarelLive, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.DortarelLive, false);
            }
            else if (CurrentBuild == eCAMBuild.Pelvevex)
            {
                // Addresses are assigned before the switches here. Order within a branch has no
                // effect, because nothing in the branch reads these fields.
                ActiveAppFlags = new List<DBConstants.eCAMAppFlags> { DBConstants.eCAMAppFlags.Generic, DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly, DBConstants.eCAMAppFlags.SortRoomsByWebservice, DBConstants.eCAMAppFlags.PelvevexSignOff };
                HierarchyURL = WebservicesConfigs.GetURLString(eCAMBuild.Pelvevex, true);
                SynchURL = WebservicesConfigs.GetURLString(eCAMBuild.Pelvevex, false);
                SynchType = eCAMSyncronisation.Legacy;
                UploadType = eCAMUpload.Legacy;
                EnableSaveAuditForLater = false;
                EvidenceCaptureType = eCAMEvidenceCapture.Single;
            }

            // Runs after the branch for every build, matched or not. DBConstants receives the new
            // flag list only at this point.
            DBConstants.AppFlags = ActiveAppFlags;
            // Called last, so it runs after CurrentLocalazation, RectificationLocalization and the
            // flags already hold the new build's values.
            Localisation.SetupLocalisation();
        }


        /// <summary>
        /// Picks CurrentBuild from either a full hierarchy address or a short key, then always
        /// applies it. hierarchyURL must not be null, because ToLower is called on it before any
        /// test. When nothing matches, CurrentBuild is kept and its settings are applied again.
        /// Extras is read only in the Ixrotro case.
        /// </summary>
        public static void SetActiveBuildFromURL(string hierarchyURL, string Extras)
        {
            // Tests run in order and the first match wins. The address tests use case-insensitive
            // Contains on directory constants, and DomesticDev is tested first. The plain
            // "/WebServices" marker comes after the prefixed ones, so an address holding
            // "/IxrotroWebServices" is taken as Ixrotro before the DortarelLive test is reached.
            if (hierarchyURL.ToLower().Contains(webServiceDirectoryDomesticDev.ToLower()))
            {
                CurrentBuild = eCAMBuild.DomesticDev;
            }

            else if (hierarchyURL.ToLower().Contains(webServiceDirectoryIxrotro.ToLower()))
            {
                // Extras is compared case-sensitively. Any value other than exactly
                // "IxrotroFacilities", as well as null or empty, selects Ixrotro.
                if (!string.IsNullOrEmpty(Extras))
                {
                    if (Extras.Equals("IxrotroFacilities"))
                    {
                        CurrentBuild = eCAMBuild.IxrotroFacilities;
                    }
                    else
                    {
                        CurrentBuild = eCAMBuild.Ixrotro;
                    }
                }
                else
                {
                    CurrentBuild = eCAMBuild.Ixrotro;
                }
            }
            else if (hierarchyURL.ToLower().Contains(webServiceDirectoryCountyDratevo.ToLower()))
            {
                CurrentBuild = eCAMBuild.CountyDratevo;
            }
            else if (hierarchyURL.ToLower().Contains(webServiceDirectoryABZalvoVan.ToLower()))
            {
                CurrentBuild = eCAMBuild.ABZalvoVan;
            }
            else if (hierarchyURL.ToLower().Contains(webServiceDirectoryDortarelLive.ToLower()))
            {
                // An address holding "/WebServices" in any letter case lands here. Lower-cased
                // "/ixrotrowebservices" does not contain "/webservices", so the prefixed
                // directories never reach this test by accident.
                CurrentBuild = eCAMBuild.DortarelLive;
            }
            else if (hierarchyURL.ToLower().Equals("Pelvevex".ToLower()))
            {
                // From here the whole string must equal a key, ignoring case, so "dortarel" or
                // "DORTAREL" selects DortarelLive. A bare key has no slash, so it cannot match the
                // Contains tests above. These keys mirror GeteCAMBuildFromConfigKey, but that
                // method compares case-sensitively.
                CurrentBuild = eCAMBuild.Pelvevex;
            }
            else if (hierarchyURL.ToLower().Equals("Dortarel".ToLower()))
            {
                CurrentBuild = eCAMBuild.DortarelLive;
            }
            else if (hierarchyURL.ToLower().Equals("TheZenrolio".ToLower()))
            {
                CurrentBuild = eCAMBuild.TheZenrolio;
            }
            else if (hierarchyURL.ToLower().Equals("Weldelor".ToLower()))
            {
                CurrentBuild = eCAMBuild.Weldelor;
            }
            else if (hierarchyURL.ToLower().Equals("DomesticDemo".ToLower()))
            {
                CurrentBuild = eCAMBuild.DomesticDemo;
            }
            else if (hierarchyURL.ToLower().Equals("DomesticDev".ToLower()))
            {
                CurrentBuild = eCAMBuild.DomesticDev;
            }
            else if (hierarchyURL.ToLower().Equals("DomesticDev2".ToLower()))
            {
                CurrentBuild = eCAMBuild.DomesticDev2;
            }

            // Runs even when no test matched, reapplying the build already in CurrentBuild.
            setCurrentBuildConfigData();
        }

        /// <summary>
        /// Case-sensitive switch: unknown keys, other casing and null all fall to the default and
        /// return Appstore. For example, "dortarel" returns Appstore here, though
        /// SetActiveBuildFromURL accepts it. The method does not change CurrentBuild or apply any
        /// settings.
        /// </summary>
        public static eCAMBuild GeteCAMBuildFromConfigKey(string Key)
        {
            switch (Key)
            {
                case "Pelvevex":
                    return eCAMBuild.Pelvevex;
                case "Dortarel":
                    return eCAMBuild.DortarelLive;
                case "TheZenrolio":
                    return eCAMBuild.TheZenrolio;
                case "Weldelor":
                    return eCAMBuild.Weldelor;
                case "DomesticDev":
                    return eCAMBuild.DomesticDev;
                case "DomesticDemo":
                    return eCAMBuild.DomesticDemo;
                case "DomesticDev2":
                    return eCAMBuild.DomesticDev2;
                default:
                    return eCAMBuild.Appstore;
            }
        }

        /// <summary>
        /// Returns the enum member's name. For example, it gives "DortarelLive" after the key
        /// "Dortarel" was used.
        /// </summary>
        public static string GetBuildName()
        {
            return CurrentBuild.ToString();
        }

        /// <summary>
        /// Works on DataManager.Instance.mCache. Ids 19 to 34 set BoardName. Any other id leaves
        /// BoardName as it was, because the switch has no default.
        /// </summary>
        public static void setTrustName(int TrustID)
        {
            // Replaced with a fresh list of ten empty strings before the switch, so this happens
            // for every id, including ones the switch does not handle.
            DataManager.Instance.mCache.headerParams = new List<string> { "", "", "", "", "", "", "", "", "", "" };
            switch (TrustID)
            {
                //scottish board name codes

                case 19: DataManager.Instance.mCache.BoardName = "Ayr and Arran"; break;
                case 20: DataManager.Instance.mCache.BoardName = "Borders"; break;
                case 21: DataManager.Instance.mCache.BoardName = "Fife"; break;
                case 22: DataManager.Instance.mCache.BoardName = "Forth Valley"; break;
                case 23: DataManager.Instance.mCache.BoardName = "Grampian"; break;
                case 24: DataManager.Instance.mCache.BoardName = "GGC"; break;
                case 25: DataManager.Instance.mCache.BoardName = "Highland"; break;
                case 26: DataManager.Instance.mCache.BoardName = "Lothian"; break;
                case 27: DataManager.Instance.mCache.BoardName = "Orkney"; break;
                case 28: DataManager.Instance.mCache.BoardName = "Shetland"; break;
                case 29: DataManager.Instance.mCache.BoardName = "Tayside"; break;
                case 30: DataManager.Instance.mCache.BoardName = "W.Isles"; break;
                case 31: DataManager.Instance.mCache.BoardName = "State Hospital"; break;
                case 32: DataManager.Instance.mCache.BoardName = "Scottish Ambulance Service"; break;
                case 33: DataManager.Instance.mCache.BoardName = "Dumfries and Galloway"; break;
                case 34: DataManager.Instance.mCache.BoardName = "Golden Jubilee"; break;
            }
        }
    }
}
