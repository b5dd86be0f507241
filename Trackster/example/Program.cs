/*
 * Seeds the database named on the command line with sample channels and videos, reads them back to
 * the console and exports them to CSV. DatabasePath is set first because Globals builds the
 * connection string from it on every access, so every later library call uses that file. The
 * competitor videos need the ID returned for the own video, so that video is added before them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Trackster;

namespace TracksterExample
{
    /// <summary>
    /// Runs the library's calls on the database file named on the command line (default
    /// example.db): two channels with today's snapshot, a video-tab video with two competitors and
    /// three days of stats, the lists with their changes, and both CSV exports beside the file.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // The full path makes GetDirectoryName below return the real folder: for a bare
            // "example.db" it would return an empty string. The CSV files are written to that
            // folder.
            Globals.WatchDog.DatabasePath = Path.GetFullPath(args.Length > 0 ? args[0] : "example.db");
            var dir = Path.GetDirectoryName(Globals.WatchDog.DatabasePath);

            ChannelManager.InsertOrUpdateChannel(new List<ChannelManager.Channel>
            {
                new ChannelManager.Channel { Title = "My Channel", URL = "UCmychannel", Owner = ChannelManager.Owner.Self, Views = 12000, Subscriber = 300, TotalVideo = 12, TotalComments = 45, PublishAt = new DateTime(2019, 3, 1) },
                new ChannelManager.Channel { Title = "Rival Channel", URL = "UCrival", Owner = ChannelManager.Owner.Competitor, Views = 56000, Subscriber = 1200, TotalVideo = 40, TotalComments = 310, PublishAt = new DateTime(2017, 8, 9) }
            }, false);
            Console.WriteLine("Channels ({0}):", ChannelManager.GetChannelCount());
            foreach (var c in ChannelManager.GetChannels("asc", 1, int.MaxValue))
                Console.WriteLine("  {0} [{1}] views {2} ({3:+0;-0;0}), subscribers {4} ({5:+0;-0;0}), videos {6}", c.Title, c.Owner, c.Views, c.ChangeViews, c.Subscriber, c.ChangeSubscriber, c.TotalVideo);

            // Parent 0 marks the own video. Its ID then becomes the ParentID of both competitors,
            // so their queries depend on this insert.
            var mine = Add("vMine01", "How to tune a guitar", VideoManager.Owner.Self, 0, 1000, 1300, 1700);
            Add("vRival01", "Guitar tuning in 5 minutes", VideoManager.Owner.Competitor, mine.ID, 5000, 5400, 5900);
            Add("vRival02", "Tune your guitar by ear", VideoManager.Owner.Competitor, mine.ID, 800, 820, 850);
            var videos = VideoManager.GetVideosTabCollection(VideoManager.Owner.Self);
            // The competitor list is appended to the own list, so the count printed below covers
            // both queries.
            videos.AddRange(VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, mine.ID));
            Console.WriteLine("Videos ({0}):", videos.Count);
            foreach (var v in videos)
                Console.WriteLine("  {0} [{1}] views {2} ({3:+0;-0;0}, diff {4:+0;-0;0}), likes {5} ({6:+0;-0;0}), {7}", v.Title, v.owner, v.ViewCount, v.ChangeViews, v.ChangeViewsDiff, v.NumLikes, v.ChangeLikes, v.URL);

            var channelsCsv = Path.Combine(dir, "channels.csv");
            var videosCsv = Path.Combine(dir, "competition.csv");
            ChannelManager.ExportChannel(channelsCsv);
            VideoManager.ExportCompetitionVideos(videosCsv, mine.ID, mine.ID);
            Console.WriteLine("Wrote {0} and {1}", channelsCsv, videosCsv);
        }

        /// <summary>
        /// Adds a video-tab video with one stats row per day, the last of the views today.
        /// </summary>
        private static VideoManager.Video Add(string id, string title, VideoManager.Owner owner, int parent, params long[] views)
        {
            // The channel title is chosen to match one of the two channels stored above.
            var video = VideoManager.AddVideoTab(new VideoManager.Video { VideoID = id, Title = title, ChannelTitle = owner == VideoManager.Owner.Self ? "My Channel" : "Rival Channel", PublishAt = new DateTime(2021, 5, 6), owner = owner, ParentID = parent });
            // Each view count becomes one stats row, with the last row dated today. For three
            // counts, i = 0, 1 and 2 give AddDays(-2), -1 and 0. Integer division sets likes and
            // comments: 1700 views give 85 likes and 17 comments.
            for (var i = 0; i < views.Length; i++)
                VideoManager.AddVideoTabStats(new VideoManager.Video { ID = video.ID, ViewCount = views[i], NumLikes = views[i] / 20, CommentCount = views[i] / 100, AddOn = DateTime.Today.AddDays(i - views.Length + 1) });
            return video;
        }
    }
}
