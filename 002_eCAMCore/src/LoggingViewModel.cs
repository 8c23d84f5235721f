/*
 * Loads and clears one of two stored logs and renders the loaded entries as an HTML table for
 * email. loggingIndex selects the log: 0 is failed audits and 1 is error logs. cleanAndReload
 * deletes the selected log through DataManager and then reloads it with getLogData, so LogData
 * always reflects the store after the delete. setHeaderPath separately writes the app title and
 * version into the shared header slots.
 */
using System;
using System.Collections.Generic;

namespace eCAM.Core
{
    public class DBMetaData
    {
        public string Date { get; set; }
        public string Data { get; set; }

        public DBMetaData()
        {
            
        }
    }

    public class LoggingViewModel
    {
        /// <summary>
        /// Null until getLogData runs. Afterwards it holds the list returned by DataManager.
        /// </summary>
        public List<DBMetaData> LogData;
        public int loggingIndex { get; set; }
        /// <summary>
        /// Any index other than 0 or 1 deletes nothing, and the reload leaves LogData as an empty
        /// list.
        /// </summary>
        public void cleanAndReload()
        {
            if (loggingIndex==0)
            {
                DataManager.Instance.deleteAllFailedAudits();
            }
            else if (loggingIndex == 1)
            {
                DataManager.Instance.deleteAllErrorLogs();
            }
            getLogData();
        }
        /// <summary>
        /// LogData is replaced with an empty list first, so for an unknown index it is empty rather
        /// than null, and htmlEmail then returns just the header row.
        /// </summary>
        public void getLogData()
        {
            LogData = new List<DBMetaData>();
            if (loggingIndex == 0)
            {
                LogData = DataManager.Instance.getFailedAudits();
            }
            else if (loggingIndex == 1)
            {
                LogData = DataManager.Instance.getErrorLogs();
            }
        }

        /// <summary>
        /// Requires headerParams to have at least six slots. Slot 0 becomes the title plus the
        /// version, for example version "2.1" gives "&lt;title&gt; Version v2.1", and slots 1 to 5
        /// are blanked.
        /// </summary>
        public void setHeaderPath(String version)
        {
            DataManager.Instance.mCache.headerParams[0] = AppConfigurations.ApplicationTitle + " Version v" + version;
            DataManager.Instance.mCache.headerParams[1] = "";
            DataManager.Instance.mCache.headerParams[2] = "";
            DataManager.Instance.mCache.headerParams[3] = "";
            DataManager.Instance.mCache.headerParams[4] = "";
            DataManager.Instance.mCache.headerParams[5] = "";
        }
        /// <summary>
        /// Returns null when nothing has been loaded, and a header-only table when the list is
        /// empty. Data is HTML-encoded, so quarantined XML shows as text.
        /// </summary>
        public string htmlEmail()
        {
            if (this.LogData == null)
                return null;
            var message = "<style type=\"text/css\">.tg  {border-collapse:collapse;border-spacing:0;border-color:#6c6c6c;}.tg td{font-family:Arial, sans-serif;font-size:14px;padding:20px 40px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#444;background-color:#F4F4F4;}.tg th{font-family:Arial, sans-serif;text-align: left;font-size:20px;font-weight:bold;padding:20px 20px;border-style:solid;border-width:0px;overflow:hidden;word-break:normal;border-color:#6c6c6c;color:#449A39;background-color:#e7e7e7;}.tg .tg-szh5{font-size:26px}.tg .tg-i0ck{font-size:20px;background-color:#ffffff;color:#000000}</style><table class=\"tg\" style=\"undefined;table-layout: fixed; width: 100%\"><colgroup><col style=\"width: 40%\"><col style=\"width: 60%\"></colgroup><tr><th class=\"tg-031e\">Date</th><th class=\"tg-031e\">Data</th></tr>";
            // Each entry becomes one row, with Date in the 40% column and Data in the 60% column,
            // and rows follow LogData order.
            foreach (var item in this.LogData)
            {
                message += "<tr><td class=\"tg-031e\">" + item.Date + "</td><td class=\"tg-031e\">" + System.Net.WebUtility.HtmlEncode(item.Data) + "</td></tr>";
            }
            message += "</table>";
            return message;
        }

    }
}
