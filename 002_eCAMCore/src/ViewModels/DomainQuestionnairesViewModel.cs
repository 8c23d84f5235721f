/*
 * Builds what the audit screens show for one ward and domain, reading cached collections through
 * the DataManager singleton. GetQuestionnaires keeps the selected domain's questionnaires, drops
 * those already recorded complete for this ward and entry period, and marks the rest Completed or
 * Skipped from the audited rooms. GetQuestionnareQuestions turns one questionnaire into a WardArea
 * whose questions carry their default actions. CheckConditions decides whether sign-off may start,
 * and setHeaderPath writes header text into the shared cache. SelectedWard and SelectedDomain must
 * be set before any of these is called.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using eCAM.Core.Models;
using eCAM.Core.Models.Domain;
using eCAM.Core.Models.DomainsCollection;

namespace eCAM.Core.ViewModels
{
  public class DomainQuestionnairesViewModel : BaseViewModel
  {
    /// <summary>
    /// Type name of Audit eg: Planning, Change Quality etc
    /// </summary>
    public string AuditType = "audit";
    public row SelectedWard { get; set; }
    public Models.Domains.Domain SelectedDomain { get; set;}
    public Hospital currentHospital { get; set; }
    public List<Models.Questionnaire> GetQuestionnaires()
    {
      // Either collection may be missing from the cache; only the questionnaire collection is
      // required to return results.
      var questionnaireClass = DataManager.Instance.getDomainsCollectionFromCache<Models.Domain.QuestionnaireCollection>();
      var completedQuestionnaire = DataManager.Instance.getDomainsCollectionFromCache<Models.Domain.CompletedWardQuestionnaireCollection>();
      if (questionnaireClass != null && questionnaireClass.Questionnaires != null)
      {
        // Keeps only the selected domain's questionnaires, ordered by sortOrder, and works on the
        // list DeepCopy returns rather than on the cached collection.
        var Questionnaires = DataManager.Instance.DeepCopy(questionnaireClass.Questionnaires.Where(x => x.fkDomainId == SelectedDomain.pkDomainId).OrderBy(x => x.sortOrder).ToList()) as List<Models.Questionnaire>;
        if (completedQuestionnaire != null && completedQuestionnaire.CompletedWardQuestionnaire != null)
        {
          var CompletedQuestionnaires = completedQuestionnaire.CompletedWardQuestionnaire;
          // A questionnaire is dropped only when one completed record matches all three values,
          // with ids compared as strings; e.g. a record {questionnaire 5, period 2, ward 10}
          // removes questionnaire 5 only when entryPeriod is "2" and pkWardId is "10".
          Questionnaires = Questionnaires.Where(x => !CompletedQuestionnaires.Any(y =>
          {
            if (y.fkQuestionnaireid == x.pkQuestionnaireId)
            {
              if (y.fkEntryPeriodID.ToString() == SelectedWard.entryPeriod)
              {
                return y.fkwardId.ToString() == SelectedWard.pkWardId;
              }
            }
            return false;
          })).ToList();
        }
        // An empty entryPeriod maps to slot -1; non-numeric text makes int.Parse throw a
        // FormatException.
        var slotId = string.IsNullOrEmpty(SelectedWard.entryPeriod) ? -1 : int.Parse(SelectedWard.entryPeriod);
        var AuditRooms = DataManager.Instance.getAuditedRoomsForWardID(SelectedWard.pkWardId, AuditType, slotId);
        // For these rooms WardAreaID holds the questionnaire id as a string, which is how they are
        // matched below.
        var SelectedDomainRooms = AuditRooms.Where(x => x.DomainId == SelectedDomain.pkDomainId);
        foreach (var item in SelectedDomainRooms)
        {
          // Questionnaires removed above find no match, so their rooms are ignored; more than one
          // match makes SingleOrDefault throw.
          var questionnaire = Questionnaires.SingleOrDefault(x => x.pkQuestionnaireId.ToString() == item.WardAreaID && x.fkDomainId == SelectedDomain.pkDomainId);
          if (questionnaire != null)
          {
            // Questionnaires without an audited room keep the status they already had.
            questionnaire.CompletionStatus = item.bSkiped ? (int)Models.Domain.CompletionStatus.Skipped
                  : (int)Models.Domain.CompletionStatus.Completed;
          }
        }
        return Questionnaires;
      }
      // Returned when the questionnaire collection is not cached.
      return new List<Models.Questionnaire>();
    }



    /// <summary>
    /// Get Room Areas eg: Bed , Toilet
    /// </summary>
    public WardArea GetQuestionnareQuestions(Models.Questionnaire model)
    {
      var collection = DataManager.Instance.getDomainsQuestions();
      var defaultActionsCollection = DataManager.Instance.getDomainsQuestionsDefaultActions();
      // Questions are matched by comparing fkQuestionnaireId with the string form of the
      // questionnaire's id.
      var filtered = collection.Questions
        .Where(x=> x.fkQuestionnaireId== model.pkQuestionnaireId.ToString());
      WardArea wardArea = new WardArea() {
        pkWardAreaId = model.pkQuestionnaireId.ToString(),
        areaName = model.title
      };
      var areaQuestion = new List<AreaQuestion>();
      foreach (var question in filtered)
      {
        // Default actions are matched on the string form of the question id; none found gives the
        // question an empty Action array.
        var defaultAction = defaultActionsCollection.DefaultActions.Where(x=> x.fkQuestionId.ToString() == question.pkQuestionId);
        var actions = new List<ActionModel>();
        foreach (var item in defaultAction)
        {
          var action = new ActionModel() {
            ActionTitle = item.actionTitle,
            fkActionTypeId = item.fkActionTypeId.ToString(),
            pkDefaultActionId = item.pkDefaultActionId.ToString()
          };
          actions.Add(action);
        }
        // Action is overwritten on each call, so the question carries only the actions built here.
        question.Action = actions.ToArray();
        // Every question starts with severity, likelihood and active all set to "1".
        areaQuestion.Add(new AreaQuestion() {
          Question = question,
          severity = "1",
          likelihood = "1",
          active = "1"
        });
      }
      wardArea.AreaQuestion = areaQuestion.ToArray();
      return wardArea;
    }
    public WardArea GetDomainQuestions()
    {
      var collection = DataManager.Instance.getDomainsQuestions();
      var grouped = collection.Questions.GroupBy(x => x.fkQuestionnaireId);
      var wardAreaList = new List<WardArea>();
      
      foreach (var body in grouped)
      {
        
      }
      return null;
    }
    public bool CheckConditions(out string Title)
    {
      // Title is set before each check, so on false it holds the message for the check that
      // failed; on true it still holds the second message.
      Title = "Background task are still running , please try again in few seconds";
      if (IsBusy)
      {
        return false;
      }
      Title = "Must complete atleast 1 questionnare before you can proceed to the sign-off page";
      var slotId = string.IsNullOrEmpty(SelectedWard.entryPeriod) ? -1 : int.Parse(SelectedWard.entryPeriod);
      // True once any room of the selected domain has been audited for this ward and slot.
      if (DataManager.Instance.getAuditedRoomsForWardID(SelectedWard.pkWardId, AuditType, slotId).Where(x => x.DomainId == SelectedDomain.pkDomainId).Any())
      {
        return true;
      }
      return false;
    }
    public bool setHeaderPath()
    {
      // Without a hospital the header is left untouched and false is returned.
      if (currentHospital == null)
      {
        return false;
      }
      // Indices 1, 3, 4 and 5 are set and 6 is cleared, so headerParams needs at least seven
      // entries; 0 and 2 are left as they were.
      DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;
      DataManager.Instance.mCache.headerParams[3] = currentHospital.hierarchyName;
      DataManager.Instance.mCache.headerParams[4] = SelectedWard.name;
      DataManager.Instance.mCache.headerParams[5] = SelectedDomain.title;
      DataManager.Instance.mCache.headerParams[6] = "";
      return true;
    }
  }
}
