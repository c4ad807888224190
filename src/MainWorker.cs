/*
 * Loads the watch list once, then prints one comma-joined line per command-line call: the call,
 * whether it is watched, its watch-list text and its LoTWUsers check.
 */
using System;

namespace ZalleDor
{
    public static class MainWorker
    {
        // This program's settings folder; the companion logger's folder stands beside it.
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\HI-QSO-Party";

        public static void Main(string[] args)
        {
            WatchList.OpenWatchListFile();
            foreach (string call in args)
            {
                // A null or empty lookup prints as an empty field, as in "N0NE,False,,False".
                Console.WriteLine(string.Join(",", call, WatchList.SearchWatchListBool(call), WatchList.SearchWatchList(call), LoTWUsers.CheckIfInList(call)));
            }
        }
    }
}
