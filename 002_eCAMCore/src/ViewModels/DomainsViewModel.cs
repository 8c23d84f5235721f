/*
 * Produces the list of domains to show for the selected ward and entry period, reading cached
 * collections through the DataManager singleton. A first pass marks a domain Completed when its
 * audited rooms number at least its questionnaires. When questionnaires and completed records are
 * both cached, a second pass keeps only domains that still have a questionnaire without a
 * completed record for this ward and period. setHeaderPath writes the hospital and ward into the
 * shared header parameters.
 */
using System.Collections.Generic;
using System.Linq;

namespace eCAM.Core.ViewModels
{
  public class DomainsViewModel : BaseViewModel
  {
    public row SelectedWard { get; set; }
    public Hospital currentHospital { get; set; }
    public List<Models.Domains.Domain> GetDomains()
    {
      var domainsCollection = DataManager.Instance.getDomainsCollectionFromCache<Models.DomainsCollection.DomainsCollection>();
      var completedQuestionnaire = DataManager.Instance.getDomainsCollectionFromCache<Models.Domain.CompletedWardQuestionnaireCollection>();
      var questionnaireClass = DataManager.Instance.getDomainsCollectionFromCache<Models.Domain.QuestionnaireCollection>();
      if (domainsCollection != null && domainsCollection.Domains != null)
      {
        // Domains are ordered by sortOrder, and statuses are set on the list DeepCopy returns, not
        // on the cached collection.
        var Domains = DataManager.Instance.DeepCopy(domainsCollection.Domains.OrderBy(x => x.sortOrder).ToList()) as List<Models.Domains.Domain>;
        foreach (var SelectedDomain in Domains)
        {
          // An empty entryPeriod gives slot -1; non-numeric text makes int.Parse throw.
          var slotId = string.IsNullOrEmpty(SelectedWard.entryPeriod) ? -1 : int.Parse(SelectedWard.entryPeriod);
          var auditedRooms = DataManager.Instance.getAuditedRoomsForWardID(SelectedWard.pkWardId, "audit", slotId);
          // E.g. three audited rooms against three questionnaires marks the domain Completed; two
          // against three leaves its status unchanged.
          var AuditedQuestionCount = auditedRooms.Where(x => x.DomainId == SelectedDomain.pkDomainId).Count();
          var TotalQuestionCount = questionnaireClass?.Questionnaires?.Where(x => x.fkDomainId == SelectedDomain.pkDomainId).Count() ?? 0;
          // A domain with no questionnaires (or none cached) has a total of 0, so it is always
          // marked Completed, even with nothing audited.
          if (AuditedQuestionCount >= TotalQuestionCount)
          {
            SelectedDomain.CompletionStatus = (int)Models.Domain.CompletionStatus.Completed;
            continue;
          }
        }
        // If either collection is missing, every domain is returned, filtered by nothing.
        if (questionnaireClass != null && questionnaireClass.Questionnaires != null && completedQuestionnaire != null &&
            completedQuestionnaire.CompletedWardQuestionnaire != null)
        {
          var TempDomain = new List<Models.Domains.Domain>();
          var CompletedQuestionnaires = completedQuestionnaire.CompletedWardQuestionnaire;
          foreach (var SelectedDomain in Domains)
          {
            var TotalDomainQuestionnaires = DataManager.Instance.DeepCopy(questionnaireClass.Questionnaires.Where(x => x.fkDomainId == SelectedDomain.pkDomainId).OrderBy(x => x.sortOrder).ToList()) as List<Models.Questionnaire>;
            // Counts completed records for this domain's questionnaires whose entry period and
            // ward match the selection as strings; duplicate records each count.
            var CompletedDomainQuestionnaires = CompletedQuestionnaires.Where(x =>
            {
              if (TotalDomainQuestionnaires.Any(y => y.pkQuestionnaireId == x.fkQuestionnaireid))
              {
                if (x.fkEntryPeriodID.ToString() == SelectedWard.entryPeriod)
                {
                  return x.fkwardId.ToString() == SelectedWard.pkWardId;
                }
              }
              return false;
            }).Count();
            // E.g. four questionnaires with four matching records drops the domain; a domain with
            // no questionnaires is also dropped because 0 > 0 is false.
            if (TotalDomainQuestionnaires.Count() > CompletedDomainQuestionnaires)
            {
              TempDomain.Add(SelectedDomain);
              continue;
            }
          }
          // The kept domains stay in sortOrder and keep the statuses set in the first pass.
          Domains = TempDomain;
        }
        return Domains;
      }
      // Returned when the domains collection is not cached.
      return new List<Models.Domains.Domain>();
    }
    public bool setHeaderPath()
    {
      if (currentHospital == null)
      {
        return false;
      }
      DataManager.Instance.mCache.headerParams[1] = DataManager.Instance.mCache.BoardName;
      DataManager.Instance.mCache.headerParams[3] = currentHospital.hierarchyName;
      DataManager.Instance.mCache.headerParams[4] = SelectedWard.name;
      // Index 5 is cleared because no domain has been chosen at this level; index 6 is not touched
      // here.
      DataManager.Instance.mCache.headerParams[5] = "";
      return true;
    }
  }
}
