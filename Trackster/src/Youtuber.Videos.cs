using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Trackster
{
    public static partial class Youtuber
    {
        /// <summary>
        /// The platform's videos related to the given one, with their counts, as competitors of
        /// the video row parentId. Empty when the request or the parse fails.
        /// </summary>
        public static List<VideoManager.Video> GetRelatedVideos(string videoId, int parentId)
        {
            var client = new RestClient(Globals.YoutubeApiAddress + "search");
            var search = new RestRequest();
            search.AddParameter("relatedToVideoId", videoId);
            search.AddParameter("key", "YOUR_YOUTUBE_API_KEY");
            search.AddParameter("type", "video");
            search.AddParameter("part", "snippet");
            search.AddParameter("maxResults", 50);
            search.Method = Method.GET;
            var ids = new List<string>();
            try
            {
                ids = JObject.Parse(client.Execute(search).Content)["items"].Select(x => x["id"]["videoId"].ToString()).ToList();
            }
            catch (Exception)
            {
            }
            var videos = ids.Count == 0 ? new List<VideoManager.Video>() : GetVideos(string.Join(",", ids));
            foreach (var video in videos)
            {
                video.ParentID = parentId;
                video.owner = VideoManager.Owner.Competitor;
            }
            return videos;
        }

        /// <summary>
        /// One video, from a watch URL (its v= value) or a bare ID, with its counts and AddOn set
        /// to now; null when the platform does not know it.
        /// </summary>
        public static VideoManager.Video GetVideo(string videoUrlOrId)
        {
            var id = videoUrlOrId.Contains("v=") ? videoUrlOrId.Substring(videoUrlOrId.IndexOf("v=") + 2).Split('&', '#')[0] : videoUrlOrId;
            return string.IsNullOrWhiteSpace(id) ? null : GetVideos(id.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// The videos with these comma separated IDs, in the platform's order.
        /// </summary>
        private static List<VideoManager.Video> GetVideos(string ids)
        {
            var videos = new List<VideoManager.Video>();
            var client = new RestClient(Globals.YoutubeApiAddress + "videos");
            var search = new RestRequest();
            search.AddParameter("id", ids);
            search.AddParameter("key", "YOUR_YOUTUBE_API_KEY");
            search.AddParameter("part", "snippet,statistics");
            search.Method = Method.GET;
            try
            {
                dynamic json = JObject.Parse(client.Execute(search).Content);
                foreach (var item in json.items)
                {
                    var video = new VideoManager.Video();
                    video.VideoID = item["id"];
                    video.Title = item["snippet"]["title"];
                    video.ChannelID = item["snippet"]["channelId"];
                    video.ChannelTitle = item["snippet"]["channelTitle"];
                    video.PublishAt = Convert.ToDateTime(item["snippet"]["publishedAt"]);
                    long.TryParse((string)item["statistics"]["viewCount"], out video.ViewCount);
                    long.TryParse((string)item["statistics"]["likeCount"], out video.NumLikes);
                    long.TryParse((string)item["statistics"]["dislikeCount"], out video.NumDislikes);
                    long.TryParse((string)item["statistics"]["commentCount"], out video.CommentCount);
                    video.AddOn = DateTime.Now;
                    videos.Add(video);
                }
            }
            catch (Exception)
            {
            }
            return videos;
        }
    }
}
