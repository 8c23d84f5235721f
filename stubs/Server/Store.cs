// Stand-in of the trust's web services: the store. One trust read from data/trust.json (never written),
// plus what arrives while running (uploaded audits, registered users, rescheduled wards), kept in memory
// and appended to a runtime log in a separate folder. Dates, entry slots, rooms to audit and counts are
// worked out here from today and from what was uploaded.
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using eCAM.Core;

namespace StandIn;

public class TrustData
{
    public IdName Trust; public int MinimumRooms;
    public List<IdName> Zones, Sections; public List<HospitalD> Hospitals; public List<WardTypeD> WardTypes;
    public List<AreaTypeD> AreaTypes; public List<WardD> Wards; public Dictionary<string, string> TeamActions;
    public List<QuestionD> Questions; public List<UserD> Users; public List<DomainD> Domains;
}
public class IdName { public int Id; public string Name; }
public class HospitalD { public string Code, Name; public int Zone; }
public class WardTypeD { public int Id, Red, Amber, Green; public string Name, Frequency; }
public class AreaTypeD { public int Id; public string Name; public int[] Questions; }
public class WardD { public int Id, Section, Type; public string Name, Hospital; public List<RoomD> Rooms; }
public class RoomD { public int Id, Type; public string Name, Code; }
public class QuestionD { public int Id; public string Text; public Dictionary<string, string> Actions; public string[] Not = []; }
public class UserD { public int Id; public string UserName, FirstName, LastName, Email, Salt, Hash; public string[] Roles = [], Hospitals = []; public int[] Wards = []; public bool TrustAccess; }
public class DomainD { public int Id, App; public string Title, Description; public List<QuestionnaireD> Questionnaires; }
public class QuestionnaireD { public int Id; public string Code, Title; public List<QuestionD> Questions; }

/// <summary>One entry period of a frequency: Key is yymm-like (year % 100 * 100 + week/month/quarter number).</summary>
public record Period(DateTime Start, DateTime End, int Key);

public class Upload
{
    public string Kind, FileName, Xml, Answer; public int AppId; public DateTime Received;
    public WardAudit Audit; public eCAM.Core.Models.Questionnaire Questionnaire;
}

public class Store
{
    public const string DateFormat = "yyyy-MM-ddTHH:mm:ss";
    public const int DefaultAppId = 98;
    public readonly TrustData D;
    public readonly List<Upload> Uploads = new();
    public readonly Dictionary<int, int> Reschedules = new();
    public readonly string LogPath;
    public (string Code, int Count) Refusal;  // set through /stub/refuse: the next uploads answer false with this code

