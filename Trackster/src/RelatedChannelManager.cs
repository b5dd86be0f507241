using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Trackster
{
    /// <summary>
    /// Finds the channels related to a channel through the platform's featured channels, for the
    /// suggested competitors.
    /// </summary>
    public static class RelatedChannelManager
    {
        /// <summary>
        /// A suggested channel. URL holds the platform's channel ID.
        /// </summary>
        public class Channel
        {
            public string URL;
            public string Title;
            public long ViewCount;
            public long TotalYoutubeVideos;
            public long SubscriberCount;
            public long CommentCount;
            public DateTime PublishAt;
        }

        public class RelatedData
        {
            public string Title;
            public Channel Channel;
        }

        /// <summary>
        /// The channel ID in a channel URL or ID. Channel IDs start with "UC"; anything else is a
        /// user name, resolved through the API ("" when unknown).
        /// </summary>
        public static string GetChannelId(string url)
        {
            var id = Globals.GetChannelString(url);
            return id.StartsWith("UC") ? id : ChannelManager.GetChannelIdFromUserName(id);
        }

        /// <summary>
        /// The channels the URL resolves to, with their counts; empty when none.
        /// </summary>
        public static List<Channel> GetChannelsFromURL(string url)
        {
            return ChannelManager.GetChannel(GetChannelId(url)).Select(c => new Channel
            {
                URL = c.URL,
                Title = c.Title,
                ViewCount = c.Views,
                TotalYoutubeVideos = c.TotalVideo,
                SubscriberCount = c.Subscriber,
                CommentCount = c.TotalComments,
                PublishAt = c.PublishAt
            }).ToList();
        }

        /// <summary>
        /// The featured channel IDs of one channel, empty when the request or the parse fails.
        /// </summary>
        private static List<string> GetFeaturedChannels(string channelId)
        {
            var client = new RestClient(Globals.YoutubeApiAddress + "channels");
            var search = new RestRequest();
            search.AddParameter("id", channelId);
            search.AddParameter("key", "YOUR_YOUTUBE_API_KEY");
            search.AddParameter("part", "brandingSettings");
            search.Method = Method.GET;
            try
            {
                var json = JObject.Parse(client.Execute(search).Content);
                var urls = json["items"]?.FirstOrDefault()?["brandingSettings"]?["channel"]?["featuredChannelsUrls"];
                if (urls != null)
                    return urls.Select(x => x.ToString()).ToList();
            }
            catch (Exception)
            {
            }
            return new List<string>();
        }

        /// <summary>
        /// Walks the featured channels breadth first from the given channel, yielding each related
        /// channel once (never the starting one) until `limit` have been yielded.
        /// </summary>
        public static IEnumerable<RelatedData> GetRelatedChannel(string channelIdOrUrl, int limit)
        {
            var start = GetChannelId(channelIdOrUrl);
            var seen = new HashSet<string> { start };
            var queue = new Queue<string>();
            queue.Enqueue(start);
            var count = 0;
            while (queue.Count > 0 && count < limit)
            {
                var ids = GetFeaturedChannels(queue.Dequeue()).Where(seen.Add).ToList();
                if (ids.Count == 0)
                    continue;
                foreach (var channel in GetChannelsFromURL(string.Join(",", ids)))
                {
                    queue.Enqueue(channel.URL);
                    yield return new RelatedData { Title = channel.Title, Channel = channel };
                    if (++count >= limit)
                        yield break;
                }
            }
        }
    }
}
