// A replacement for the YouTube Data API, YouTube's results page and Google's suggestions and
// results pages, for running and testing TubeAmplify here. It serves on 127.0.0.1 and computes
// every answer from a JSON data file that it reads again on each request.
// Usage: PlatformServer.exe PORT DATAFILE
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class ChannelData
    {
        public string id, userName, title, publishedAt;
        public long viewCount, subscriberCount, videoCount, commentCount;
        public List<string> related = new List<string>();
    }

    public class VideoData
    {
        public string id, title, channelId, channelTitle, publishedAt;
        public long viewCount, likeCount, dislikeCount, commentCount;
        public List<string> tags = new List<string>();
        public List<string> related = new List<string>();
        // The region codes where the video shows on YouTube's results page; null shows it everywhere.
        public List<string> regions;
    }

    public class PlatformData
    {
        public List<ChannelData> channels = new List<ChannelData>();
        public List<VideoData> videos = new List<VideoData>();
    }

    /// <summary>
    /// Routes by path suffix, so one port serves every base address: .../channels, .../videos,
    /// .../v3/search (related videos), .../results (YouTube), .../complete/search (Google
    /// suggestions) and any other .../search (Google results).
    /// </summary>
    public class PlatformServer
    {
        private const int PageSize = 20;
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataPath;

        public PlatformServer(int port, string dataPath)
        {
            _dataPath = dataPath;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            new PlatformServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("Serving " + args[1] + " on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        /// <summary>
        /// No API key is checked here, while the YouTube Data API refuses a request that carries
        /// neither a key nor an OAuth token.
        /// </summary>
        private void Handle(HttpListenerContext ctx)
        {
            var q = ctx.Request.QueryString;
            var path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            var type = "application/json; charset=utf-8";
            string body;
            try
            {
                var data = JsonConvert.DeserializeObject<PlatformData>(File.ReadAllText(_dataPath));
                if (path.EndsWith("/channels"))
                    body = Channels(data, q);
                else if (path.EndsWith("/videos"))
                    body = Videos(data, q);
                else if (path.EndsWith("/v3/search"))
                    body = Related(data, q);
                else if (path.EndsWith("/complete/search"))
                    body = new JArray(q["q"], new JArray(Suggestions(data, q["q"] ?? ""))).ToString(Formatting.None);
                else if (path.EndsWith("/results") || path.EndsWith("/search"))
                {
                    type = "text/html; charset=utf-8";
                    body = path.EndsWith("/results") ? Results(data, q) : GoogleResults(data, q["q"]);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    body = "";
                }
            }
            catch (Exception e)
            {
                ctx.Response.StatusCode = 500;
                body = e.Message;
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private static string[] Split(string list)
        {
            return (list ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
        }

        /// <summary>
        /// Responses hold only the items array; the YouTube Data API's list responses also carry
        /// kind, etag and pageInfo around it.
        /// </summary>
        private static string Items(IEnumerable<JObject> items)
        {
            return new JObject { ["items"] = new JArray(items) }.ToString();
        }

        private static string Channels(PlatformData data, NameValueCollection q)
        {
            var parts = Split(q["part"]);
            var found = q["forUsername"] != null
                ? data.channels.Where(c => String.Equals(c.userName, q["forUsername"], StringComparison.OrdinalIgnoreCase))
                : Split(q["id"]).Select(id => data.channels.FirstOrDefault(c => c.id == id)).Where(c => c != null);
            return Items(found.Select(c =>
            {
                var item = new JObject { ["id"] = c.id };
                if (parts.Contains("snippet"))
                    item["snippet"] = JObject.FromObject(new { c.title, c.publishedAt });
                if (parts.Contains("statistics"))
                    item["statistics"] = JObject.FromObject(new { viewCount = c.viewCount.ToString(), subscriberCount = c.subscriberCount.ToString(), videoCount = c.videoCount.ToString(), commentCount = c.commentCount.ToString() });
                if (parts.Contains("brandingSettings"))
                    item["brandingSettings"] = new JObject { ["channel"] = new JObject { ["featuredChannelsUrls"] = new JArray(c.related) } };
                return item;
            }));
        }

        private static string Videos(PlatformData data, NameValueCollection q)
        {
            var parts = Split(q["part"]);
            return Items(Split(q["id"]).Select(id => data.videos.FirstOrDefault(v => v.id == id)).Where(v => v != null).Select(v =>
            {
                var item = new JObject { ["id"] = v.id };
                if (parts.Contains("snippet"))
                    item["snippet"] = JObject.FromObject(new { v.title, v.channelId, v.channelTitle, v.publishedAt, v.tags });
                if (parts.Contains("statistics"))
                    item["statistics"] = JObject.FromObject(new { viewCount = v.viewCount.ToString(), likeCount = v.likeCount.ToString(), dislikeCount = v.dislikeCount.ToString(), commentCount = v.commentCount.ToString() });
                return item;
            }));
        }

        private static string Related(PlatformData data, NameValueCollection q)
        {
            int max;
            // maxResults is used as given, with no upper bound; the API's default of 5 matches,
            // but the API accepts only values from 0 to 50.
            if (!int.TryParse(q["maxResults"], out max))
                max = 5;
            var video = data.videos.FirstOrDefault(v => v.id == q["relatedToVideoId"]);
            var related = (video == null ? new List<string>() : video.related)
                .Select(id => data.videos.FirstOrDefault(v => v.id == id)).Where(v => v != null).Take(max);
            return Items(related.Select(v => new JObject
            {
                ["id"] = new JObject { ["kind"] = "youtube#video", ["videoId"] = v.id },
                ["snippet"] = JObject.FromObject(new { v.title, v.channelId, v.channelTitle, v.publishedAt })
            }));
        }

        /// <summary>
        /// The videos whose title or one of whose tags holds the query, ignoring case, most views
        /// first.
        /// </summary>
        private static List<VideoData> Matching(PlatformData data, string query)
        {
            if (String.IsNullOrWhiteSpace(query))
                return new List<VideoData>();
            Func<string, bool> has = s => s != null && s.IndexOf(query.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
            return data.videos.Where(v => has(v.title) || v.tags.Any(has)).OrderByDescending(v => v.viewCount).ToList();
        }

        // Page N (0 when absent) holds matches 20N+1..20N+20, so GetRank's pages 0..5 count positions 1..120 without repeats.
        // With gl, the videos whose region list lacks that code are left out.
        private static string Results(PlatformData data, NameValueCollection q)
        {
            int page;
            int.TryParse(q["page"], out page);
            var gl = q["gl"];
            var links = Matching(data, q["search_query"])
                .Where(v => gl == null || v.regions == null || v.regions.Contains(gl, StringComparer.OrdinalIgnoreCase))
                .Skip(Math.Max(page, 0) * PageSize).Take(PageSize)
                .Select(v => "<div class=\"yt-lockup-thumbnail\"><a href=\"/watch?v=" + v.id + "\">" + WebUtility.HtmlEncode(v.title) + "</a></div>");
            return "<html><body>\n" + String.Join("\n", links) + "\n</body></html>";
        }

        private static string GoogleResults(PlatformData data, string query)
        {
            var links = Matching(data, query)
                .Select(v => "<div class=\"g\"><a href=\"https://www.youtube.com/watch?v=" + v.id + "\">" + WebUtility.HtmlEncode(v.title) + "</a></div>");
            return "<html><body>\n" + String.Join("\n", links) + "\n</body></html>";
        }

        /// <summary>
        /// Titles and tags, in lower case, that hold every word of the query: most viewed video
        /// first, distinct, at most 10.
        /// </summary>
        private static List<string> Suggestions(PlatformData data, string query)
        {
            var words = query.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return new List<string>();
            return data.videos.OrderByDescending(v => v.viewCount)
                .SelectMany(v => new[] { v.title }.Concat(v.tags))
                .Where(s => s != null).Select(s => s.ToLower())
                .Where(s => words.All(s.Contains)).Distinct().Take(10).ToList();
        }
    }
}