    public Store(string dataFile, string runtimeDir, int? trustId)
    {
        D = JsonSerializer.Deserialize<TrustData>(File.ReadAllText(dataFile),
            new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
        if (trustId.HasValue) D.Trust.Id = trustId.Value;
        Directory.CreateDirectory(runtimeDir);
        LogPath = Path.Combine(runtimeDir, "log.jsonl");
        File.WriteAllText(LogPath, "");
    }

    public void Log(object entry)
    {
        lock (this) File.AppendAllText(LogPath, JsonSerializer.Serialize(entry, new JsonSerializerOptions { IncludeFields = true }) + "\n");
    }

    public static string F(DateTime d) => d.ToString(DateFormat, CultureInfo.InvariantCulture);

    // ---- periods and slots ----
    public static Period PeriodOf(string frequency, DateTime day)
    {
        day = day.Date;
        switch (frequency)
        {
            case "Weekly":
                var monday = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
                return new Period(monday, monday.AddDays(7).AddSeconds(-1), ISOWeek.GetYear(day) % 100 * 100 + ISOWeek.GetWeekOfYear(day));
            case "Monthly":
                var m = new DateTime(day.Year, day.Month, 1);
                return new Period(m, m.AddMonths(1).AddSeconds(-1), day.Year % 100 * 100 + day.Month);
            case "Quarterly":
                var q = new DateTime(day.Year, (day.Month - 1) / 3 * 3 + 1, 1);
                return new Period(q, q.AddMonths(3).AddSeconds(-1), day.Year % 100 * 100 + (day.Month - 1) / 3 + 1);
            case "Semi":
                var s = new DateTime(day.Year, day.Month <= 6 ? 1 : 7, 1);
                return new Period(s, s.AddMonths(6).AddSeconds(-1), day.Year % 100 * 100 + (day.Month <= 6 ? 1 : 2));
            default:
                var y = new DateTime(day.Year, 1, 1);
                return new Period(y, y.AddYears(1).AddSeconds(-1), day.Year % 100 * 100 + 1);
        }
    }

    public static bool In(DateTime d, Period p) => d >= p.Start && d <= p.End;
    public WardTypeD TypeOf(WardD w) => D.WardTypes.First(t => t.Id == w.Type);
    /// <summary>The ward's entry period now (previous = the one before it, for validation audits).</summary>
    public Period PeriodFor(WardD w, bool previous = false)
    {
        var p = PeriodOf(TypeOf(w).Frequency, DateTime.Today);
        return previous ? PeriodOf(TypeOf(w).Frequency, p.Start.AddDays(-1)) : p;
    }
    public static int SlotId(int wardTypeId, Period p) => wardTypeId * 10000 + p.Key;
    public static int FrequencyWardsId(int wardId, Period p) => wardId * 10000 + p.Key;

    /// <summary>Rooms to audit: a deterministic window of max(minimumRooms, half the rooms), moved on each
    /// period and each time the ward is rescheduled.</summary>
    public List<RoomD> RoomsToAudit(WardD w, Period p)
    {
        var rooms = w.Rooms.OrderBy(r => r.Id).ToList();
        if (rooms.Count == 0) return rooms;
        int count = Math.Min(rooms.Count, Math.Max(D.MinimumRooms, (rooms.Count + 1) / 2));
        int start;
        lock (this) start = (p.Key + Reschedules.GetValueOrDefault(w.Id)) % rooms.Count;
        return Enumerable.Range(0, count).Select(i => rooms[(start + i) % rooms.Count]).OrderBy(r => r.Id).ToList();
    }

    // ---- what the uploads change ----
    public List<Upload> AuditsOf(WardD w, string auditType)
    {
        lock (this) return Uploads.Where(u => u.Audit != null && u.Audit.pkWardId == w.Id.ToString() && u.Audit.auditType == auditType).ToList();
    }
    public Upload LastAudit(WardD w, Period p) => AuditsOf(w, "audit").LastOrDefault(u => In(u.Received, p));

    /// <summary>Score in percent of rooms that were not skipped (sum of actual over sum of max of all teams).</summary>
    public static double? Score(IEnumerable<WardAreaAsnwered> areas)
    {
        double actual = 0, max = 0;
        foreach (var a in areas ?? [])
        {
            if (a.skipped == "true") continue;
            actual += new[] { a.facilitiesActualScore, a.estatesActualScore, a.nursingActualScore, a.environmentalActualScore, a.portersActualScore, a.bedsActualScore }.Sum(Num);
            max += new[] { a.facilitiesMaxScore, a.estatesMaxScore, a.nursingMaxScore, a.environmentalMaxScore, a.portersMaxScore, a.bedsMaxScore }.Sum(Num);
        }
        return max > 0 ? 100 * actual / max : null;
    }
    static double Num(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
    public bool Fails(WardD w, IEnumerable<WardAreaAsnwered> areas) => Score(areas) is double s && s < TypeOf(w).Amber;

    /// <summary>The failing audit of the ward that no later re-audit has answered, if any.</summary>
    public Upload PendingReAudit(WardD w)
    {
        var failed = AuditsOf(w, "audit").LastOrDefault(u => Fails(w, u.Audit.WardArea));
        if (failed == null || AuditsOf(w, "reaudit").Any(u => u.Received > failed.Received)) return null;
        return failed;
    }

    // ---- users ----
    public IEnumerable<UserD> Users { get { lock (this) return D.Users.ToList(); } }
    public static string Hash(string password, string salt) =>
        Convert.ToBase64String(SHA1.HashData(Convert.FromBase64String(salt).Concat(Encoding.Unicode.GetBytes(password)).ToArray()));

    public (bool, string) Register(string first, string last, string email, string userName, string password)
    {
        if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password)) return (false, "A user name and a password are required.");
        lock (this)
        {
            if (D.Users.Any(u => string.Equals(u.UserName, userName.Trim(), StringComparison.OrdinalIgnoreCase)))
                return (false, $"The user name {userName.Trim()} is already taken.");
            var salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            var user = new UserD { Id = D.Users.Max(u => u.Id) + 1, UserName = userName.Trim(), FirstName = first, LastName = last, Email = email,
                Salt = salt, Hash = Hash(password, salt), Roles = ["eCAM_Auditor"], TrustAccess = true };
            D.Users.Add(user);
            Log(new { time = F(DateTime.Now), kind = "registration", user.Id, user.UserName, user.FirstName, user.LastName, user.Email });
            return (true, $"User {user.UserName} registered.");
        }
    }

    // ---- XML items: written as the app writes and reads them (no namespaces, no declaration), GZip of UTF-8 ----
    static readonly Dictionary<Type, XmlSerializer> serializers = new();
    static XmlSerializer Serializer(Type t)
    {
        lock (serializers)
        {
            if (serializers.TryGetValue(t, out var s)) return s;
            var o = new XmlAttributeOverrides();  // leave out the app's local database keys
            o.Add(typeof(EntityBase<long>), "Id", new XmlAttributes { XmlIgnore = true });
            o.Add(typeof(WardArea), "pkDMTFrequencyWardsId", new XmlAttributes { XmlIgnore = true });
            return serializers[t] = new XmlSerializer(t, o);
        }
    }
    public static string Xml(object o)
    {
        var ns = new XmlSerializerNamespaces(); ns.Add("", "");
        var sw = new StringWriter();
        using (var w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true })) Serializer(o.GetType()).Serialize(w, o, ns);
        return sw.ToString();
    }
    public static T Read<T>(string xml) => (T)Serializer(typeof(T)).Deserialize(new StringReader(xml));
    public static byte[] Zip(string xml)
    {
        var output = new MemoryStream();
        using (var zip = new GZipStream(output, CompressionMode.Compress, true)) zip.Write(Encoding.UTF8.GetBytes(xml));
        return output.ToArray();
    }
    public static string Unzip(byte[] data)
    {
        using var reader = new StreamReader(new GZipStream(new MemoryStream(data), CompressionMode.Decompress), Encoding.UTF8);
        return reader.ReadToEnd();
    }
    public static byte[] Item(object o) => Zip(Xml(o));
}
