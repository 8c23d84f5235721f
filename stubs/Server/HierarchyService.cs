// Stand-in of the trust's web services: Hierarchy.asmx (XmlSerializer SOAP, namespace http://tempuri.org/),
// the operations the app's DataService reaches through IHierarchy. Every item is built at request time
// from the Store as the XML the app's model classes read, compressed as the app compresses, in the order
// the app reads them. A trust id other than the store's trust gets no items; a hospital id narrows to its wards.
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using eCAM.Core;
using eCAM.Core.Models;
using DomainsCollection = eCAM.Core.Models.DomainsCollection.DomainsCollection;
using QuestionnaireCollection = eCAM.Core.Models.Domain.QuestionnaireCollection;
using CompletedWardQuestionnaire = eCAM.Core.Models.Domain.CompletedWardQuestionnaire;
using CompletedWardQuestionnaireCollection = eCAM.Core.Models.Domain.CompletedWardQuestionnaireCollection;

namespace StandIn;

[XmlRoot("ReAuditFailedRooms")]
public class FailedRoomsCollection { [XmlElement("Ward")] public FailedWard[] Ward; }

[ServiceContract(Namespace = "http://tempuri.org/")]
[XmlSerializerFormat]
public class HierarchyService(Store s)
{
    static readonly string[] Teams = ["", "domestic", "estates", "nursing", "environmental", "porters", "beds"];
    const string Op = "http://tempuri.org/";

    // ---- operations ----
    [OperationContract(Action = Op + "GetHierarchy")] public byte[][] GetHierarchy(int trustId) => Hierarchy(trustId, null, true);
    [OperationContract(Action = Op + "GetHierarchy1")] public byte[][] GetHierarchy1(int trustId, int appId) => Hierarchy(trustId, null, true, appId);
    [OperationContract(Action = Op + "GetHierarchyWithoutWards")] public byte[][] GetHierarchyWithoutWards(int trustId) => Hierarchy(trustId, null, false);
    [OperationContract(Action = Op + "GetHierarchyWithoutWards1")] public byte[][] GetHierarchyWithoutWards1(int trustId, int appId) => Hierarchy(trustId, null, false, appId);
    [OperationContract(Action = Op + "GetHierarchyWithoutWardsFMTI")] public byte[][] GetHierarchyWithoutWardsFMTI(int trustId, int appId) => Hierarchy(trustId, null, false, appId);
    [OperationContract(Action = Op + "GetHierarchyWithoutWardsHospitalId")] public byte[][] GetHierarchyWithoutWardsHospitalId(int trustId, string hospitalId) => Hierarchy(trustId, hospitalId, false);
    [OperationContract(Action = Op + "GetHierarchyWithoutWardsHospitalId1")] public byte[][] GetHierarchyWithoutWardsHospitalId1(int trustId, int appId, string hospitalId) => Hierarchy(trustId, hospitalId, false, appId);
    [OperationContract(Action = Op + "GetHierarchyForHospitalId")] public byte[][] GetHierarchyForHospitalId(int trustId, string hospitalId) => Hierarchy(trustId, hospitalId, true);
    [OperationContract(Action = Op + "GetHierarchyForHospitalId1")] public byte[][] GetHierarchyForHospitalId1(int trustId, int appId, string hospitalId) => Hierarchy(trustId, hospitalId, true, appId);
    [OperationContract(Action = Op + "GetHierarchyForHospitalIdOnlyHospitals")]
    public byte[][] GetHierarchyForHospitalIdOnlyHospitals(int trustId) =>
        Ours(trustId) ? [Store.Item(new HospitalListCollection { Hospitals = s.D.Hospitals.Select(HospitalOf).ToArray() })] : [];

