namespace TubeAmplify
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Trackster;

    /// <summary>
    /// The refresh work from the platform that needs no window.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// The kinds of refresh the main window asks for.
        /// </summary>
        public enum Runner { Keyword, KeywodUpdateWitRegions, Video, VideoVideoTab, Channel }

        /// <summary>
        /// The keyword with keywordId, or with 0 every keyword of the keyword panel and of the
        /// competitor tab (top-level keywords followed by their children), each with its newest rank.
        /// </summary>
        public static List<KeywordManager.Keyword> GetKeywords(int keywordId = 0)
        {
            if (keywordId > 0)
            {
                return new List<KeywordManager.Keyword> { KeywordManager.GetKeyword(KeywordManager.KeywordBy.ID, keywordId) };
            }
            var keywords = new List<KeywordManager.Keyword>();
            foreach (var owner in new[] { KeywordManager.Owner.Myproject, KeywordManager.Owner.Competitor })
            {
                foreach (var k in KeywordManager.GetKeywordCollection(owner, int.MaxValue, 0, 0))
                {
                    keywords.Add(k);
                    keywords.AddRange(KeywordManager.GetKeywordCollection(owner, int.MaxValue, k.ID, k.ID));
                }
            }
            return keywords;
        }

        /// <summary>
        /// The platform's ID of the keyword's video; empty when the keyword has no video.
        /// </summary>
        public static string GetVideoID(KeywordManager.Keyword keyword)
        {
            return VideoManager.GetVideo(keyword.VideoID).VideoID ?? "";
        }

        /// <summary>
        /// Stores a new check of the keyword: its YouTube rank in the US and the given Google rank.
        /// </summary>
        public static KeywordManager.KeywordRank UpdateKeyword(KeywordManager.Keyword keyword, int googleRank)
        {
            var rank = KeywordManager.InsertKeywordRank(new KeywordManager.KeywordRank
            {
                KeywordID = keyword.ID,
                YTRank = Youtuber.GetRank(GetVideoID(keyword), keyword.Name, "US"),
                GORank = googleRank
            });
            KeywordManager.UpdateLastCheckOn(keyword.ID);
            return rank;
        }

        /// <summary>
        /// Adds the keyword's YouTube rank in each region to its newest check, when that check is
        /// from today (the keyword refresh runs first).
        /// </summary>
        public static void UpdateKeywordRegions(KeywordManager.Keyword keyword, IEnumerable<RegionManager.Region> regions)
        {
            if (keyword.KeyWordRank.ID == 0 || keyword.KeyWordRank.Date.Date != DateTime.Today)
            {
                return;
            }
            string videoId = GetVideoID(keyword);
            foreach (var r in regions)
            {
                KeywordManager.InsertKeywordRegion(new KeywordManager.RegionRank
                {
                    KeywordRankID = keyword.KeyWordRank.ID,
                    RegionID = r.RegionID,
                    Rank = Youtuber.GetRank(videoId, keyword.Name, r.RegionCode)
                });
            }
        }

        /// <summary>
        /// Stores today's counts of every video of the video table.
        /// </summary>
        public static void UpdateVideos(ChannelManager.Progress progress = null)
        {
            UpdateVideos(VideoManager.GetVideos("id", "desc", 0, int.MaxValue), VideoManager.AddVideoStats, progress);
        }

        /// <summary>
        /// Stores today's counts of the video tab's video with videoId, or with 0 of all its videos.
        /// </summary>
        public static void UpdateVideoTab(int videoId = 0, ChannelManager.Progress progress = null)
        {
            var videos = videoId > 0 ? new List<VideoManager.Video> { VideoManager.GetVideoTab(videoId) } : VideoManager.GetTabVideos("id", "desc", 0, int.MaxValue);
            UpdateVideos(videos, VideoManager.AddVideoTabStats, progress);
        }

        private static void UpdateVideos(List<VideoManager.Video> videos, Func<VideoManager.Video, bool> addStats, ChannelManager.Progress progress)
        {
            for (int i = 0; i < videos.Count; i++)
            {
                var fresh = Youtuber.GetVideo(videos[i].VideoID ?? "");
                if (fresh != null)
                {
                    fresh.ID = videos[i].ID;
                    addStats(fresh);
                }
                progress?.Invoke(i + 1, videos.Count, videos[i].Title);
            }
        }

        /// <summary>
        /// Fetches and stores the counts of the channel with channelId, or with 0 of every stored
        /// channel, filling in estimated days since each one's last snapshot.
        /// </summary>
        public static void UpdateChannels(int channelId = 0)
        {
            var channels = channelId > 0 ? new List<ChannelManager.Channel> { ChannelManager.GetChannelById(channelId) } : ChannelManager.GetChannels("asc", 1, int.MaxValue);
            // The platform answers at most 50 channels per request.
            for (int i = 0; i < channels.Count; i += 50)
            {
                ChannelManager.InsertOrUpdateChannel(channels.Skip(i).Take(50).ToList(), true, true);
            }
        }
    }
}
