using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Trackster
{
    /// <summary>
    /// Settings and small helpers shared by the managers. Each setting is read from the host
    /// program's config (appSettings) and may be set in code.
    /// </summary>
    public static class Globals
    {
        private static string Setting(string key, string fallback)
        {
            var value = ConfigurationManager.AppSettings[key];
            return String.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>
        /// Where the data lives: the database file's path, "DatabasePath" in the config.
        /// </summary>
        public static class WatchDog
        {
            public static string DatabasePath = Setting("DatabasePath", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TubeAmplify", "trackster.db"));

            public static string ConnectionString
            {
                get { return "Data Source=" + DatabasePath + ";"; }
            }
        }

        /// <summary>
        /// The base addresses of the video platform and Google.
        /// </summary>
        public static string YoutubeApiAddress = Setting("YoutubeApiAddress", "https://www.googleapis.com/youtube/v3/");
        public static string YoutubeAddress = Setting("YoutubeAddress", "https://www.youtube.com/");
        public static string GoogleSuggestAddress = Setting("GoogleSuggestAddress", "https://suggestqueries.google.com/complete/search");
        public static string GoogleSearchAddress = Setting("GoogleSearchAddress", "https://www.google.com/search");

        /// <summary>
        /// The amount added per day between the first and the last of the dates: the difference of
        /// the values divided by the whole days between them, 0 when no day lies between.
        /// </summary>
        public static double CalculateDiffAverage(List<DateTime> dates, List<long> values)
        {
            var days = (dates.Last().Date - dates.First().Date).TotalDays;
            if (days <= 0)
                return 0;
            return (values.Last() - values.First()) / days;
        }

        /// <summary>
        /// The channel ID or user name out of a channel URL such as
        /// "https://www.youtube.com/channel/ID" or ".../user/NAME"; a bare ID comes back as it is.
        /// </summary>
        public static string GetChannelString(string url)
        {
            var path = (url ?? "").Trim().Split('?', '#')[0];
            return path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? "";
        }
    }
}
