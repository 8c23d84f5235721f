/*
 * Builds an HTML table that reports one ward area's audit. SetupData decompresses and deserializes
 * the area's questions into curWardArea. getTitlesString then pairs those questions with the saved
 * answers for the area, audit type and slot, producing one row per enabled answer. Each row holds
 * the question title followed by every rectification group's checked actions, comments and
 * embedded photos, then one Pass/Fail cell per group column. App flags pick both the table
 * template and which cells each row gets, so the two must stay in step. setHeaderPath uses the
 * same curWardArea to write the room's label into the shared header parameters.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Linq;

using eCAM.Core.Helpers;
using eCAM.Core.Models;

using eCAM.Core.Models.Evidence;

namespace eCAM.Core
{
    /// <summary>
    /// Holds the ward area being reported on, plus the audit type and slot used to find its saved
    /// answers. SetupData must succeed before getTitlesString or setHeaderPath runs, because both
    /// read curWardArea without a null check.
    /// </summary>
    public class AreaReportViewModel : BaseViewModel
    {
        /// <summary>
        /// Set by SetupData. Its AreaQuestion array is indexed in step with the non-domain answer
        /// rows in getTitlesString, and its room code and area name label both the table and the
        /// header.
        /// </summary>
        public WardArea curWardArea { get; set; }
        public int QuestionIndex { get; set; }
        public int curAreaIndex { get; set; }
        public DateTime dueDate{ get; set; }
        /// <summary>
        /// Passed with SlotId and the area's key to DataManager to find the audited answers; when
        /// that lookup finds nothing, getTitlesString returns the {ERROR} marker.
        /// </summary>
        public string AuditType { get; set; }
        public int SlotId { get; set; }

        public bool IsAndroid { get; set; }

        public int DomainId { get; set; }

        /// <summary>
        /// Returns true only when the bytes are non-null, decompress to a non-empty string and
        /// deserialize without throwing. Any exception is reported and logged and yields false;
        /// curWardArea is assigned only after a successful deserialization, so it keeps its
        /// previous value on failure.
        /// </summary>
        public bool SetupData(byte[] curWardAreaCompressed)
        {
          
            try
            {
                if(curWardAreaCompressed != null)
                {
                    string curWardAreaJson = DecompressByteArray(curWardAreaCompressed);
                
                    // An empty decompressed string counts as failure and is never passed to the
                    // deserializer.
                    if(!string.IsNullOrEmpty(curWardAreaJson))
                        curWardArea = JsonSerializerHelper.DeserializeObject<WardArea>(curWardAreaJson);
                    else
                        return false;
                }
                else
                    return false;
                
            }
            catch (Exception ex)
            {
                // Each failure goes both to ReportInsights and to the error log, with its message
                // and stack trace.
                DataManager.Instance.ReportInsights(ex);
                DataManager.Instance.saveErrorLog(ex.Message + " " + ex.StackTrace);
                return false;
            }


            return true;
        }

		/// <summary>
		/// Cell template shared by the title cell and every status cell. {TITLE} is replaced with
		/// markup that getTitlesString has already built, so that text goes in as HTML and is not
		/// encoded again.
		/// </summary>
		private const string strRow = "<td class=\"tg-031e\">{TITLE}</td>";

        /// <summary>
        /// Returns the full HTML table for curWardArea, or the literal {ERROR} when no audited
        /// answers exist for the area, audit type and slot. The template is chosen first, then each
        /// non-domain answer row with an enabled cell becomes one table row.
        /// </summary>
        public string getTitlesString()
        {
            // The flag checks run in sequence and each match overwrites strTable, so the last
            // matching flag wins. For example, with both SixRectifications and
            // IncludeEnvironmentalRectifications set, the Environmental template is used. The
            // choice is stored on the instance and stays in place for later calls in which no flag
            // matches.
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.SixRectifications))
            {
                strTable = strTableSixRectification;
            }
			if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FiveRectifications))
			{
				strTable = strTableFiveRectification;
			}
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly))
            {
                strTable = strTableQuatalin;
            }
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly))
            {
                strTable = strTableNursingOnly;
            }
            if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNurcingRectifigations))
            {
                strTable = strTableNoNurcing;
            }
			if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications))
			{
                // This fourth header is filled at call time from the Environmental localisation
                // key, whereas the template's other labels were read when the instance was
                // constructed.
                strTable = strTableEnvironmental.Replace("{FOURTHRECTNAME}", Localisation.LocalisationStrings[Localisation.localisation_Environmental_key]);
			}

            // Answers are looked up by area key, AuditType and SlotId. On a null result the
            // {ERROR} marker is returned on its own, with no template applied.
            AreaAudited roomAudited = DataManager.Instance.getAuditedAreaForWardAreaID(curWardArea.pkWardAreaId,AuditType,SlotId);
            if (roomAudited == null)
            {
                return "{ERROR}";
            }
			string ret = "";
			// iIndex counts every non-domain answer row, disabled ones included, so it stays
			// aligned with curWardArea.AreaQuestion.
			int iIndex = 0;
            // Domain rows are filtered out before counting, so AreaQuestion is matched only
            // against the non-domain rows, in their stored order.
            foreach (RoomQuestionnaireParams rqp in roomAudited.WardAreaData.Where(x=>!x.IsDomainData))
			{
				string row = "";

				if (!rqp.bEnabledCell)
				{
					// Skipping a disabled row without incrementing would shift every later row
					// onto the wrong question.
					iIndex++;
					continue;
				}

				// The title is HTML-encoded, so question text cannot add markup or extra </br>
				// tokens to the break count taken later.
				string titleText = WebUtility.HtmlEncode(rqp.strTitle);
				string FacilitiesRectifications = "";
				string EstatesRectifications = "";
				string NursingRectifications = "";
				string EnvironmentalRectifications = "";
				string PortersRectifications = "";
				string BedsRectifications = "";
				// Each group keeps its own count of the actions of its type seen so far, and that
				// count is the position of the action's checkbox in the group's btnCheckBoxes
				// list. For actions typed 1, 2, 1, the Facilities checkboxes read are 0 and 1, and
				// the Estates checkbox read is 0.
				int iFacilitiesIndex = 0;
				int iEstatesIndex = 0;
				int iNursingIndex = 0;
				int iEnvironmentalIndex = 0;
				int iPortersIndex = 0;
				int iBedsIndex = 0;

                // A row beyond the end of AreaQuestion gets a title with no actions, but it still
                // gets its status cells.
                if (curWardArea.AreaQuestion.Length > iIndex)
                {
                    // The type id string picks the group: 1 Facilities, 2 Estates, 3 Nursing, 4
                    // Environmental, 5 Porters, 6 Beds. When a group's Not flag on this row is
                    // non-zero, its actions are skipped entirely and its counter does not advance.
                    foreach (ActionModel actMod in curWardArea.AreaQuestion[iIndex].Question.Action)
                    {
                        //Facilities
                        if (actMod.fkActionTypeId == "1" && rqp.NotFacilities==0)
                        {
                            // The length check means a checkbox list shorter than the action list
                            // leaves the extra actions out instead of throwing. Each included
                            // action is prefixed with a break, and the counter advances whether or
                            // not the box is checked.
                            if (rqp.mFacilitiesData != null && rqp.mFacilitiesData.btnCheckBoxes.Count > iFacilitiesIndex && rqp.mFacilitiesData.btnCheckBoxes[iFacilitiesIndex])
                            {
                                FacilitiesRectifications = FacilitiesRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
                            }
                            iFacilitiesIndex++;
                        }

                        //Estates
                        if (actMod.fkActionTypeId == "2" && rqp.NotEstates == 0)
                        {
                            
                            if (rqp.mEstatesData != null && rqp.mEstatesData.btnCheckBoxes.Count > iEstatesIndex &&
                                    rqp.mEstatesData != null && rqp.mEstatesData.btnCheckBoxes[iEstatesIndex])
                            {
                                EstatesRectifications = EstatesRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
                                // Estates carries one comment per action, read with the same
                                // counter as its checkbox and appended after the action title as "
                                // - comment". Anything thrown while reading that list is logged
                                // and reported, and the action stays listed without its comment.
                                try
                                {
                                    if (!string.IsNullOrEmpty(rqp.strEstatesComments[iEstatesIndex]))
                                    {
                                        EstatesRectifications = EstatesRectifications + " - " + WebUtility.HtmlEncode(rqp.strEstatesComments[iEstatesIndex]);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
                                    DataManager.Instance.ReportInsights(ex);
                                }
                            }
                            iEstatesIndex++;
                        }

                        //Nursing
                        if (actMod.fkActionTypeId == "3" && rqp.NotNursing == 0)
                        {
                            // Nursing, Environmental, Porters and Beds follow the Facilities
                            // pattern: checkbox read at the group's counter, title encoded,
                            // counter advanced for every action of that type.
                            if (rqp.mNursingData != null && rqp.mNursingData.btnCheckBoxes.Count > iNursingIndex &&
                                rqp.mNursingData.btnCheckBoxes[iNursingIndex])
                            {
                                NursingRectifications = NursingRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
                            }
                            iNursingIndex++;
                        }

						//Environmental
						if (actMod.fkActionTypeId == "4" && rqp.NotEnvironmental == 0)
						{
                            if (rqp.mEnvironmentalData != null && rqp.mEnvironmentalData.btnCheckBoxes.Count > iEnvironmentalIndex &&
                                rqp.mEnvironmentalData.btnCheckBoxes[iEnvironmentalIndex])
							{
								EnvironmentalRectifications = EnvironmentalRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
							}
							iEnvironmentalIndex++;
						}

						//PortersRectifications
                        if (actMod.fkActionTypeId == "5" && rqp.NotPorters == 0)
						{
							if (rqp.mPortersData != null && rqp.mPortersData.btnCheckBoxes.Count > iPortersIndex &&
								rqp.mPortersData.btnCheckBoxes[iPortersIndex])
							{
								PortersRectifications = PortersRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
							}
							iPortersIndex++;
						}
						//Beds
                        if (actMod.fkActionTypeId == "6" && rqp.NotBeds == 0)
						{
							if (rqp.mBedsData != null && rqp.mBedsData.btnCheckBoxes.Count > iBedsIndex &&
								rqp.mBedsData.btnCheckBoxes[iBedsIndex])
							{
                                BedsRectifications = BedsRectifications + "</br>" + WebUtility.HtmlEncode(actMod.ActionTitle);
							}
							iBedsIndex++;
						}
                    }
                }
				//End of Q&A
				if (!string.IsNullOrEmpty(FacilitiesRectifications))
				{
					// The heading is added only when at least one action of the group was checked.
					// The group's single comment string is appended after the list, and an empty
					// comment adds nothing.
					FacilitiesRectifications = "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + " Rectifications</b>" + FacilitiesRectifications;
                    // Anything thrown while appending the comment is logged and reported, and the
                    // row is still built.
                    try
                    {
                        if(!string.IsNullOrEmpty(rqp.strFacilitiesComments))
                        {
                            FacilitiesRectifications = FacilitiesRectifications + "</br>" + WebUtility.HtmlEncode(rqp.strFacilitiesComments);
                        }
                    }
                    catch(Exception ex)
                    {
						DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
						DataManager.Instance.ReportInsights(ex);
                    }
				}
				if (!string.IsNullOrEmpty(NursingRectifications))
				{
					NursingRectifications = "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + " Rectifications</b>" + NursingRectifications;
					try
					{
						if (!string.IsNullOrEmpty(rqp.strNursingComments))
						{
							NursingRectifications = NursingRectifications + "</br>" + WebUtility.HtmlEncode(rqp.strNursingComments);
						}
					}
					catch (Exception ex)
					{
						DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
						DataManager.Instance.ReportInsights(ex);
					}
				}
				if (!string.IsNullOrEmpty(EnvironmentalRectifications))
				{
					EnvironmentalRectifications = "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Environmental_key] + " Rectifications</b>" + EnvironmentalRectifications;
					try
					{
						if (!string.IsNullOrEmpty(rqp.strEnvironmentalComments))
						{
							EnvironmentalRectifications = EnvironmentalRectifications + "</br>" + WebUtility.HtmlEncode(rqp.strEnvironmentalComments);
						}
					}
					catch (Exception ex)
					{
						DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
						DataManager.Instance.ReportInsights(ex);
					}
				}
				if (!string.IsNullOrEmpty(PortersRectifications))
				{
					PortersRectifications =  "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Porters_key] + " Rectifications</b>" + PortersRectifications;
					try
					{
						if (!string.IsNullOrEmpty(rqp.strPortersComments))
						{
							PortersRectifications = PortersRectifications + "</br>" + WebUtility.HtmlEncode(rqp.strPortersComments);
						}
					}
					catch (Exception ex)
					{
						DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
						DataManager.Instance.ReportInsights(ex);
					}
				}
				if (!string.IsNullOrEmpty(BedsRectifications))
				{
					BedsRectifications = "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Beds_key] + " Rectifications</b>" + BedsRectifications;
					try
					{
						if (!string.IsNullOrEmpty(rqp.strBedsComments))
						{
                            BedsRectifications = BedsRectifications + "</br>" + WebUtility.HtmlEncode(rqp.strBedsComments);
						}
					}
					catch (Exception ex)
					{
						DataManager.Instance.saveErrorLog(ex.Message + ex.StackTrace);
						DataManager.Instance.ReportInsights(ex);
					}
				}

				if (!string.IsNullOrEmpty(EstatesRectifications))
				{
					// Estates gets only the heading here, because its comments were already
					// attached to each action.
					EstatesRectifications = "</br></br><b>" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + " Rectifications</b>" + EstatesRectifications;
				}

                // Every embedded photo is given this fixed 460 by 320 size, whatever its stored
                // dimensions.
                int iDesiredWidth = 460;
                int iDesiredHeight = 320;
                // Photos are appended after any heading and comment. They are added even when the
                // group had no checked actions, and then they appear without a heading. Empty GUID
                // strings are skipped; a non-empty string that Guid.Parse rejects throws, and
                // nothing in this method catches it.
                if (rqp.imgFacilities != null && rqp.imgFacilities.Any())
                {
                    foreach (string strGUID in rqp.imgFacilities)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            // The stored Data follows a "data:image/png;base64, " prefix as the
                            // img source, so it must already hold base64 text.
                            FacilitiesRectifications = FacilitiesRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }
                // Estates photos come after the per-action comments and follow the same rules as
                // Facilities photos.
                if (rqp.imgEstates != null && rqp.imgEstates.Any())
                {
                    foreach (string strGUID in rqp.imgEstates)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            EstatesRectifications = EstatesRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }
                if (rqp.imgNursing != null && rqp.imgNursing.Any())
                {
                    foreach (string strGUID in rqp.imgNursing)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            NursingRectifications = NursingRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }
                if (rqp.imgEnvironmental != null && rqp.imgEnvironmental.Any())
                {
                    foreach (string strGUID in rqp.imgEnvironmental)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            EnvironmentalRectifications = EnvironmentalRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }
                if (rqp.imgPorters != null && rqp.imgPorters.Any())
                {
                    foreach (string strGUID in rqp.imgPorters)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            PortersRectifications = PortersRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }
                if (rqp.imgBeds != null && rqp.imgBeds.Any())
                {
                    foreach (string strGUID in rqp.imgBeds)
                    {
                        if (!string.IsNullOrEmpty(strGUID))
                        {
                            Guid imageEvGuid = Guid.Parse(strGUID);
                            ImageEvidence photoEvidence = DataManager.Instance.GetImageEvidence(imageEvGuid);
                            BedsRectifications = BedsRectifications + "</br></br><img src=\"" + string.Format("{0}{1}", "data:image/png;base64, ", photoEvidence.Data) + "\"height=\"" + iDesiredHeight.ToString() + "\" width=\"" + iDesiredWidth.ToString() + "\">";

                        }
                    }
                }

				// Under the title, the groups always appear in this order: Facilities, Estates,
				// Nursing, Environmental, Porters, Beds, whatever order the columns use.
				titleText = titleText + FacilitiesRectifications + EstatesRectifications + NursingRectifications + EnvironmentalRectifications + PortersRectifications + BedsRectifications;

				// overlength is the number of </br> tokens in the finished title cell. Example:
				// one checked Facilities action plus a Facilities comment gives two breaks before
				// the heading, one before the action and one before the comment, so 4.
				int overlength = Regex.Matches(titleText, "</br>").Count;

			    // Each group's expanded flag becomes its status text: "True" is turned into Fail
			    // and "False" into Pass, each preceded by two tabs.
			    string strFacilitiesValue= rqp.bFacilitiesExpanted.ToString();
                string strEstatesValue = rqp.bEstatesExpanted.ToString();
                string strNursingValue = rqp.bNursingExpanted.ToString();
                string strEnvironmentalValue = rqp.bEnvironmentalExpanted.ToString();
                string strPortersValue = rqp.bPortersExpanted.ToString();
                string strBedsValue = rqp.bBedsExpanted.ToString();

                // A group with its Not flag equal to 1 gets an empty status cell instead of Pass
                // or Fail; only the value 1 blanks it.
                if (rqp.NotEstates == 1)
                    strEstatesValue = "";

                if (rqp.NotFacilities == 1)
                    strFacilitiesValue = "";

                if (rqp.NotNursing == 1)
                    strNursingValue = "";

                if (rqp.NotEnvironmental == 1)
                    strEnvironmentalValue = "";

                if (rqp.NotPorters == 1)
                    strPortersValue = "";

                if (rqp.NotBeds == 1)
                    strBedsValue = "";

                // Replacing within an empty string leaves it empty, so blanked cells stay blank
                // apart from the padding below.
                strFacilitiesValue = strFacilitiesValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");
				strEstatesValue = strEstatesValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");
                strNursingValue = strNursingValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");
				strEnvironmentalValue = strEnvironmentalValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");
				strPortersValue = strPortersValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");
				strBedsValue = strBedsValue.Replace("True", "\t\tFail").Replace("False", "\t\tPass");

				// Every status cell, shown or not, gets one </br> per break in the title. With
				// overlength 4, a Pass cell becomes the two tabs, Pass and four breaks.
				for (int i = 0; i < overlength; i++)
				{
					strFacilitiesValue += "</br>";
					strEstatesValue += "</br>";
					strNursingValue += "</br>";
					strEnvironmentalValue += "</br>";
					strPortersValue += "</br>";
					strBedsValue += "</br>";
				}

				// The title cell comes first. The cells that follow must match the headers of the
				// chosen template, in the same order.
				row +=  strRow.Replace("{TITLE}", titleText);
                // In nursing-only mode the single status column holds the Nursing value; every
                // other mode starts with Facilities.
                if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly))
                {
					row += strRow.Replace("{TITLE}", strNursingValue);
                }
                else
                {
					row += strRow.Replace("{TITLE}", strFacilitiesValue);
                }
                // Six-group mode adds the remaining five groups in its header's order: Estates,
                // Nursing, Environmental, Porters, Beds.
                if(DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.SixRectifications) && !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly))
                {
                    row += strRow.Replace("{TITLE}", strEstatesValue);
                    row += strRow.Replace("{TITLE}", strNursingValue);
					row += strRow.Replace("{TITLE}", strEnvironmentalValue);
					row += strRow.Replace("{TITLE}", strPortersValue);
					row += strRow.Replace("{TITLE}", strBedsValue);
                }
                // Five-department mode adds Estates, Nursing, Porters and Beds after Facilities,
                // as its header lists them. The default branch below runs only when no other mode
                // has added its cells.
                if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FiveRectifications) && !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly))
				{
					row += strRow.Replace("{TITLE}", strEstatesValue);
					row += strRow.Replace("{TITLE}", strNursingValue);
					row += strRow.Replace("{TITLE}", strPortersValue);
					row += strRow.Replace("{TITLE}", strBedsValue);
				}
                else if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.FacilitiesRectificationsOnly) && !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.NursingRectificationsOnly) && !DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.SixRectifications))
                {
					// On the default path Estates is always added, then Nursing unless hidden and
					// Environmental when included. This gives Facilities, Estates, Nursing for the
					// default template and Facilities, Estates, Nursing, Environmental for the
					// Environmental one.
					row += strRow.Replace("{TITLE}", strEstatesValue);
                    // The Facilities and Estates header has no Nursing column.
                    if (!DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.HideNurcingRectifigations))
                    {
						row += strRow.Replace("{TITLE}", strNursingValue);
                    }

                    // This cell fills the {FOURTHRECTNAME} column of the Environmental template.
                    if (DBConstants.AppFlags.Contains(DBConstants.eCAMAppFlags.IncludeEnvironmentalRectifications))
                    {
						row += strRow.Replace("{TITLE}", strEnvironmentalValue);
                    }
                }
				// Each row becomes its own tr element, and rows are concatenated in answer order.
				row = "<tr>\n" + row + "</tr>\n";

				ret += row;
				// Incremented for enabled rows as well, so the next row reads the next question.
				iIndex++;
			}

			// Rows are inserted first. Then {ROOMNAME} becomes the HTML-encoded area name and room
			// code, joined by a space, in the header's first cell.
			ret = strTable.Replace("{ROWS}",ret).Replace("{ROOMNAME}", WebUtility.HtmlEncode(curWardArea.areaName + " " + curWardArea.roomCode));

			return ret;
        }

		/// <summary>
		/// Moves the entries at positions 3 and 4 of the cached header parameters down one slot,
		/// discarding the old entry at 2, then writes this room's label into position 4.
		/// headerParams must hold at least five entries. Each call shifts again, so a second call
		/// moves the first call's room label to position 3.
		/// </summary>
		public void setHeaderPath()
        {
            DataManager.Instance.mCache.headerParams[2] = DataManager.Instance.mCache.headerParams[3];
            DataManager.Instance.mCache.headerParams[3] = DataManager.Instance.mCache.headerParams[4];
            DataManager.Instance.mCache.headerParams[4] = "Room: " + curWardArea.roomCode + " - " + curWardArea.areaName;
        }

		/// <summary>
		/// Default template with the room column at 50% and columns for Facilities, Estates and
		/// Nursing; it stays in use until a flag selects another. Its labels are read from
		/// Localisation.LocalisationStrings when the instance is constructed, because this is an
		/// instance field initializer, so a later language change does not reach them.
		/// getTitlesString fills {ROWS} and {ROOMNAME}.
		/// </summary>
		private string strTable = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n"+
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n"+
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n"+
								  ".tg .tg-szh5{font-size:26px}\n"+
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n"+
								  "</style>\n"+
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n"+
								  "<colgroup>\n"+
								  "<col style=\"width: 50%\">\n"+
								  "<col style=\"width: 16%\">\n"+
								  "<col style=\"width: 16%\">\n"+
								  "<col style=\"width: 16%\">\n"+
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + "</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + "</th>\n" +
								  "  </tr>\n" +
                                  "{ROWS}</table>";

         /// <summary>
         /// Two-column template, room plus Facilities, chosen by FacilitiesRectificationsOnly; rows
         /// then carry only the Facilities status cell.
         /// </summary>
         private string strTableQuatalin = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
								  ".tg .tg-szh5{font-size:26px}\n" +
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
								  "</style>\n" +
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
								  "<colgroup>\n" +
								  "<col style=\"width: 80%\">\n" + 
                                  "<col style=\"width: 16%\">\n"+
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
                                  "  </tr>\n" +
                                  "{ROWS}</table>";

        /// <summary>
        /// Two-column template, room plus Nursing, chosen by NursingRectificationsOnly; rows put
        /// the Nursing value in its one status column.
        /// </summary>
        private string strTableNursingOnly = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
								  ".tg .tg-szh5{font-size:26px}\n" +
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
								  "</style>\n" +
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
								  "<colgroup>\n" +
								  "<col style=\"width: 80%\">\n" +
                                  "<col style=\"width: 16%\">\n" +
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + "</th>\n" +
								  "  </tr>\n" +
								  "{ROWS}</table>";

		/// <summary>
		/// Five-column template whose last header is the {FOURTHRECTNAME} placeholder, replaced
		/// with the Environmental label when selected. It matches the default row layout with the
		/// Environmental cell added.
		/// </summary>
		private string strTableEnvironmental = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
								  ".tg .tg-szh5{font-size:26px}\n" +
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
								  "</style>\n" +
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
								  "<colgroup>\n" +
								  "<col style=\"width: 39%\">\n" +
								  "<col style=\"width: 15%\">\n" +
								  "<col style=\"width: 14%\">\n" +
								  "<col style=\"width: 14%\">\n" +
                                  "<col style=\"width: 21.2%\">\n" +
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + "</th>\n" +
                                  "    <th class=\"tg-031e\">{FOURTHRECTNAME}</th>\n" +
								  "  </tr>\n" +
								  "{ROWS}</table>";


        /// <summary>
        /// Seven columns: the room plus all six groups, in the order the SixRectifications branch
        /// writes its cells.
        /// </summary>
        private string strTableSixRectification = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
								  ".tg .tg-szh5{font-size:26px}\n" +
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
								  "</style>\n" +
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
								  "<colgroup>\n" +
								  "<col style=\"width: 39%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 10%\">\n" +
								  "<col style=\"width: 10%\">\n" +
                                  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 10%\">\n" +
								  "<col style=\"width: 10%\">\n" +
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + "</th>\n" +
                                  " <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Environmental_key] + "</th>\n" +
								  " <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Porters_key] + "</th>\n" +
                                  " <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Beds_key] + "</th>" +
                                  "</tr>\n" +
								  "{ROWS}</table>";

		/// <summary>
		/// Six columns: the room plus every group except Environmental, in the order the
		/// FiveRectifications branch writes them.
		/// </summary>
		private string strTableFiveRectification = "<style type=\"text/css\">\n" +
								  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
								  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
								  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
								  ".tg .tg-szh5{font-size:26px}\n" +
								  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
								  "</style>\n" +
								  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
								  "<colgroup>\n" +
								  "<col style=\"width: 39%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "<col style=\"width: 13%\">\n" +
								  "</colgroup>\n" +
								  "  <tr>\n" +
								  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + "</th>\n" +
								  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Nursing_key] + "</th>\n" +
								  " <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Porters_key] + "</th>\n" +
								  " <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Beds_key] + "</th>" +
								  "</tr>\n" +
								  "{ROWS}</table>";

        /// <summary>
        /// Three columns: the room plus Facilities and Estates, matching the default row layout
        /// when Nursing is hidden and Environmental is not included.
        /// </summary>
        private string strTableNoNurcing = "<style type=\"text/css\">\n" +
                                  ".tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}\n" +
                                  ".tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;text-align: left;}\n" +
                                  ".tg th{font-family:Arial, sans-serif;text-align: left;font-size:19px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}\n" +
                                  ".tg .tg-szh5{font-size:26px}\n" +
                                  ".tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}\n" +
                                  "</style>\n" +
                                  "<table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\">\n" +
                                  "<colgroup>\n" +
                                  "<col style=\"width: 50%\">\n" +
								  "<col style=\"width: 25%\">\n" +
								  "<col style=\"width: 25%\">\n" +
                                  "</colgroup>\n" +
                                  "  <tr>\n" +
                                  "    <th class=\"tg-031e\">{ROOMNAME}</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Facilities_key] + "</th>\n" +
                                  "    <th class=\"tg-031e\">" + Localisation.LocalisationStrings[Localisation.localisation_Estates_key] + "</th>\n" +
								  "  </tr>\n" +
								  "{ROWS}</table>";
    }
}
