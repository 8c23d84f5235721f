/*
 * Builds a three-level tree of zones, hospitals and wards for wards that have no schedule, then
 * turns the user's selections in that tree into a list of ward codes. getNodesWithZone first takes
 * the non-scheduled ward list and the hospital hierarchy from the shared DataManager cache. It
 * then matches each ward's hospital code against the hospitals of the current trust and places the
 * ward under its zone and hospital in TreeNonScheduled. prepareRescheduleAudits later walks
 * ArrayForTable, which is filled from outside, and collects the codes of the selected wards.
 * WardsAuditDataType and the XML-mapped NonScheduledCollection are the data carriers used around
 * this flow.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCAM.Core
{
    public class WardsAuditDataType
    {
        public DateTime DueDate;
        public bool WardCompleted;
        public string AuditTitle;
        public Ward Ward;
        public string AuditType;
        /// <summary>
        /// SectionId, SlotId and isInfoElement are not set by the constructor, so they start as 0,
        /// 0 and false until assigned.
        /// </summary>
        public int SectionId { get; set; }
        public int SlotId;

        public bool isInfoElement {set;get;}

        public WardsAuditDataType(DateTime inputDueDate, bool inputWardCompleted, string inputAuditTitle, Ward inputWard, string inputAuditType)
        {
            this.DueDate = inputDueDate;
            this.WardCompleted = inputWardCompleted;
            this.AuditTitle = inputAuditTitle;
            this.Ward = inputWard;
            this.AuditType = inputAuditType;
        }
    }

    [XmlRoot("NonScheduledWards")]
    public class NonScheduledCollection
    {
        [XmlElement("Ward")]
        public Ward[] Ward { get; set; }

        public NonScheduledCollection()
        {
        }
    }  

    public class PrepareNonScheduledViewModel
    {
        public List<Zone> mZones { get; set; }
        public List<TreeNode> TreeNonScheduled;
        public List<TreeNode> ArrayForTable { get; set; }
        HierarchyCollection mHierarchy;
        NonScheduledCollection NonScheduled;

        public PrepareNonScheduledViewModel()
        {
        }

        /// <summary>
        /// Only the first cached entry of each expected type is used. If the cache has no
        /// NonScheduledCollection, the fresh empty one stays in place, its Ward array is null, and
        /// getNodesWithZone returns false. TreeNonScheduled is reset on every call, so the tree is
        /// rebuilt from scratch each time.
        /// </summary>
        private void prepareRootObjects()
        {
            NonScheduled = new NonScheduledCollection();
            TreeNonScheduled = new List<TreeNode>();
            var nonScheduledRootElements = DataManager.Instance.mCache.mNonScheduled;
            foreach (var item in nonScheduledRootElements)
            {
                if (item.GetType() == typeof(NonScheduledCollection))
                {
                    NonScheduled = item as NonScheduledCollection;
                    break;
                }
            }

            var hierarchyRootElements = DataManager.Instance.mCache.mHierarchy;
            foreach (var item in hierarchyRootElements)
            {
                if (item.GetType() == typeof(HierarchyCollection))
                {
                    mHierarchy = (HierarchyCollection)item;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns false only when there are no non-scheduled wards. A ward whose hospital code
        /// matches no hospital in the current trust is skipped without being reported.
        /// </summary>
        public bool getNodesWithZone()
        {
            prepareRootObjects();
            if (NonScheduled.Ward == null)
                return false;
            foreach (Ward item in NonScheduled.Ward)
            {
                getHospitalsFromZoneID(item.hospitalCode, item);
            }
            return true;
        }

        /// <summary>
        /// Zones and hospitals are matched by display name, so two zones that share a name merge
        /// into one node. For example, wards A and B in hospital H of zone Z: the first call builds
        /// Z/H/A, and the second finds Z and H and appends B.
        /// </summary>
        private void addToTree(Ward inputWard, Hospital inputHospital, Zone inputZone)
        {
            TreeNode fileNode = new TreeNode(inputWard.wardName, "file", null, 2, inputWard.wardCode);
            foreach (TreeNode zoneNode in TreeNonScheduled)
            {
                if (zoneNode.nodeName == inputZone.zoneName)
                {
                    foreach (var hospitalNode in zoneNode.nodeChild)
                    {
                        if (hospitalNode.nodeName == inputHospital.HospitalName)
                        {
                            hospitalNode.addNode(fileNode);
                            return;
                        }
                    }

                    // The zone exists but the hospital does not, so a new hospital folder is added
                    // to it with this ward as its first child.
                    TreeNode newHospitalNode = new TreeNode(inputHospital.HospitalName, "folder", fileNode, 1, null);
                    zoneNode.addNode(newHospitalNode);
                    return;
                }
            }

            fileNode = new TreeNode(inputWard.wardName, "file", null, 2, inputWard.wardCode);
            TreeNode folderNode = new TreeNode(inputHospital.HospitalName, "folder", fileNode, 1, null);
            TreeNode folder = new TreeNode(inputZone.zoneName, "folder", folderNode, 0, null);
            TreeNonScheduled.Add(folder);
        }

        /// <summary>
        /// The trust ID is compared as a string. A hospital code that appears under several zones
        /// of the trust adds the ward once under each of them.
        /// </summary>
        private string getHospitalsFromZoneID(string HospitalId, Ward curWard)
        {
            foreach (var trust in mHierarchy.Trust)
            {
                if (trust.pkTrustID == DataManager.Instance.getTrustID().ToString())
                {
                    foreach (var zone in trust.Zone)
                    {
                        foreach (var hospital in zone.Hospital)
                        {
                            if (hospital.hospitalCode == HospitalId)
                            {
                                addToTree(curWard, hospital, zone);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A ward is returned only if it is selected and both its zone node and its hospital node
        /// are expanded. A ward selected under a collapsed parent is left out. Codes come back in
        /// tree order.
        /// </summary>
        public List<String> prepareRescheduleAudits()
        {
            List<String> lstAudits = new List<String>();
            foreach (TreeNode zoneNode in ArrayForTable)
            {
                if (zoneNode.expanded)
                {
                    foreach (TreeNode hospitalNode in zoneNode.nodeChild)
                    {
                        if (hospitalNode.expanded)
                        {
                            foreach (TreeNode wardNode in hospitalNode.nodeChild)
                            {
                                if (wardNode.selected)
                                {
                                    lstAudits.Add(wardNode.wardcode);
                                }
                            }
                        }
                    }
                }
            }
            return lstAudits;
        }
        
    }  

    /// <summary>
    /// Every node is created with an empty child list, and its expanded and selected flags start as
    /// false. Levels are 0 for a zone, 1 for a hospital and 2 for a ward, and only ward nodes carry
    /// a ward code.
    /// </summary>
    public class TreeNode
    {
        public String nodeName;
        public String nodeType;
        public List<TreeNode> nodeChild = new List<TreeNode>();
        public String wardcode;
        public int nodeLevel;
        public bool expanded, selected;

        public TreeNode()
        {

        }
        /// <summary>
        /// At most one child can be passed here; any further children are appended with addNode.
        /// </summary>
        public TreeNode(String inputName, String inputType, TreeNode inputNodeChild, int inputLevel, String inputWardCode)
        {
            nodeName = inputName;
            nodeType = inputType;
            nodeLevel = inputLevel;
            wardcode = inputWardCode;
            expanded = selected = false;
            if (inputNodeChild != null)
            {
                nodeChild.Add(inputNodeChild);
            }
        }

        public void addNode(TreeNode inputNodeChild)
        {
            this.nodeChild.Add(inputNodeChild);
        }
    }  
}
