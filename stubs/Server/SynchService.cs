// Stand-in of the trust's web services: Synch.asmx (XmlSerializer SOAP, namespace http://tempuri.org/), which
// receives the compressed audits, and infectioncontrol.svc (WCF BasicHttpBinding, DataContract), which registers
// demo users. Uploads are decompressed, parsed, checked against the store and kept; the answer is
// ["true", message, "0"] or ["false", reason, code].
using System.ServiceModel;
using System.Xml.Serialization;
using eCAM.Core;
using Renralia.WCF.Synapse;
using Renralia.WCF.Synapse.VM;

namespace StandIn;

[ServiceContract(Namespace = "http://tempuri.org/")]
[XmlSerializerFormat]
public class SynchService(Store s)
{
    const string Op = "http://tempuri.org/";
    [OperationContract(Action = Op + "UploadeCAMAudit")] public string[] UploadeCAMAudit(int applicationId, byte[] audit, string fileName) => Receive("eCAM", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadDMTAudit")] public string[] UploadDMTAudit(int applicationId, byte[] audit, string fileName) => Receive("DMT", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadeFMTIAudit")] public string[] UploadeFMTIAudit(int applicationId, byte[] audit, string fileName) => Receive("FMTI", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadeCAMAuditToQueue")] public string[] UploadeCAMAuditToQueue(int applicationId, byte[] audit, string fileName) => Receive("eCAMQueue", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadDMTAuditToQueue")] public string[] UploadDMTAuditToQueue(int applicationId, byte[] audit, string fileName) => Receive("DMTQueue", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadMultipleDMTAudits")]
    [return: XmlArrayItem("ArrayOfString"), XmlArrayItem(NestingLevel = 1)]
    public string[][] UploadMultipleDMTAudits(int applicationId, byte[][] audit, string[] fileName) => Many("DMT", applicationId, audit, fileName);
    [OperationContract(Action = Op + "UploadMultipleDMTAuditsToQueue")]
    [return: XmlArrayItem("ArrayOfString"), XmlArrayItem(NestingLevel = 1)]
    public string[][] UploadMultipleDMTAuditsToQueue(int applicationId, byte[][] audit, string[] fileName) => Many("DMTQueue", applicationId, audit, fileName);

    /// <summary>Gives the ward (wardCode = its id) a new set of rooms to audit; answers how many, 0 for an unknown ward.</summary>
    [OperationContract(Action = Op + "ReScheduleWardRooms")]
    public int ReScheduleWardRooms(string wardCode)
    {
        var ward = s.D.Wards.FirstOrDefault(w => w.Id.ToString() == wardCode?.Trim());
        if (ward == null) return 0;
        lock (s) s.Reschedules[ward.Id] = s.Reschedules.GetValueOrDefault(ward.Id) + 1;
        s.Log(new { time = Store.F(DateTime.Now), kind = "reschedule", ward = ward.Id });
        return s.RoomsToAudit(ward, s.PeriodFor(ward)).Count;
    }

    string[][] Many(string kind, int appId, byte[][] audits, string[] names) =>
        (audits ?? []).Select((a, i) => Receive(kind, appId, a, names != null && i < names.Length ? names[i] : "")).ToArray();

    string[] Receive(string kind, int appId, byte[] data, string fileName)
    {
        var up = new Upload { Kind = kind, AppId = appId, FileName = fileName, Received = DateTime.Now };
        string[] answer;
        try
        {
            up.Xml = Store.Unzip(data ?? []);
            answer = kind == "FMTI" ? Questionnaire(up) : Audit(up);
        }
        catch (Exception e) { answer = ["false", "The upload could not be read: " + (e.InnerException ?? e).Message, "400"]; }
        lock (s)
        {
            if (answer[0] == "true" && s.Refusal.Count > 0)  // a refusal asked for through /stub/refuse
            {
                answer = ["false", "Refused on request", s.Refusal.Code];
                s.Refusal.Count--;
            }
            up.Answer = string.Join("|", answer);
            if (answer[0] == "true") s.Uploads.Add(up);
            else (up.Audit, up.Questionnaire) = (null, null);
        }
        s.Log(new { time = Store.F(up.Received), kind, appId, fileName, answer, xml = up.Xml });
        return answer;
    }

    string[] Audit(Upload up)
    {
        up.Audit = Store.Read<WardAudit>(up.Xml);
        var ward = s.D.Wards.FirstOrDefault(w => w.Id.ToString() == up.Audit.pkWardId);
        if (ward == null) return ["false", $"Ward {up.Audit.pkWardId} is not a ward of trust {s.D.Trust.Id}", "404"];
        var unknown = (up.Audit.WardArea ?? []).FirstOrDefault(a => !ward.Rooms.Any(r => r.Id.ToString() == a.pkWardAreaId));
        if (unknown != null) return ["false", $"Room {unknown.pkWardAreaId} is not a room of ward {ward.Id}", "404"];
        var score = Store.Score(up.Audit.WardArea);
        return ["true", $"{up.Audit.auditType} of {ward.Name} stored: {up.Audit.WardArea?.Length ?? 0} rooms" + (score is double d ? $", score {d:0.#}%" : ""), "0"];
    }

    string[] Questionnaire(Upload up)
    {
        var q = up.Questionnaire = Store.Read<eCAM.Core.Models.Questionnaire>(up.Xml);
        if (!s.D.Wards.Any(w => w.Id.ToString() == q.fkWardId)) return ["false", $"Ward {q.fkWardId} is not a ward of trust {s.D.Trust.Id}", "404"];
        if (!s.D.Domains.Any(d => d.Questionnaires.Any(x => x.Id == q.pkQuestionnaireId))) return ["false", $"Questionnaire {q.pkQuestionnaireId} is unknown", "404"];
        return ["true", $"Questionnaire {q.pkQuestionnaireId} of ward {q.fkWardId} stored", "0"];
    }
}

[ServiceContract(Namespace = "http://tempuri.org/", Name = "IInfectionControl")]
public class RegistrationService(Store s)
{
    [OperationContract(Action = "http://tempuri.org/IInfectionControl/RegisterUser", ReplyAction = "http://tempuri.org/IInfectionControl/RegisterUserResponse")]
    public InfectionControl_DemoUserRegistration RegisterUser(string FirstName, string LastName, string email, string username, string password, DemoType demoType)
    {
        var (registered, message) = s.Register(FirstName, LastName, email, username, password);
        return new InfectionControl_DemoUserRegistration { Registeredk__BackingField = registered, Messagek__BackingField = message };
    }
}