    [OperationContract(Action = Op + "GetDataCaptureObjectCounts")] public byte[][] GetDataCaptureObjectCounts(int trustId) => Counts(trustId, null, Store.DefaultAppId);
    [OperationContract(Action = Op + "GetDataCaptureObjectCounts1")] public byte[][] GetDataCaptureObjectCounts1(int trustId, int appId) => Counts(trustId, null, appId);
    [OperationContract(Action = Op + "GetDataCaptureObjectCountsFMTI")] public byte[][] GetDataCaptureObjectCountsFMTI(int trustId, int appId) => Counts(trustId, null, appId);
    [OperationContract(Action = Op + "GetDataCaptureObjectCountsHospitalId")] public byte[][] GetDataCaptureObjectCountsHospitalId(int trustId, string hospitalId) => Counts(trustId, hospitalId, Store.DefaultAppId);
    [OperationContract(Action = Op + "GetDataCaptureObjectCountsHospitalId1")] public byte[][] GetDataCaptureObjectCountsHospitalId1(int trustId, int appId, string hospitalId) => Counts(trustId, hospitalId, appId);

    [OperationContract(Action = Op + "GetDataCaptureNonScheduledForTrust")] public byte[] GetDataCaptureNonScheduledForTrust(int trustId) => NonScheduled(trustId);
    [OperationContract(Action = Op + "GetDataCaptureNonScheduledForTrust1")] public byte[] GetDataCaptureNonScheduledForTrust1(int trustId, int appId) => NonScheduled(trustId);

