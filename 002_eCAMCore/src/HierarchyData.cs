using System;
using System.Xml.Serialization;
using SQLite;

namespace eCAM.Core
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfBase64Binary", Namespace = "http://tempuri.org/", ItemName = "base64Binary")]
    public class ArrayOfBase64Binary : System.Collections.ObjectModel.ObservableCollection<byte[]> {
    }

    [XmlRootAttribute("RandomAreasForTrust")]
    public class AreasForTrustCollection
    {
        [XmlElement("Trust")]
        public Trust[] Trust { get; set; }
    }

    [XmlRootAttribute("ObjectCountsReAuditWard")]
    public class ReAuditWardCollection
    {
        [XmlElement("row")]
        public row[] row { get; set; }
    }


    [XmlRootAttribute("ObjectCountsDate")]
    public class DateCollection
    {
        [XmlElement("row")]
        public row[] row { get; set; }
    }

    public class row
    {
        [XmlAttribute("applicationId")]
        public string applicationId { get; set; }

        [XmlAttribute("quarterStartDate")]
        public string quarterStartDate { get; set; }

        [XmlAttribute("quarterEndDate")]
        public string quarterEndDate { get; set; }

        [XmlAttribute("yearStartDate")]
        public string yearStartDate { get; set; }

        [XmlAttribute("yearEndDate")]
        public string yearEndDate { get; set; }

        [XmlAttribute("semiStartDate")]
        public string semiStartDate { get; set; }

        [XmlAttribute("semiEndDate")]
        public string semiEndDate { get; set; }

        [XmlAttribute("monthStartDate")]
        public string monthStartDate { get; set; }

        [XmlAttribute("monthEndDate")]
        public string monthEndDate { get; set; }

        [XmlAttribute("weekStartDate")]
        public string weekStartDate { get; set; }

        [XmlAttribute("weekEndDate")]
        public string weekEndDate { get; set; }

        [XmlAttribute("amberThreshold")]
        public string amberThreshold { get; set; }

        [XmlAttribute("redThreshold")]
        public string redThreshold { get; set; }

        [XmlAttribute("trustId")]
        public string trustId { get; set; }

        [XmlAttribute("pkWardId")]
        public string pkWardId { get; set; }

        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("endDate")]
        public string endDate { get; set; }

        [XmlAttribute("entryPeriod")]
        public string entryPeriod { get; set; }

        [XmlAttribute("pendingWeek")]
        public string pendingWeek { get; set; }

        [XmlAttribute("pendingMonth")]
        public string pendingMonth { get; set; }

        [XmlAttribute("pendingQuarter")]
        public string pendingQuarter { get; set; }

        [XmlAttribute("pendingSemi")]
        public string pendingSemi { get; set; }

        [XmlAttribute("pendingYear")]
        public string pendingYear { get; set; }

        [XmlAttribute("hospitalCode")]
        public string hospitalCode { get; set; }

        [XmlAttribute("hierarchyId")]
        public string hierarchyId { get; set; }

        [XmlAttribute("hierarchyName")]
        public string hierarchyName { get; set; }

        [XmlAttribute("submittedDate")]
        public string submittedDate { get; set; }

        [XmlAttribute("outstandingYear")]
        public string outstandingYear { get; set; }

        [XmlAttribute("pkCompletedWardId")]
        public string pkCompletedWardId { get; set; }
    }

    [XmlRootAttribute("ObjectCountsHospital")]
    public class CountsHospitalCollection
    {
        [XmlElement("Hospital")]
        public Hospital[] Hospital { get; set; }
    }

    [XmlRootAttribute("ObjectCountsReAuditHospital")]
    public class ReAuditHospitalCollection
    {
        [XmlElement("Hospital")]
        public Hospital[] Hospital { get; set; }
    }

    [XmlRootAttribute("ObjectCountsWardList")]
    public class CountsWardCollection
    {
        [XmlElement("row")]
        public row[] row { get; set; }
    }


    [XmlRootAttribute("ObjectCountsZone")]
    public class CountsZoneCollection
    {
        [XmlElement("Zone")]
        public Zone[] Zone { get; set; }
    }

    [XmlRootAttribute("ObjectCountsReAuditZone")]
    public class ReAuditZoneCollection
    {
        [XmlElement("Zone")]
        public Zone[] Zone { get; set; }
    }

     [XmlRootAttribute("EntrySlots")]
    public class EntrySlotCollection
    {
        [XmlElement("EntrySlot")]
        public EntrySlot[] EntrySlot { get; set; }
    }

    public class EntrySlot : EntityBase<Int64>
    {

        [XmlAttributeAttribute()]
        public string pkSlotId { get; set; }

        [XmlAttributeAttribute()]
        public string entryPeriod { get; set; }

        [XmlAttributeAttribute()]
        public string fkWardTypeId {
            get;
            set;
        }


        [XmlAttributeAttribute()]
        public string StartDate { get; set; }

        [XmlAttributeAttribute()]
        public string EndDate { get; set; }

        [XmlElement("WardArea")]
        [Ignore]
        public WardArea[] WardArea { get; set; }

        [XmlAttributeAttribute()]
        public string pkDMTFrequencyWardsId { get; set; }
    }

    [XmlRootAttribute("Trusts")]
    public class HierarchyCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("Trust")]
        public Trust[] Trust { get; set;}
    }

    public class Hospital : eCAM.Core.Abstract.IItemSecection<string> 
    {

        [XmlAttributeAttribute()]
        public string fkZoneId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        [PrimaryKey]
        public string hospitalCode {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        [Ignore]
        public string hospitalName {
            get;
            set;
        }
        [XmlAttributeAttribute()]
        public string HospitalName
        {
            get;
            set;
        }

        [XmlElement("Ward")]
        [Ignore]
        public Ward[] Ward { get; set; }

        [XmlAttributeAttribute()]
        public string hierarchyId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string hierarchyName {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingYear {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingWeek {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingMonth {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingQuarter {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingSemi {
            get;
            set;
        }

        public string CheckItemName { get { return HospitalName ; } }

        public string Id { get { return hospitalCode; } }
    }

    [XmlRootAttribute("UserHospitals")]
    public class HospitalCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public Profile[] Profile { get; set; }
    }

    public class Threshold: EntityBase<string>
    {
        [XmlAttributeAttribute()]
        public string fkApplicationID
        {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string Red
        {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string Amber
        {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string Green
        {
            get;
            set;
        }


        [XmlAttributeAttribute()]
        public string fkWardTypeId
        {
            get;
            set;
        }

        public void SetId()
        {
            Id = String.Format("{0}_{1}",fkApplicationID,fkWardTypeId);
        }
    }

    [XmlRootAttribute("Thresholds")]
    public class ThresholdsCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("Threshold")]
        public Threshold[] Threshold
        {
            get;
            set;
        }
    }

    public class Trust: EntityBase<Int64>
    {

        [XmlAttributeAttribute()]
        public string pkTrustID {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string TrustName {
            get;
            set;
        }

        [XmlElement("Zone")]
        [Ignore]
        public Zone[] Zone { get; set; }

        [XmlElement("Ward")]
        [Ignore]
        public Ward[] Ward { get; set; }

       

        public string WardJSON { get; set; }
        public string ZoneJSON { get; set; }

    }

    [XmlRootAttribute("UserTrusts")]
    public class UserTrustsCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public Profile[] Profile { get; set; }
    }

    public class Membership
    {
        [XmlAttributeAttribute()]
        public string Password {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string PasswordSalt {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string Email {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public Profile Profile { get; set; }
    }

    public class Profile
    {
        [XmlAttributeAttribute()]
        public string pkUserID {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string FirstName {
            get;
            set;
        }
        [XmlAttributeAttribute()]
        public string LastName {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("Role")]
        public Role[] Role { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Trust")]
        public Trust[] Trust { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Zone")]
        public Zone[] Zone { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Hospital")]
        public Hospital[] Hospital { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Ward")]
        public Ward[] Ward { get; set; }
    }

    public class Role
    {

        [XmlAttributeAttribute()]
        public string RoleName {
            get;
            set;
        }
    }

    public class User: EntityBase<Int64>
    {
        [XmlAttributeAttribute()]
        public string UserName {
            get;
            set;
        }

        [Ignore]
        [XmlElement("Membership")]
        public Membership Membership {
            get;
            set;
        }
        public string MembershipJSON { get; set; }
    }

    [XmlRootAttribute("Users")]
    public class UserCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("User")]
        public User[] User { get; set; }
    }

    public class Ward: EntityBase<Int64>
    {
        [XmlAttributeAttribute()]
        public string hospitalCode {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pkWardId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string wardName {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string SectionName {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string fkSectionId
        {
            get;
            set;
        }


        [XmlAttributeAttribute()]
        public string fkWardTypeId
        {
            get;
            set;
        }

        [XmlElement("Questionnaire")]
        [Ignore]
        public eCAM.Core.Models.Questionnaire Questionnaire
        {
            get;
            set;
        }

        [XmlElement("EntrySlot")]
        [Ignore]
        public EntrySlot EntrySlot { get; set; }

        [XmlElement("WardArea")]
        [Ignore]
        public WardArea[] WardArea { get; set; }

        [XmlIgnoreAttribute()]
        public string WardAreaJSON { get; set; }

        [XmlAttributeAttribute()]
        public string completedWardId { get; set; }

        [XmlAttributeAttribute()]
        public string outstandingYear { get; set; }

        [XmlAttributeAttribute()]
        public string submittedDate { get; set; }

        [XmlAttributeAttribute()]
        public string wardCode { get; set; }
    }

    public class WardArea: IDisposable
    {
        [XmlAttributeAttribute()]
        public string pkWardAreaId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string areaName {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string wardAreaType {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string roomCode {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string fkAreaTypeId {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public AreaQuestion[] AreaQuestion { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int pkDMTFrequencyWardsId { get; set; }

        #region IDisposable implementation
        public void Dispose()
        {
            pkWardAreaId = null;
            areaName = null;
            wardAreaType = null;
            roomCode = null;
            fkAreaTypeId = null;

            if (AreaQuestion != null)
            {
                foreach (AreaQuestion item in AreaQuestion)
                    item.Dispose();

                AreaQuestion = null;
            }
        }
        #endregion
    }

    public class WardType : EntityBase<Int64>
    {

        [XmlAttributeAttribute()]
        public string pkWardTypeId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string typeDescription {
            get;
            set;
        }
        [XmlAttributeAttribute()]
        public string frequency {
            get;
            set;
        }
    }

    [XmlRootAttribute("WardTypes")]
    public class WardTypeCollections
    {
        [System.Xml.Serialization.XmlElementAttribute("WardType")]
        public WardType[] WardType { get; set;}
    }

    public class Zone
    {
        [XmlAttributeAttribute()]
        public string fkTrustID {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pkZoneId {
            get;
            set;
        }
       
        [XmlAttributeAttribute()]
        public string zoneName {
            get;
            set;
        }

        [XmlElement("Hospital")]
        public Hospital[] Hospital {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string hierarchyId {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string hierarchyName {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingYear {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingWeek {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingMonth {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingQuarter {
            get;
            set;
        }

        [XmlAttributeAttribute()]
        public string pendingSemi {
            get;
            set;
        }
    }

    [XmlRootAttribute("UserZones")]
    public class ZoneCollection
    {
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public Profile[] Profile { get; set; }
    }
}
