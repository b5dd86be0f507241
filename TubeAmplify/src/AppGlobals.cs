using System.Collections.Generic;
using System.Drawing;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// What the windows share: the open dialogs, the main window, the account and its regions,
    /// and the formatting of counts and changes.
    /// </summary>
    public static class AppGlobals
    {
        /// <summary>
        /// The user's own channel: Id is its stored ID.
        /// </summary>
        public class UserAccount
        {
            public int Id;
            public ChannelManager.Channel Channel;
        }

        /// <summary>
        /// The font and colour of a change cell.
        /// </summary>
        public struct SetFontStyle
        {
            public Font font;
            public Color color;
        }

        public static Main Main;
        public static UserAccount Account;
        public static Dictionary<int, RegionManager.Region> dctregion = new Dictionary<int, RegionManager.Region>();

        public static AddVideo AddVideo;
        public static AddRegion AddRegion;
        public static AddKeyword AddKeyword;
        public static SuggestCompetitor SuggestCompetitor;
        public static SuggestKeyword SuggestKeyword;
        public static SuggestVideo SuggestVideo;
        public static LoadingWindow LoadingWindow;
        public static CompetingDetails CompetitorDetails;
        public static KeywordDetails KeywordDetails;
        public static VideoDetails VideoDetails;

        private static readonly Font Regular = new Font("Segoe UI", 9, FontStyle.Regular);
        private static readonly Font Bold = new Font("Segoe UI", 9, FontStyle.Bold);

        /// <summary>
        /// A count in short form: 1234567 gives "1.2M", 45600 gives "45.6K", 999 gives "999".
        /// </summary>
        public static string SetToMillion(long value)
        {
            if (System.Math.Abs(value) >= 1000000000)
            {
                return (value / 1000000000D).ToString("0.#") + "B";
            }
            if (System.Math.Abs(value) >= 1000000)
            {
                return (value / 1000000D).ToString("0.#") + "M";
            }
            if (System.Math.Abs(value) >= 1000)
            {
                return (value / 1000D).ToString("0.#") + "K";
            }
            return value.ToString();
        }

        /// <summary>
        /// A change above 0 shows bold green, below 0 bold red, and 0 regular black.
        /// </summary>
        public static SetFontStyle GetStyles(long change)
        {
            if (change > 0)
            {
                return new SetFontStyle { font = Bold, color = Color.Green };
            }
            if (change < 0)
            {
                return new SetFontStyle { font = Bold, color = Color.Red };
            }
            return new SetFontStyle { font = Regular, color = Color.Black };
        }

        /// <summary>
        /// The days a chart period asks for, one more than its name since a chart point is the
        /// change from the day before: "Week" gives 8. Any other text gives 1.
        /// </summary>
        public static int SetToDaysForChannel(string time)
        {
            switch (time)
            {
                case "Week": return 8;
                case "1 Month": return 31;
                case "3 Month": return 91;
                case "6 Month": return 181;
                case "Year": return 366;
                default: return 1;
            }
        }
    }
}