    [OperationContract(Action = Op + "CreateRandomAreasForTrust")] public byte[] CreateRandomAreasForTrust(int trustId) => RandomAreas(trustId, null, false);
    [OperationContract(Action = Op + "CreateRandomAreasForTrust1")] public byte[] CreateRandomAreasForTrust1(int trustId, int appId) => RandomAreas(trustId, null, false);
    [OperationContract(Action = Op + "CreateRandomAreasForTrustHospitalId")] public byte[] CreateRandomAreasForTrustHospitalId(int trustId, string hospitalId) => RandomAreas(trustId, hospitalId, false);
    [OperationContract(Action = Op + "CreateRandomAreasForTrustHospitalId1")] public byte[] CreateRandomAreasForTrustHospitalId1(int trustId, int appId, string hospitalId) => RandomAreas(trustId, hospitalId, false);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrust")] public byte[] CreateLastRandomAreasForTrust(int trustId) => RandomAreas(trustId, null, true);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrust1")] public byte[] CreateLastRandomAreasForTrust1(int trustId, int appId) => RandomAreas(trustId, null, true);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrustHospitalId")] public byte[] CreateLastRandomAreasForTrustHospitalId(int trustId, string hospitalId) => RandomAreas(trustId, hospitalId, true);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrustHospitalId1")] public byte[] CreateLastRandomAreasForTrustHospitalId1(int trustId, int appId, string hospitalId) => RandomAreas(trustId, hospitalId, true);
    [OperationContract(Action = Op + "CreateRandomAreasForTrustGroupedByWard")] public byte[][] CreateRandomAreasForTrustGroupedByWard(int trustId) => AreasByWard(trustId, false);
    [OperationContract(Action = Op + "CreateRandomAreasForTrustGroupedByWard1")] public byte[][] CreateRandomAreasForTrustGroupedByWard1(int trustId, int appId) => AreasByWard(trustId, false);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrustGroupedByWard")] public byte[][] CreateLastRandomAreasForTrustGroupedByWard(int trustId) => AreasByWard(trustId, true);
    [OperationContract(Action = Op + "CreateLastRandomAreasForTrustGroupedByWard1")] public byte[][] CreateLastRandomAreasForTrustGroupedByWard1(int trustId, int appId) => AreasByWard(trustId, true);

    [OperationContract(Action = Op + "GetSegmentWards1")] public byte[][] GetSegmentWards1(int trustId) => Segment(trustId, 0);
    [OperationContract(Action = Op + "GetSegmentWards2")] public byte[][] GetSegmentWards2(int trustId) => Segment(trustId, 1);
    [OperationContract(Action = Op + "GetSegmentWards3")] public byte[][] GetSegmentWards3(int trustId) => Segment(trustId, 2);

    [OperationContract(Action = Op + "GetReAuditFailedRooms")]
    public byte[] GetReAuditFailedRooms(int trustId)
    {
        if (!Ours(trustId)) return [];
        var wards = s.D.Wards.Select(w => (w, audit: s.PendingReAudit(w))).Where(x => x.audit != null).Select(x => new FailedWard
        {
            pkWardId = x.w.Id.ToString(), WardName = x.w.Name,
            failedRooms = x.audit.Audit.WardArea.Where(a => a.skipped != "true")
                .Select(a => new FailedRoom { WardAreaId = a.pkWardAreaId, Failed = s.Fails(x.w, [a]) }).ToArray()
        });
        return Store.Item(new FailedRoomsCollection { Ward = wards.ToArray() });
    }

    [OperationContract(Action = Op + "GetDomainHierarchy")]
    public byte[][] GetDomainHierarchy(int appId)
    {
        var domains = s.D.Domains.Where(d => d.App == appId).ToList();
        var questionnaires = domains.SelectMany(d => d.Questionnaires.Select(q => (d, q))).ToList();
        var questions = questionnaires.SelectMany(x => x.q.Questions.Select(qu => (x.q, qu))).ToList();
        var done = CompletedQuestionnaires(questionnaires.Select(x => x.q.Id).ToHashSet());
        var completedWards = new XElement("CompletedWard", done.GroupBy(c => (c.fkwardId, c.fkEntryPeriodID)).Select(g => new XElement("dbo.CompletedWard",
            new XAttribute("fkEntryPeriodID", g.Key.fkEntryPeriodID), new XAttribute("fkwardId", g.Key.fkwardId))));
        return
        [
            Store.Item(new DomainsCollection { Domains = domains.Select((d, i) => new eCAM.Core.Models.Domains.Domain
                { pkDomainId = d.Id, title = d.Title, description = d.Description, fkApplicationId = d.App, docUrl = "", sortOrder = i + 1 }).ToArray() }),
            Store.Item(new QuestionnaireCollection { Questionnaires = questionnaires.Select((x, i) => new Questionnaire
                { pkQuestionnaireId = x.q.Id, fkDomainId = x.d.Id, code = x.q.Code, title = x.q.Title, description = x.q.Title, sortOrder = i + 1, minObservations = 1 }).ToArray() }),
            Store.Item(new QuestionsCollection { Questions = questions.Select(x => QuestionOf(x.qu, false, x.q.Id)).ToArray() }),
            Store.Zip(completedWards.ToString(SaveOptions.DisableFormatting)),
            Store.Item(new CompletedWardQuestionnaireCollection { CompletedWardQuestionnaire = done.ToArray() }),
            Store.Item(new DefaultActionsCollections { DefaultActions = questions.SelectMany(x => ActionsOf(x.qu).Select(a => new DefaultAction
                { pkDefaultActionId = int.Parse(a.pkDefaultActionId), fkQuestionId = x.qu.Id, actionTitle = a.ActionTitle, actionDescription = a.ActionTitle, fkActionTypeId = int.Parse(a.fkActionTypeId) })).ToArray() }),
        ];
    }

    [OperationContract(Action = Op + "GetWardHierarchy")] public byte[][] GetWardHierarchy(int trustId, int appId) => Ours(trustId) ? s.D.Wards.Select(w => Store.Item(FullWard(w, false))).ToArray() : [];
    [OperationContract(Action = Op + "GetUserHierarchy")] public byte[][] GetUserHierarchy(int trustId, int appId) => Ours(trustId) ? UserItems().ToArray() : [];
    [OperationContract(Action = Op + "GetTrustHierarchy")] public byte[][] GetTrustHierarchy(int trustId, int appId) => Ours(trustId) ? [Store.Item(Trusts(null))] : [];
    [OperationContract(Action = Op + "GetDataCaptureDetails")]
    public byte[][] GetDataCaptureDetails(int appId) =>
        [.. SlotItems(appId), Store.Item(new QuestionsCollection2 { Questions = s.D.Questions.Select(q => QuestionOf(q, true)).ToArray() })];

    // ---- item builders ----
    bool Ours(int trustId) => trustId == s.D.Trust.Id;
    IEnumerable<WardD> Wards(string hospitalId) => s.D.Wards.Where(w => string.IsNullOrEmpty(hospitalId) || hospitalId == "0" || w.Hospital == hospitalId);
    string Section(WardD w) => s.D.Sections.First(x => x.Id == w.Section).Name;
    Hospital HospitalOf(HospitalD h) => new() { hospitalCode = h.Code, hospitalName = h.Name, HospitalName = h.Name, fkZoneId = h.Zone.ToString() };
    Ward WardOf(WardD w) => new()
    {
        hospitalCode = w.Hospital, pkWardId = w.Id.ToString(), wardName = w.Name, SectionName = Section(w),
        fkSectionId = w.Section.ToString(), fkWardTypeId = w.Type.ToString()
    };
    WardArea RoomOf(RoomD r) => new()
    {
        pkWardAreaId = r.Id.ToString(), areaName = r.Name, roomCode = r.Code, fkAreaTypeId = r.Type.ToString(),
        wardAreaType = s.D.AreaTypes.First(a => a.Id == r.Type).Name
    };

    byte[][] Hierarchy(int trustId, string hospitalId, bool withWards, int appId = Store.DefaultAppId)
    {
        if (!Ours(trustId)) return [];
        var items = UserItems().Append(Store.Item(Trusts(hospitalId))).Concat(SlotItems(appId));
        return (withWards ? items.Concat(Wards(hospitalId).Select(w => Store.Item(FullWard(w, true)))) : items).ToArray();
    }

    IEnumerable<byte[]> UserItems()
    {
        var users = s.Users.ToList();
        yield return Store.Item(new UserCollection { User = users.Select(u => new User
        {
            UserName = u.UserName,
            Membership = new Membership { Password = u.Hash, PasswordSalt = u.Salt, Email = u.Email, Profile = new Profile
                { pkUserID = u.Id.ToString(), FirstName = u.FirstName, LastName = u.LastName, Role = u.Roles.Select(r => new Role { RoleName = r }).ToArray() } }
        }).ToArray() });
        yield return Store.Item(new UserTrustsCollection { Profile = users.Where(u => u.TrustAccess).Select(u => new Profile
            { pkUserID = u.Id.ToString(), Trust = [new Trust { pkTrustID = s.D.Trust.Id.ToString(), TrustName = s.D.Trust.Name }] }).ToArray() });
        yield return Store.Item(new HospitalCollection { Profile = users.Where(u => u.Hospitals.Length > 0).Select(u => new Profile
            { pkUserID = u.Id.ToString(), Hospital = s.D.Hospitals.Where(h => u.Hospitals.Contains(h.Code)).Select(HospitalOf).ToArray() }).ToArray() });
        yield return Store.Item(new UserWardCollection { Profile = users.Where(u => u.Wards.Length > 0).Select(u => new Profile
            { pkUserID = u.Id.ToString(), Ward = s.D.Wards.Where(w => u.Wards.Contains(w.Id)).Select(WardOf).ToArray() }).ToArray() });
    }

    /// <summary>Trust → zones → hospitals → ward stubs (only the given hospital when one is named).</summary>
    HierarchyCollection Trusts(string hospitalId) => new()
    {
        Trust = [new Trust { pkTrustID = s.D.Trust.Id.ToString(), TrustName = s.D.Trust.Name, Zone = s.D.Zones.Select(z => new Zone
        {
            fkTrustID = s.D.Trust.Id.ToString(), pkZoneId = z.Id.ToString(), zoneName = z.Name,
            Hospital = s.D.Hospitals.Where(h => h.Zone == z.Id && Wards(hospitalId).Any(w => w.Hospital == h.Code)).Select(h =>
            {
                var hospital = HospitalOf(h);
                hospital.Ward = Wards(hospitalId).Where(w => w.Hospital == h.Code).Select(WardOf).ToArray();
                return hospital;
            }).ToArray()
        }).Where(z => z.Hospital.Length > 0).ToArray() }]
    };

    /// <summary>EntrySlots (this period of each ward type), WardTypes, Thresholds.</summary>
    IEnumerable<byte[]> SlotItems(int appId)
    {
        yield return Store.Item(new EntrySlotCollection { EntrySlot = s.D.WardTypes.Select(t =>
        {
            var p = Store.PeriodOf(t.Frequency, DateTime.Today);
            return SlotOf(t.Id, p);
        }).ToArray() });
        yield return Store.Item(new WardTypeCollections { WardType = s.D.WardTypes.Select(t => new WardType
            { pkWardTypeId = t.Id.ToString(), typeDescription = t.Name, frequency = t.Frequency }).ToArray() });
        yield return Store.Item(new ThresholdsCollection { Threshold = s.D.WardTypes.Select(t => new Threshold
            { fkApplicationID = appId.ToString(), Red = t.Red.ToString(), Amber = t.Amber.ToString(), Green = t.Green.ToString(), fkWardTypeId = t.Id.ToString() }).ToArray() });
    }

    static EntrySlot SlotOf(int wardTypeId, Period p) => new()
    {
        pkSlotId = Store.SlotId(wardTypeId, p).ToString(), entryPeriod = Store.SlotId(wardTypeId, p).ToString(), fkWardTypeId = wardTypeId.ToString(),
        StartDate = Store.F(p.Start), EndDate = Store.F(p.End)
    };

    List<ActionModel> ActionsOf(QuestionD q) =>
        Enumerable.Range(1, 6).Where(team => !q.Not.Contains(Teams[team]))
            .Select(team => (team, title: q.Actions.GetValueOrDefault(team.ToString()) ?? s.D.TeamActions.GetValueOrDefault(team.ToString())))
            .Where(x => x.title != null)
            .Select(x => new ActionModel { pkDefaultActionId = (q.Id * 10 + x.team).ToString(), ActionTitle = x.title, dueIn = "7", fkActionTypeId = x.team.ToString() }).ToList();

    Question QuestionOf(QuestionD q, bool withActions, int? questionnaireId = null)
    {
        string Not(string team) => q.Not.Contains(team) ? "1" : "0";
        return new Question
        {
            pkQuestionId = q.Id.ToString(), pkVersionId = "1", uQuestion = q.Text, notEstates = Not("estates"), notDomestic = Not("domestic"),
            notNursing = Not("nursing"), notEnvironmental = Not("environmental"), notPorters = Not("porters"), notBeds = Not("beds"),
            fkQuestionnaireId = questionnaireId?.ToString(), Action = withActions ? ActionsOf(q).ToArray() : null
        };
    }

    /// <summary>A ward with all its rooms and each room's questions (with the default actions unless the
    /// Optimised download fetches those separately through GetDataCaptureDetails).</summary>
    Ward FullWard(WardD w, bool withActions)
    {
        var ward = WardOf(w);
        ward.WardArea = w.Rooms.Select(r =>
        {
            var room = RoomOf(r);
            room.AreaQuestion = s.D.AreaTypes.First(a => a.Id == r.Type).Questions.Select(qid => new AreaQuestion
            {
                pkAreaQuestionId = (r.Id * 100 + qid).ToString(), severity = "3", likelihood = "1", active = "1",
                Question = QuestionOf(s.D.Questions.First(q => q.Id == qid), withActions)
            }).ToArray();
            return room;
        }).ToArray();
        return ward;
    }

    byte[][] Segment(int trustId, int segment) =>
        Ours(trustId) ? s.D.Wards.Where((w, i) => i % 3 == segment).Select(w => Store.Item(FullWard(w, true))).ToArray() : [];

    /// <summary>A ward with its entry slot of this period (or the previous one, for validation) and the rooms to audit.</summary>
    Ward WardWithRooms(WardD w, bool previous)
    {
        var p = s.PeriodFor(w, previous);
        var ward = WardOf(w);
        ward.EntrySlot = SlotOf(w.Type, p);
        ward.EntrySlot.pkDMTFrequencyWardsId = Store.FrequencyWardsId(w.Id, p).ToString();
        ward.EntrySlot.WardArea = s.RoomsToAudit(w, p).Select(RoomOf).ToArray();
        return ward;
    }

    byte[] RandomAreas(int trustId, string hospitalId, bool previous) =>
        Ours(trustId) ? Store.Item(new AreasForTrustCollection { Trust = [new Trust { pkTrustID = s.D.Trust.Id.ToString(), TrustName = s.D.Trust.Name,
            Ward = Wards(hospitalId).Select(w => WardWithRooms(w, previous)).ToArray() }] }) : [];

    byte[][] AreasByWard(int trustId, bool previous) => Ours(trustId) ? s.D.Wards.Select(w => Store.Item(WardWithRooms(w, previous))).ToArray() : [];

    /// <summary>Wards with no audit pending this week: open to a non-scheduled audit.</summary>
    byte[] NonScheduled(int trustId)
    {
        if (!Ours(trustId)) return [];
        var wards = s.D.Wards.Where(w => Pending(w).Week == 0).Select(w =>
        {
            var ward = WardOf(w);
            ward.wardCode = w.Id.ToString();
            ward.submittedDate = s.AuditsOf(w, "audit").LastOrDefault() is Upload u ? Store.F(u.Received) : "";
            return ward;
        });
        return Store.Item(new NonScheduledCollection { Ward = wards.ToArray() });
    }

    record Pendings(int Week, int Month, int Quarter, int Semi, int Year);
    /// <summary>1 in each date column whose range holds the end of the ward's period, unless this period's audit was uploaded.</summary>
    Pendings Pending(WardD w)
    {
        var p = s.PeriodFor(w);
        if (s.LastAudit(w, p) != null) return new(0, 0, 0, 0, 0);
        int In(string f) => Store.In(p.End, Store.PeriodOf(f, DateTime.Today)) ? 1 : 0;
        return new(In("Weekly"), In("Monthly"), In("Quarterly"), In("Semi"), In("Yearly"));
    }

    byte[][] Counts(int trustId, string hospitalId, int appId)
    {
        if (!Ours(trustId)) return [];
        var today = DateTime.Today;
        var (w, m, q, h, y) = (Store.PeriodOf("Weekly", today), Store.PeriodOf("Monthly", today), Store.PeriodOf("Quarterly", today), Store.PeriodOf("Semi", today), Store.PeriodOf("Yearly", today));
        var wards = Wards(hospitalId).Select(x => (ward: x, p: Pending(x), re: s.PendingReAudit(x))).ToList();
        var hospitals = s.D.Hospitals.Where(x => wards.Any(c => c.ward.Hospital == x.Code)).ToList();
        var zones = s.D.Zones.Where(z => hospitals.Any(x => x.Zone == z.Id)).ToList();
        Pendings Sum(IEnumerable<Pendings> ps) => ps.Aggregate(new Pendings(0, 0, 0, 0, 0), (a, b) => new(a.Week + b.Week, a.Month + b.Month, a.Quarter + b.Quarter, a.Semi + b.Semi, a.Year + b.Year));
        T Fill<T>(T o, Pendings p) where T : class
        {
            dynamic d = o;
            d.pendingWeek = p.Week.ToString(); d.pendingMonth = p.Month.ToString(); d.pendingQuarter = p.Quarter.ToString(); d.pendingSemi = p.Semi.ToString(); d.pendingYear = p.Year.ToString();
            return o;
        }
        Pendings ReCount(Func<WardD, bool> where) => new(0, 0, 0, 0, wards.Count(c => c.re != null && where(c.ward)));
        Zone ZoneRow(IdName z, Pendings p) => Fill(new Zone { hierarchyId = z.Id.ToString(), hierarchyName = z.Name, pkZoneId = z.Id.ToString(), zoneName = z.Name, fkTrustID = s.D.Trust.Id.ToString() }, p);
        Hospital HospitalRow(HospitalD x, Pendings p) { var o = Fill(HospitalOf(x), p); o.hierarchyId = x.Code; o.hierarchyName = x.Name; return o; }
        bool InZone(WardD x, IdName z) => s.D.Hospitals.First(c => c.Code == x.Hospital).Zone == z.Id;
        return
        [
            Store.Item(new DateCollection { row = [new row
            {
                applicationId = appId.ToString(), trustId = s.D.Trust.Id.ToString(),
                weekStartDate = Store.F(w.Start), weekEndDate = Store.F(w.End), monthStartDate = Store.F(m.Start), monthEndDate = Store.F(m.End),
                quarterStartDate = Store.F(q.Start), quarterEndDate = Store.F(q.End), semiStartDate = Store.F(h.Start), semiEndDate = Store.F(h.End),
                yearStartDate = Store.F(y.Start), yearEndDate = Store.F(y.End)
            }] }),
            Store.Item(new ReAuditZoneCollection { Zone = zones.Select(z => ZoneRow(z, ReCount(x => InZone(x, z)))).ToArray() }),
            Store.Item(new ReAuditHospitalCollection { Hospital = hospitals.Select(x => HospitalRow(x, ReCount(c => c.Hospital == x.Code))).ToArray() }),
            Store.Item(new CountsZoneCollection { Zone = zones.Select(z => ZoneRow(z, Sum(wards.Where(c => InZone(c.ward, z)).Select(c => c.p)))).ToArray() }),
            Store.Item(new CountsHospitalCollection { Hospital = hospitals.Select(x => HospitalRow(x, Sum(wards.Where(c => c.ward.Hospital == x.Code).Select(c => c.p)))).ToArray() }),
            Store.Item(new CountsWardCollection { row = wards.Select(c =>
            {
                var p = s.PeriodFor(c.ward);
                return Fill(new row { pkWardId = c.ward.Id.ToString(), name = c.ward.Name, hospitalCode = c.ward.Hospital, hierarchyId = c.ward.Id.ToString(), hierarchyName = c.ward.Name,
                    endDate = Store.F(p.End), entryPeriod = Store.FrequencyWardsId(c.ward.Id, p).ToString() }, c.p);
            }).ToArray() }),
            Store.Item(new ReAuditWardCollection { row = wards.Where(c => c.re != null).Select(c => new row
            {
                hierarchyId = c.ward.Id.ToString(), hierarchyName = c.ward.Name, pkWardId = c.ward.Id.ToString(), name = c.ward.Name, hospitalCode = c.ward.Hospital,
                endDate = Store.F(c.re.Received.Date.AddDays(8).AddSeconds(-1)), pendingYear = "1", submittedDate = Store.F(c.re.Received)
            }).ToArray() }),
            Store.Item(new MinimumAreasCountCollection { parameter = [new parameter { minimumRooms = s.D.MinimumRooms.ToString() }] }),
        ];
    }

    List<CompletedWardQuestionnaire> CompletedQuestionnaires(HashSet<int> ids)
    {
        lock (s) return s.Uploads.Where(u => u.Questionnaire != null && ids.Contains(u.Questionnaire.pkQuestionnaireId)).Select(u => new CompletedWardQuestionnaire
        {
            fkEntryPeriodID = u.Questionnaire.fkEntryPeriodId, fkwardId = int.TryParse(u.Questionnaire.fkWardId, out var w) ? w : 0,
            fkQuestionnaireid = u.Questionnaire.pkQuestionnaireId, fkSubmittedBy = u.Questionnaire.fkSubmittedBy, submittedDate = u.Received, auditTypeId = 1
        }).ToList();
    }
}
