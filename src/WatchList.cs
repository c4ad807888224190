/*
 * Loads callsigns and their descriptions from a comma-delimited text file into a shared static
 * list, then answers lookups against it. OpenWatchListFile must run before either search method,
 * since both read the list it clears and refills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string watchListFile = MainWorker.userPathSettings;
            // The folder is found by swapping "HI-QSO-Party" for "ACLog" in the user settings
            // path. If that folder is missing, the method returns before clearing, so earlier
            // records stay.
            watchListFile = watchListFile.Replace("HI-QSO-Party", "ACLog");
            if (!ApplicationPath.DirectoryExists(watchListFile)) return;


            watchListFile += @"\WatchList.txt";

            try
            {
                // Cleared before the existence check, so a missing file leaves the list empty.
                WatchListRecords.WatchlistRecords.Clear();
                
                if (ApplicationPath.FileExists(watchListFile))
                {
                    foreach (string WatchListln in FileFunctions.ReadAsciiFile(watchListFile, true))
                    {
                        VariablesWatchListRecords watchListRecord = new VariablesWatchListRecords();
                        // The first field is the call and the second the description. A line with
                        // fewer than two fields throws, the message box shows, and the lines read
                        // so far stay loaded.
                        List<string> data = StringFunctions.ParseCommaDelimitedData(WatchListln);
                        watchListRecord.Call = data[0];
                        watchListRecord.Description = data[1];
                        WatchListRecords.WatchlistRecords.Add(watchListRecord);
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static string SearchWatchList(string Callsign)
        {
            // Returns the first record whose call matches exactly, case included, or an empty
            // string if none does.
            VariablesWatchListRecords CallsignInfo = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);
            if (CallsignInfo != null)
            {
                return CallsignInfo.Description;
            }

            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                // Uses the same exact match as SearchWatchList; any exception yields false.
                VariablesWatchListRecords CallsignInfo = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);
                if (CallsignInfo != null)
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
    }

    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }

    public class VariablesWatchListRecords
    {   
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }
}
