/*
 * Stores and reads tracked videos and their daily count snapshots in a SQLite database, using two
 * parallel table pairs: video with vidstats, and videotab with vidtabstats. Add methods insert a
 * video row and read back its new ID. The stats methods store one snapshot per video and day,
 * updating that day's row when it already exists. Read methods load video rows, fetch their
 * snapshots in one query, and use the newest three snapshots to derive current counts, the change
 * since the previous snapshot and the difference between the last two changes. Static lists cache
 * whole collections, and the add, stats and delete methods set the caches of their table pair to
 * null so the next getter reloads them. Chart methods return one point per snapshot for a video
 * and its children, and an export writes tab videos to a CSV file.
 */
using AngleSharp.Html.Parser;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Trackster
{
    /// <summary>
    /// All members used by callers are static and share the static caches below, so a cleared cache
    /// affects every caller at once. The methods on the video/vidstats pair and the
    /// videotab/vidtabstats pair run the same SQL on different tables, so a change to one side
    /// usually has to be made on the other.
    /// </summary>
    public class VideoManager
    {
        #region "Variables"
        /// <summary>
        /// Owner is stored in the owner column as its member name through ToString and is read back
        /// with Enum.Parse in ReadVideo. Renaming or removing a member makes existing rows holding
        /// the old name throw on read.
        /// </summary>
        public enum Owner
        {
            Self,
            Competitor
        }
        /// <summary>
        /// Mixes three sources: columns of a video or videotab row, counts copied from that video's
        /// newest stats row, and change fields derived from its newest two or three stats rows.
        /// Fields a method does not fill keep their defaults (0, null or DateTime.MinValue).
        /// </summary>
        public class Video
        {
            public int ID;
            public string Title;
            /// <summary>
            /// ReadVideo sets this to the watch link built from the url column. The chart methods
            /// instead store the raw url column here.
            /// </summary>
            public string URL;
            public DateTime PublishAt;
            public long ViewCount;
            public long CommentCount;
            public long FavoriteCount;
            public double Rating;
            public string Description;
            public string ChannelID;
            public string ChannelTitle;
            public long NumLikes;
            public long NumDislikes;
            public string Thumbnail;
            /// <summary>
            /// Holds the url column as stored, without any link prefix. AddVideo and AddVideoTab
            /// trim it and write it to the url column, and the lookups match on it.
            /// </summary>
            public string VideoID;
            public Owner owner;
            /// <summary>
            /// ID of the parent row in the same table, or 0. The delete and chart methods follow
            /// this field only one level down, and the export treats 0 as the user's own video.
            /// </summary>
            public int ParentID;
            /// <summary>
            /// Newest snapshot count minus the one before it. The previous snapshot is the previous
            /// stored day, not necessarily the day before.
            /// </summary>
            public long ChangeViews;
            public long ChangeLikes;
            public long ChangeDislikes;
            public long ChangeComments;
            /// <summary>
            /// Latest change minus the change before it. For example, views of 150, 120 and 100
            /// (newest first) give 30 − 20 = 10. With only two snapshots the read methods set this
            /// equal to ChangeViews.
            /// </summary>
            public long ChangeViewsDiff;
            public long ChangeLikesDiff;
            public long ChangeDislikesDiff;
            public long ChangeCommentsDiff;
            /// <summary>
            /// Calendar day of a snapshot. AddVideoStats keys its row on this value formatted as
            /// yyyy-MM-dd, and GetLastVideo fills it from the stored datetime.
            /// </summary>
            public DateTime AddOn;
            /// <summary>
            /// Date of the newest snapshot. It stays DateTime.MinValue when a video has no
            /// snapshots.
            /// </summary>
            public DateTime LastChecked;
        }

        /// <summary>
        /// One stats row plus the fields the chart methods copy onto it. It is a struct, so
        /// assigning it from a list yields a copy, and changing the copy leaves the list entry as
        /// it was.
        /// </summary>
        public struct Rank
        {
            /// <summary>
            /// Holds the stats row ID when first read. The chart methods overwrite it with the
            /// video's ID before returning the point.
            /// </summary>
            public int Id;
            public int VideoID;
            public DateTime Date;
            public DateTime PublishAt;
            public long Views;
            public long Likes;
            public long DisLikes;
            public string Title;
            /// <summary>
            /// Filled only by the chart methods, which copy the raw url column into it.
            /// </summary>
            public string VideoURLID;
            public string ChannelTitle;
            public int parentid;
            public long CommentCount;
            public long ChangeViews;
            public long ChangeLikes;
            public long ChangeDislikes;
            public long ChangeComments;
            public long ChangeViewsDiff;
            public long ChangeLikesDiff;
            public long ChangeDislikesDiff;
            public long ChangeCommentsDiff;
        }

        public enum VideoType
        {
            Views,
            Like,
            Dislike,
            Comment
        }

        #endregion

        /// <summary>
        /// Lazily filled caches of whole collections. A getter reloads when its list is null or
        /// empty, and the write methods set the lists to null to force that reload.
        /// </summary>
        private static List<Video> _AllVideo = new List<Video>();
        private static List<Video> _AllCompetitorVideo = new List<Video>();
        private static List<Video> _AllSelfVideo = new List<Video>();
        private static List<Video> _AllSelfVideoTab = new List<Video>();
        private static List<Video> _AllVideoTabCollection = new List<Video>();
        private static List<Video> _AllVideoTabComCollection = new List<Video>();
        /// <summary>
        /// An empty list counts as not loaded, so while the video table is empty every access runs
        /// the queries again.
        /// </summary>
        public static List<Video> GetAllKeywordVideoCollection
        {
            get
            {
                if (_AllVideo == null || _AllVideo.Count == 0)
                {
                    // With page 0 and limit int.MaxValue, GetVideos computes an offset of 0 −
                    // int.MaxValue. Skip treats a negative count as 0, so every row is returned,
                    // sorted by ID descending.
                    _AllVideo = GetVideos("id", "desc", 0, int.MaxValue);
                }
                return _AllVideo;
            }
        }
        public static List<Video> GetAllSelfVideoCollection
        {
            get
            {
                if (_AllSelfVideo == null || _AllSelfVideo.Count == 0)
                {
                    // Loads all Self videos with no parent or ID filter, each with counts and
                    // changes from its snapshots.
                    _AllSelfVideo = GetVideosCollection(Owner.Self);
                }
                return _AllSelfVideo;
            }
        }
        public static List<Video> GetAllVideoTabCollection
        {
            get
            {
                if (_AllVideoTabCollection == null || _AllVideoTabCollection.Count == 0)
                {
                    // Same paging trick as the keyword collection, but over the videotab and
                    // vidtabstats tables.
                    _AllVideoTabCollection = GetTabVideos("id", "desc", 0, int.MaxValue);
                }
                return _AllVideoTabCollection;
            }
        }
        public static List<Video> GetAllCompetitorVideoTabCollection
        {
            get
            {
                if (_AllVideoTabComCollection == null || _AllVideoTabComCollection.Count == 0)
                {
                    // Competitor rows from videotab at every parent level, since no parentid
                    // filter is passed.
                    _AllVideoTabComCollection = GetVideosTabCollection(Owner.Competitor);
                }
                return _AllVideoTabComCollection;
            }
        }
        public static List<Video> GetAllSelfVideoTabCollection
        {
            get
            {
                if (_AllSelfVideoTab == null || _AllSelfVideoTab.Count == 0)
                {
                    _AllSelfVideoTab = GetVideosTabCollection(Owner.Self);
                }
                return _AllSelfVideoTab;
            }
        }
        #region "Update Functions"
        /// <summary>
        /// Returns true when at least one snapshot is dated today, so callers can tell whether a
        /// daily update has already run for the chosen table.
        /// </summary>
        public bool IsVideoUpdate(bool isVideoTab)
        {
            // date('now','localtime') yields the local date as YYYY-MM-DD text. It matches only
            // rows whose datetime column holds that same text, which is the yyyy-MM-dd format
            // AddVideoStats writes.
            string query = "SELECT COUNT(ID) FROM vidstats WHERE datetime = date('now','localtime')";
            if (isVideoTab)
            {
                query = "SELECT COUNT(ID) FROM vidtabstats WHERE datetime = date('now','localtime')";
            }
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>())) > 0;
        }

        #endregion

        #region "ADD and GET Functions"
        /// <summary>
        /// Inserts a video row and returns the same object with ID set to the new row's ID. If the
        /// insert affected no row, ID keeps the value passed in. Title and VideoID are trimmed with
        /// Trim, so both must be non-null.
        /// </summary>
        public static Video AddVideo(Video video)
        {
            string query = "INSERT INTO video(title,url,publishAt,owner,parentid,channelTitle) VALUES(@title,@url,@date,@owner,@parentid,@channelTitle)";
            // A count above zero from the insert is the only signal that a row exists to look up.
            // If it fails, the ID lookup is skipped.
            if (DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                { "title",video.Title.Trim() },
                { "url", video.VideoID.Trim() },
                { "date", video.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt") },
                { "owner",  video.owner.ToString()},
                { "parentid",  video.ParentID },
                { "channelTitle",  video.ChannelTitle?.Trim()}
            }) > 0)
            {
                // The ID is recovered by matching the inserted values. IS instead of = lets a null
                // channelTitle match a stored NULL. ORDER BY id DESC LIMIT 1 picks the newest row
                // when the same title, url and channel were inserted more than once.
                query = "SELECT id from video where title = @title and url=@url and channelTitle IS @channelTitle ORDER BY id DESC LIMIT 1";
                object newId = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object> { { "title", video.Title?.Trim() }, { "url", video.VideoID?.Trim() }, { "channelTitle", video.ChannelTitle?.Trim() } });
                // A null result means no row matched, and DBNull means the column was NULL. In
                // both cases the ID is left unchanged.
                if (newId != null && newId != DBNull.Value)
                {
                    video.ID = Convert.ToInt32(newId);
                }
            }
            // Caches are cleared even when the insert added nothing, so the next read always
            // reflects the table.
            _AllVideo = null;
            _AllCompetitorVideo = null;
            _AllSelfVideo = null;
            return video;
        }

        /// <summary>
        /// Reuses an existing row with the same url and parent instead of inserting a duplicate.
        /// That early return also leaves the tab caches untouched.
        /// </summary>
        public static Video AddVideoTab(Video video)
        {
            var existingId = IsVideoTabExist(video.VideoID, video.ParentID);
            if (existingId > 0)
            {
                video.ID = existingId;
                return video;
            }
            string query = "INSERT INTO videotab (title,url,publishAt,owner,parentid,channelTitle) VALUES(@title,@url,@date,@owner,@parentid,@channelTitle)";
            // Unlike AddVideo, channelTitle is stored untrimmed here. The lookup below passes the
            // same untrimmed value, so the IS match still finds the row.
            if (DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                { "title", video.Title.Trim() },
                { "url", video.VideoID.Trim() },
                { "date", video.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt") },
                { "owner", video.owner.ToString() },
                { "parentid", video.ParentID },
                { "channelTitle", video.ChannelTitle }
            }) > 0)
            {
                query = "SELECT id from videotab where title = @title and url=@url and channelTitle IS @channelTitle ORDER BY id DESC LIMIT 1";
                object newId = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    { "title", video.Title.Trim() },
                    { "url", video.VideoID.Trim() },
                    { "channelTitle", video.ChannelTitle }
                });

                if (newId != null && newId != DBNull.Value)
                {
                    video.ID = Convert.ToInt32(newId);
                }
            }
            _AllSelfVideoTab = null;
            _AllVideoTabCollection = null;
            _AllVideoTabComCollection = null;
            return video;
        }

        /// <summary>
        /// Returns the ID of a video row with the trimmed url under the given parent, or 0 when
        /// none exists. Callers use 0 as "not found", which works because SQLite row IDs start at
        /// 1.
        /// </summary>
        public static int IsVideoExist(string videourl, int parent)
        {
            string query = "SELECT ID FROM video WHERE url=@url AND parentid=@parent";
            var id = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                { "url", videourl.Trim()},
                { "parent", parent }
            });
            if (id == null || id == DBNull.Value)
            { return 0; }
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Finds a video that has a keyword row pointing at it, matching keyword text, owner name,
        /// parent and url. Url and keyword are compared exactly as passed, without trimming.
        /// </summary>
        public static int IsKeywordExist(string videourl, string keywordname, int parent, Owner owner)
        {
            string query = "select video.ID from video inner join keyword on keyword.videoid=video.ID where keyword.keyword=@keyword AND video.owner=@owner AND video.parentid=@id and video.url=@url";
            var id = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                { "url", videourl },
                { "owner",  owner.ToString()},
                { "id", parent },
                { "keyword", keywordname}
            });
            if (id == null || id == DBNull.Value)
            { return 0; }
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Tab-table counterpart of IsVideoExist. AddVideoTab relies on it to avoid duplicate rows
        /// for the same url and parent.
        /// </summary>
        public static int IsVideoTabExist(string videourl, int parent)
        {
            string query = "SELECT ID FROM videotab WHERE url=@url AND parentid=@parent";
            var id = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                { "url", videourl.Trim()},
                { "parent", parent }
            });
            if (id == null || id == DBNull.Value)
            { return 0; }
            return Convert.ToInt32(id);
        }
        /// <summary>
        /// Returns the counts from a video's newest snapshot, with ID set to the video ID and AddOn
        /// set to the snapshot date. When there is no snapshot, the result is a blank Video with ID
        /// 0 and zero counts.
        /// </summary>
        public static Video GetLastVideo(int videoid)
        {
            var video = new Video();
            // The ID is an int, so interpolating it can only produce digits or a minus sign. Limit
            // 1 means the loop below reads at most one row.
            var query = $"SELECT * FROM vidstats WHERE videoid={videoid} Order by datetime DESC Limit 1";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        video.ID = Convert.ToInt32(reader["videoid"]);
                        video.AddOn = Convert.ToDateTime(reader["datetime"]);
                        // TryParse leaves 0 when the text is not a number. A NULL column reads as
                        // DBNull, whose text is empty, so it also becomes 0.
                        long.TryParse(reader["views"].ToString(), out video.ViewCount);
                        long.TryParse(reader["likes"].ToString(), out video.NumLikes);
                        long.TryParse(reader["dislikes"].ToString(), out video.NumDislikes);
                        long.TryParse(reader["comments"].ToString(), out video.CommentCount);
                    }
                }
            }
            return video;
        }
        /// <summary>
        /// Same as GetLastVideo, but reads from vidtabstats.
        /// </summary>
        public static Video GetLastVideoTab(int videoid)
        {
            var video = new Video();
            var query = $"SELECT * FROM vidtabstats WHERE videoid={videoid} Order by datetime DESC Limit 1";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        video.ID = Convert.ToInt32(reader["videoid"]);
                        video.AddOn = Convert.ToDateTime(reader["datetime"]);
                        long.TryParse(reader["views"].ToString(), out video.ViewCount);
                        long.TryParse(reader["likes"].ToString(), out video.NumLikes);
                        long.TryParse(reader["dislikes"].ToString(), out video.NumDislikes);
                        long.TryParse(reader["comments"].ToString(), out video.CommentCount);
                    }
                }
            }
            return video;
        }
        /// <summary>
        /// Upsert keyed on the video ID and the calendar day of AddOn. The yyyy-MM-dd format drops
        /// the time, so two calls on the same day leave one row holding the second call's counts.
        /// Returns true when a row was inserted or updated.
        /// </summary>
        public static bool AddVideoStats(Video video)
        {
            // Caches are cleared before writing, so they are dropped even if the write fails.
            _AllVideo = null;
            _AllCompetitorVideo = null;
            _AllSelfVideo = null;
            // The check uses the same formatted day as the insert and update, so the three
            // statements always refer to the same row.
            string checkQuery = "SELECT COUNT(ID) FROM vidstats WHERE videoid=@videoId AND datetime=@datetime";
            int count = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, checkQuery, new Dictionary<string, object>
            {
                {"videoId",video.ID },
                {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
            }));
            if (count == 0)
            {
                string query = "INSERT INTO vidstats(videoid,datetime,views,likes,dislikes,comments) VALUES(@videoId,@datetime,@views,@likes,@dislikes,@comments)";
                return DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    {"videoId",video.ID },
                    {"views",video.ViewCount },
                    {"likes",video.NumLikes },
                    {"dislikes",video.NumDislikes },
                    {"comments",video.CommentCount },
                    {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
                }) > 0;

            }
            else
            {
                // datetime is set to the same value it is matched on, so the row keeps its day key
                // and only the counts change.
                string query = "UPDATE vidstats SET views = @views, likes = @likes, dislikes = @dislikes,comments =@comments, datetime =@datetime WHERE videoid = @videoid AND datetime =@datetime";
                return DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    {"views",video.ViewCount },
                    {"likes",video.NumLikes },
                    {"dislikes",video.NumDislikes },
                    {"comments",video.CommentCount },
                    {"videoid",video.ID },
                    {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
                }) > 0;
            }

        }

        /// <summary>
        /// Tab-table counterpart of AddVideoStats, keeping one vidtabstats row per video and day.
        /// </summary>
        public static bool AddVideoTabStats(Video video)
        {
            _AllSelfVideoTab = null;
            _AllVideoTabCollection = null;
            _AllVideoTabComCollection = null;
            string checkQuery = "SELECT COUNT(ID) FROM vidtabstats WHERE videoid=@videoId AND datetime=@datetime";
            int count = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, checkQuery, new Dictionary<string, object>
            {
                {"videoId",video.ID },
                {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
            }));
            if (count == 0)
            {
                string query = "INSERT INTO vidtabstats(videoid,datetime,views,likes,dislikes,comments) VALUES(@videoId,@datetime,@views,@likes,@dislikes,@comments)";
                return DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    {"videoId",video.ID },
                    {"views",video.ViewCount },
                    {"likes",video.NumLikes },
                    {"dislikes",video.NumDislikes },
                    {"comments",video.CommentCount },
                    {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
                }) > 0;

            }
            else
            {
                string query = "UPDATE vidtabstats SET views = @views, likes = @likes, dislikes = @dislikes,comments =@comments, datetime =@datetime WHERE videoid = @videoid AND datetime =@datetime";
                return DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    {"views",video.ViewCount },
                    {"likes",video.NumLikes },
                    {"dislikes",video.NumDislikes },
                    {"comments",video.CommentCount },
                    {"videoid",video.ID },
                    {"datetime",video.AddOn.ToString("yyyy-MM-dd")}
                }) > 0;
            }

        }

        /// <summary>
        /// Stores only a video's first snapshot. It is dated by SQLite's local date, not by AddOn.
        /// If any snapshot already exists it returns false and changes nothing, so later counts
        /// must go through AddVideoStats.
        /// </summary>
        public static bool AddVideoStatsForSelf(Video video)
        {
            _AllVideo = null;
            _AllCompetitorVideo = null;
            _AllSelfVideo = null;
            string checkQuery = "SELECT COUNT(ID) FROM vidstats WHERE videoid=@videoId";
            int count = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, checkQuery, new Dictionary<string, object>
            {
                {"videoId",video.ID }
            }));
            if (count == 0)
            {
                string query = "INSERT INTO vidstats(videoid,datetime,views,likes,dislikes,comments) VALUES(@videoId,date('now','localtime'),@views,@likes,@dislikes,@comments)";
                return DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
                {
                    {"videoId",video.ID },
                    {"views",video.ViewCount },
                    {"likes",video.NumLikes },
                    {"dislikes",video.NumDislikes },
                    {"comments",video.CommentCount }
                }) > 0;
            }
            return false;
        }

        /// <summary>
        /// Loads one video row and then all of its snapshots. Counts and changes come from the
        /// newest three. With no matching row, video.ID stays 0 and the stats query looks for
        /// videoid 0.
        /// </summary>
        public static Video GetVideo(int id)
        {
            var query = "SELECT * FROM video WHERE ID=@chid";
            Video video = new Video();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("chid", id);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    // ID is the key, so at most one row is read. If the loop ran more than once,
                    // the last row would win.
                    video = ReadVideo(myReader);
                }
            }
            var ranks = new List<Rank>();
            // video.ID is an int read from the row, so interpolation can only insert a number.
            query = $"SELECT * FROM vidstats WHERE videoid={video.ID}";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }

            // res is lazy, so Count and ElementAtOrDefault below filter and sort the list again on
            // each call. The VideoID filter repeats the SQL filter, so it keeps every loaded row.
            var res = ranks.Where(x => x.VideoID == video.ID);
            var sorted = res.OrderByDescending(x => x.Date);
            // Rank is a struct, so with no snapshots FirstOrDefault returns a default Rank and all
            // four counts become 0.
            var latest = sorted.FirstOrDefault();
            video.ViewCount = latest.Views;
            video.NumLikes = latest.Likes;
            video.NumDislikes = latest.DisLikes;
            video.CommentCount = latest.CommentCount;
            // Three or more snapshots give both the change and the change of the change. For likes
            // of 50, 42 and 40 (newest first), ChangeLikes is 8 and ChangeLikesDiff is 8 − 2 = 6.
            if (res.Count() > 2)
            {
                video.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                video.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                video.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                video.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;

                video.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                video.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                video.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                video.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));
                video.LastChecked = latest.Date;
            }
            else if (res.Count() > 1)
            {
                video.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                video.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                video.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                video.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                video.ChangeViewsDiff = video.ChangeViews;
                video.ChangeLikesDiff = video.ChangeLikes;
                video.ChangeDislikesDiff = video.ChangeDislikes;
                video.ChangeCommentsDiff = video.ChangeComments;
                video.LastChecked = latest.Date;
            }
            return video;
        }
        /// <summary>
        /// Same derivation as GetVideo(int), over videotab and vidtabstats. The export uses it to
        /// get a tab video with its newest counts and changes.
        /// </summary>
        public static Video GetVideoTab(int id)
        {
            var query = "SELECT * FROM videotab WHERE ID=@chid";
            Video video = new Video();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("chid", id);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    video = ReadVideo(myReader);
                }
            }
            var ranks = new List<Rank>();
            query = $"SELECT * FROM vidtabstats WHERE videoid={video.ID}";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }

            var res = ranks.Where(x => x.VideoID == video.ID);
            var sorted = res.OrderByDescending(x => x.Date);
            var latest = sorted.FirstOrDefault();
            video.ViewCount = latest.Views;
            video.NumLikes = latest.Likes;
            video.NumDislikes = latest.DisLikes;
            video.CommentCount = latest.CommentCount;
            if (res.Count() > 2)
            {
                video.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                video.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                video.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                video.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;

                video.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                video.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                video.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                video.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));
                video.LastChecked = latest.Date;
            }
            else if (res.Count() > 1)
            {
                video.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                video.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                video.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                video.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                video.ChangeViewsDiff = video.ChangeViews;
                video.ChangeLikesDiff = video.ChangeLikes;
                video.ChangeDislikesDiff = video.ChangeDislikes;
                video.ChangeCommentsDiff = video.ChangeComments;
                video.LastChecked = latest.Date;
            }
            return video;
        }
        /// <summary>
        /// Looks a video up by its stored url, or by url under one parent when parent is above 0.
        /// Counts are not filled. If several rows match, the last one read wins, and with none the
        /// result has ID 0.
        /// </summary>
        public static Video GetVideo(string url, int parent = 0)
        {
            var query = "SELECT * FROM video WHERE url=@url";
            if (parent > 0)
            {
                query = "SELECT * FROM video WHERE url=@url and parentid=@parentid";
            }
            Video video = new Video();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("url", url);
                // The parentid parameter is bound even when the chosen query does not use it.
                cmd.Parameters.AddWithValue("parentid", parent);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    video = ReadVideo(myReader);
                }
            }
            return video;
        }
        /// <summary>
        /// Tab-table counterpart of GetVideo(string, int), with the same last-row-wins rule and no
        /// counts filled.
        /// </summary>
        public static Video GetVideoTab(string url, int parent = 0)
        {
            var query = "SELECT * FROM videotab WHERE url=@url";
            if (parent > 0)
            {
                query = "SELECT * FROM videotab WHERE url=@url and parentid=@parentid";
            }
            Video video = new Video();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("url", url);
                cmd.Parameters.AddWithValue("parentid", parent);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    video = ReadVideo(myReader);
                }
            }
            return video;
        }
        /// <summary>
        /// Returns the videos of one owner with counts and changes filled, newest ID first. videoid
        /// takes precedence over parentid because its query is assigned last. For example, parentid
        /// 4 with videoid 9 returns only row 9 if it has that owner.
        /// </summary>
        public static List<Video> GetVideosCollection(Owner owner, int parentid = 0, int videoid = 0)
        {
            List<Video> collection = new List<Video>();
            // owner is interpolated as its member name, so the text is always Self or Competitor.
            var query = $"SELECT * FROM video Where owner='{owner}'";
            if (parentid > 0)
            {
                query = $"SELECT * FROM video Where owner='{owner}' AND parentid ={parentid}";
            }
            if (videoid > 0)
            {
                query = $"SELECT * FROM video Where id={videoid} AND owner='{owner}'";
            }
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        collection.Add(ReadVideo(myReader));
                    }
                }
            }
            // Returning early also avoids building an IN clause with no IDs.
            if (collection.Count == 0)
            {
                return collection;
            }
            // All snapshots for the listed videos are loaded in one query, for example videoid IN
            // (12,9,7). They are then grouped per video in memory.
            query = "SELECT * FROM vidstats WHERE videoid IN (" + string.Join(",", collection.Select(x => x.ID.ToString()).ToArray()) + ")";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }
            List<Video> result = new List<Video>();
            foreach (Video vid in collection)
            {

                var res = ranks.Where(x => x.VideoID == vid.ID);
                // Returns the same object as vid, because IDs are unique. The object in collection
                // is updated in place and also added to result.
                var v = collection.FindLast(x => x.ID == vid.ID);
                // Videos without snapshots skip this block but are still added to the result, with
                // zero counts and DateTime.MinValue for LastChecked.
                if (res.Any())
                {
                    var sorted = res.OrderByDescending(x => x.Date);
                    var latest = sorted.FirstOrDefault();
                    v.ViewCount = latest.Views;
                    v.NumLikes = latest.Likes;
                    v.NumDislikes = latest.DisLikes;
                    v.CommentCount = latest.CommentCount;
                    if (res.Count() > 2)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;


                        v.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                        v.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                        v.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                        v.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));
                        v.LastChecked = latest.Date;
                    }
                    else if (res.Count() > 1)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                        v.ChangeViewsDiff = v.ChangeViews;
                        v.ChangeLikesDiff = v.ChangeLikes;
                        v.ChangeDislikesDiff = v.ChangeDislikes;
                        v.ChangeCommentsDiff = v.ChangeComments;
                        v.LastChecked = latest.Date;
                    }
                }
                result.Add(v);
            }
            // Sorting by ID descending puts the most recently inserted videos first.
            result = result.OrderByDescending(x => x.ID).ToList();
            return result;
        }
        /// <summary>
        /// Same flow as GetVideosCollection, over videotab and vidtabstats. The export calls it
        /// with the selected video's ID as the parentid filter.
        /// </summary>
        public static List<Video> GetVideosTabCollection(Owner owner, int parentid = 0, int videoid = 0)
        {
            List<Video> collection = new List<Video>();
            var query = $"SELECT * FROM videotab Where owner='{owner}'";
            if (parentid > 0)
            {
                query = $"SELECT * FROM videotab Where owner='{owner}' AND parentid ={parentid}";
            }
            if (videoid > 0)
            {
                query = $"SELECT * FROM videotab Where id={videoid} AND owner='{owner}'";
            }
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        collection.Add(ReadVideo(myReader));
                    }
                }
            }
            if (collection.Count == 0)
            {
                return collection;
            }
            query = "SELECT * FROM vidtabstats WHERE videoid IN (" + string.Join(",", collection.Select(x => x.ID.ToString()).ToArray()) + ")";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }
            List<Video> result = new List<Video>();
            foreach (Video vid in collection)
            {

                var res = ranks.Where(x => x.VideoID == vid.ID);
                var v = collection.FindLast(x => x.ID == vid.ID);
                if (res.Any())
                {
                    var sorted = res.OrderByDescending(x => x.Date);
                    var latest = sorted.FirstOrDefault();
                    v.ViewCount = latest.Views;
                    v.NumLikes = latest.Likes;
                    v.NumDislikes = latest.DisLikes;
                    v.CommentCount = latest.CommentCount;
                    if (res.Count() > 2)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;

                        v.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                        v.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                        v.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                        v.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));

                        v.LastChecked = latest.Date;
                    }
                    else if (res.Count() > 1)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                        v.ChangeViewsDiff = v.ChangeViews;
                        v.ChangeLikesDiff = v.ChangeLikes;
                        v.ChangeDislikesDiff = v.ChangeDislikes;
                        v.ChangeCommentsDiff = v.ChangeComments;
                        v.LastChecked = latest.Date;
                    }
                }
                result.Add(v);
            }
            result = result.OrderByDescending(x => x.ID).ToList();
            return result;
        }
        /// <summary>
        /// Maps one video or videotab row. NULL text columns become empty strings through ToString.
        /// A NULL ID or parentid makes Convert.ToInt32 throw. A NULL publishAt becomes
        /// DateTime.MinValue, because Convert.ToDateTime returns that for DBNull.
        /// </summary>
        private static Video ReadVideo(SQLiteDataReader rdr)
        {
            Video video = new Video();
            video.ID = Convert.ToInt32(rdr["ID"]);
            video.Title = rdr["title"].ToString();
            video.ChannelTitle = rdr["channelTitle"].ToString();
            video.VideoID = rdr["url"].ToString();
            // The watch link is rebuilt on every read, so only the bare url is stored.
            video.URL = "http://www.youtube.com/watch?v=" + video.VideoID;
            video.ParentID = Convert.ToInt32(rdr["parentid"]);
            // Enum.Parse throws if the stored owner text is not exactly a member name of Owner.
            video.owner = (Owner)Enum.Parse(typeof(Owner), rdr["owner"].ToString());
            // Stored text such as the AddVideo format is parsed with the current culture's date
            // rules.
            video.PublishAt = Convert.ToDateTime(rdr["publishAt"]);
            return video;
        }
        /// <summary>
        /// Like ReadVideo, but also reads the count columns. It therefore needs a row that has been
        /// joined with the stats columns.
        /// </summary>
        private static Video ReadVideoWithRank(SQLiteDataReader rdr)
        {
            Video video = new Video();
            video.ID = Convert.ToInt32(rdr["ID"]);
            video.Title = rdr["title"].ToString();
            video.VideoID = rdr["url"].ToString();
            video.ChannelTitle = rdr["channelTitle"].ToString();
            video.URL = "http://www.youtube.com/watch?v=" + video.URL;
            video.ParentID = Convert.ToInt32(rdr["parentid"]);
            video.owner = (Owner)Enum.Parse(typeof(Owner), rdr["owner"].ToString());
            video.PublishAt = Convert.ToDateTime(rdr["publishAt"]);

            // Needs a row that also has views, likes, dislikes and comments columns. Values that
            // are not numbers leave the counts at 0.
            long.TryParse(rdr["views"].ToString(), out video.ViewCount);
            long.TryParse(rdr["likes"].ToString(), out video.NumLikes);
            long.TryParse(rdr["dislikes"].ToString(), out video.NumDislikes);
            long.TryParse(rdr["comments"].ToString(), out video.CommentCount);
            return video;
        }
        /// <summary>
        /// Loads every video row of any owner, fills counts and changes, then sorts and pages in
        /// memory. Only column "id" is recognised: mode "asc" sorts ascending, and any other mode
        /// descending. Any other column keeps the order in which the rows were read.
        /// </summary>
        public static List<Video> GetVideos(string column, string mode, int page, int limit)
        {
            List<Video> collection = new List<Video>();
            var query = "SELECT * FROM video";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        collection.Add(ReadVideo(myReader));
                    }
                }
            }
            // page is 1-based: page 1 with limit 20 gives offset 0, and page 3 gives 40. Page 0
            // gives a negative offset, which Skip treats as 0.
            int offset = (page * limit) - limit;
            if (collection.Count == 0)
            {
                return collection;
            }
            query = "SELECT * FROM vidstats WHERE videoid IN (" + string.Join(",", collection.Select(x => x.ID.ToString()).ToArray()) + ")";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }
            List<Video> result = new List<Video>();
            foreach (Video vid in collection)
            {

                var res = ranks.Where(x => x.VideoID == vid.ID);
                var v = collection.FindLast(x => x.ID == vid.ID);
                if (res.Any())
                {
                    var sorted = res.OrderByDescending(x => x.Date);
                    var latest = sorted.FirstOrDefault();
                    v.ViewCount = latest.Views;
                    v.NumLikes = latest.Likes;
                    v.NumDislikes = latest.DisLikes;
                    v.CommentCount = latest.CommentCount;
                    if (res.Count() > 2)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;


                        v.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                        v.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                        v.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                        v.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));
                        v.LastChecked = latest.Date;
                    }
                    else if (res.Count() > 1)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                        v.ChangeViewsDiff = v.ChangeViews;
                        v.ChangeLikesDiff = v.ChangeLikes;
                        v.ChangeDislikesDiff = v.ChangeDislikes;
                        v.ChangeCommentsDiff = v.ChangeComments;
                        v.LastChecked = latest.Date;
                    }
                }
                // Runs for every video. With no snapshots, the default Rank sets LastChecked to
                // DateTime.MinValue. With one snapshot, this is the only place LastChecked gets
                // that snapshot's date.
                var last = res.OrderByDescending(x => x.Date).FirstOrDefault();
                v.LastChecked = last.Date;
                result.Add(v);
            }
            if (column == "id")
            {
                if (mode == "asc")
                {
                    result = result.OrderBy(x => x.ID).ToList();
                }
                else
                {
                    result = result.OrderByDescending(x => x.ID).ToList();
                }

            }
            // Paging happens after the sort, so each page is a slice of the sorted list.
            result = result.Skip(offset).Take(limit).ToList();
            return result;
        }
        /// <summary>
        /// Tab-table counterpart of GetVideos, with the same page, sort and LastChecked rules.
        /// </summary>
        public static List<Video> GetTabVideos(string column, string mode, int page, int limit)
        {
            List<Video> collection = new List<Video>();
            var query = "SELECT * FROM videotab";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        collection.Add(ReadVideo(myReader));
                    }
                }
            }
            int offset = (page * limit) - limit;
            if (collection.Count == 0)
            {
                return collection;
            }
            query = "SELECT * FROM vidtabstats WHERE videoid IN (" + string.Join(",", collection.Select(x => x.ID.ToString()).ToArray()) + ")";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }
            List<Video> result = new List<Video>();
            foreach (Video vid in collection)
            {

                var res = ranks.Where(x => x.VideoID == vid.ID);
                var v = collection.FindLast(x => x.ID == vid.ID);
                if (res.Any())
                {
                    var sorted = res.OrderByDescending(x => x.Date);
                    var latest = sorted.FirstOrDefault();
                    v.ViewCount = latest.Views;
                    v.NumLikes = latest.Likes;
                    v.NumDislikes = latest.DisLikes;
                    v.CommentCount = latest.CommentCount;
                    if (res.Count() > 2)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;

                        v.ChangeViewsDiff = (latest.Views - sorted.ElementAtOrDefault(1).Views) - ((sorted.ElementAtOrDefault(1).Views - sorted.ElementAtOrDefault(2).Views));
                        v.ChangeLikesDiff = (latest.Likes - sorted.ElementAtOrDefault(1).Likes) - ((sorted.ElementAtOrDefault(1).Likes - sorted.ElementAtOrDefault(2).Likes));
                        v.ChangeDislikesDiff = (latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes) - ((sorted.ElementAtOrDefault(1).DisLikes - sorted.ElementAtOrDefault(2).DisLikes));
                        v.ChangeCommentsDiff = (latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount) - ((sorted.ElementAtOrDefault(1).CommentCount - sorted.ElementAtOrDefault(2).CommentCount));
                        v.LastChecked = latest.Date;
                    }
                    else if (res.Count() > 1)
                    {
                        v.ChangeViews = latest.Views - sorted.ElementAtOrDefault(1).Views;
                        v.ChangeLikes = latest.Likes - sorted.ElementAtOrDefault(1).Likes;
                        v.ChangeDislikes = latest.DisLikes - sorted.ElementAtOrDefault(1).DisLikes;
                        v.ChangeComments = latest.CommentCount - sorted.ElementAtOrDefault(1).CommentCount;
                        v.ChangeViewsDiff = v.ChangeViews;
                        v.ChangeLikesDiff = v.ChangeLikes;
                        v.ChangeDislikesDiff = v.ChangeDislikes;
                        v.ChangeCommentsDiff = v.ChangeComments;
                        v.LastChecked = latest.Date;
                    }
                }
                var last = res.OrderByDescending(x => x.Date).FirstOrDefault();
                v.LastChecked = last.Date;
                result.Add(v);
            }
            if (column == "id")
            {
                if (mode == "asc")
                {
                    result = result.OrderBy(x => x.ID).ToList();
                }
                else
                {
                    result = result.OrderByDescending(x => x.ID).ToList();
                }

            }
            result = result.Skip(offset).Take(limit).ToList();
            return result;
        }
        #endregion

        #region "Delete Functions"
        /// <summary>
        /// Deletes the video's snapshots and then its row. Child videos whose parentid points at it
        /// are left in place.
        /// </summary>
        public static void DeleteVideo(int videoId)
        {
            string query = "DELETE FROM vidstats WHERE videoid =@videoId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                {"videoId", videoId }
            });

            query = "DELETE FROM video WHERE ID = @videoId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                {"videoId", videoId }
            });
            _AllVideo = null;
            _AllCompetitorVideo = null;
            _AllSelfVideo = null;
        }
        /// <summary>
        /// Tab-table counterpart of DeleteVideo, which also leaves child rows in place.
        /// </summary>
        public static void DeleteTabVideo(int videoId)
        {
            string query = "DELETE FROM vidtabstats WHERE videoid =@videoId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                {"videoId", videoId }
            });

            query = "DELETE FROM videotab WHERE ID = @videoId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
                {"videoId", videoId }
            });
            _AllSelfVideoTab = null;
            _AllVideoTabCollection = null;
            _AllVideoTabComCollection = null;
        }
        /// <summary>
        /// Deletes a tab video, its direct children and all their snapshots. Grandchildren are not
        /// collected. For parent 5 with children 8 and 9, ids becomes "8,9,5".
        /// </summary>
        public static void DeleteParentTabChildVideo(int videoId)
        {
            string query = "select videotab.id from videotab where videotab.parentid = @parentid";
            var collection = new List<string>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("parentid", videoId);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    collection.Add(myReader["id"].ToString());
                }
                // The parent's own ID is added last, so the delete removes it even when it has no
                // children.
                collection.Add(videoId.ToString());
            }
            var ids = string.Join(",", collection.ToArray());

            // The list contains only integers read from the ID column plus the int argument,
            // joined by commas. Snapshots go first, so none are left pointing at deleted rows.
            query = "DELETE FROM vidtabstats WHERE videoid IN (" + ids + ")";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
            });

            query = "DELETE FROM videotab WHERE ID IN (" + ids + ")";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
            });
            _AllSelfVideoTab = null;
            _AllVideoTabCollection = null;
            _AllVideoTabComCollection = null;
        }
        /// <summary>
        /// Same one-level cascade as DeleteParentTabChildVideo, over video and vidstats, clearing
        /// the video caches afterwards.
        /// </summary>
        public static void DeleteParentChildVideo(int videoId)
        {
            string query = "select video.id from video where video.parentid = @parentid";
            var collection = new List<string>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("parentid", videoId);
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                while (myReader.Read())
                {
                    collection.Add(myReader["id"].ToString());
                }
                collection.Add(videoId.ToString());
            }
            var ids = string.Join(",", collection.ToArray());

            query = "DELETE FROM vidstats WHERE videoid IN (" + ids + ")";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
            });

            query = "DELETE FROM video WHERE ID IN (" + ids + ")";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>
            {
            });
            _AllSelfVideo = null;
            _AllVideo = null;
            _AllCompetitorVideo = null;
        }
        #endregion

        #region "Graph Functions"
        /// <summary>
        /// Builds chart points for one video and, when isParent is true, for every video whose
        /// parentid is that video. Each point carries that day's counts, its change from the
        /// previous stored day and the difference of those changes.
        /// </summary>
        public static List<Rank> GetVideosChart(int videoid, int days, bool isParent = true)
        {
            var videos = new List<Video>();

            var query = $"SELECT * FROM video where id={videoid}";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Video vid = new Video();
                        vid.ID = Convert.ToInt32(myReader["ID"]);
                        vid.Title = myReader["title"].ToString();
                        // The raw url column is kept here and later copied to VideoURLID. No watch
                        // link is built.
                        vid.URL = myReader["url"].ToString();
                        vid.ChannelTitle = myReader["channelTitle"].ToString();
                        vid.ParentID = Convert.ToInt32(myReader["parentid"]);
                        vid.PublishAt = Convert.ToDateTime(myReader["publishAt"]);
                        videos.Add(vid);
                    }
                }
            }

            // With isParent false, only the video itself is charted. Its own parentid still has to
            // match videoid to pass the filter below.
            if (isParent)
            {
                query = "select * from video where video.parentid = @parentid";
                using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
                {
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("parentid", videoid);
                    using (SQLiteDataReader myReader = cmd.ExecuteReader())
                    while (myReader.Read())
                    {
                        Video vid = new Video();
                        vid.ID = Convert.ToInt32(myReader["ID"]);
                        vid.Title = myReader["title"].ToString();
                        vid.ChannelTitle = myReader["channelTitle"].ToString();
                        vid.URL = myReader["url"].ToString();
                        vid.ParentID = Convert.ToInt32(myReader["parentid"]);
                        vid.PublishAt = Convert.ToDateTime(myReader["publishAt"]);
                        videos.Add(vid);
                    }
                }
            }



            // Only snapshots dated after the day `days` days back are read. Without the localtime
            // modifier, SQLite's 'now' is UTC, and yyyy-MM-dd text compares correctly as a string.
            // With days 7, rows from the cutoff day itself are excluded.
            query = "SELECT * FROM vidstats WHERE videoid IN (" + string.Join(",", videos.Select(x => x.ID.ToString()).ToArray()) + $") AND datetime > (SELECT DATE('now', '-{days} day'))";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }

            List<Rank> points = new List<Rank>();
            for (int i = 0; i < videos.Count; i++)
            {
                var vid = videos[i];
                var videoRanks = ranks.FindAll(x => x.VideoID == vid.ID);
                if (videoRanks.Any())
                {
                    // Newest first, so sorted[j + 1] is the snapshot just before sorted[j].
                    // lastitem is the oldest snapshot in the window.
                    var sorted = videoRanks.OrderByDescending(x => x.Date).ToList();
                    var lastitem = sorted.Last();
                    for (int j = 0; j < sorted.Count; j++)
                    {
                        // Two older snapshots exist, which holds for j from 0 to Count − 3. For
                        // views of 150, 120 and 100 (newest first), the point at j 0 gets
                        // ChangeViews 30 and ChangeViewsDiff 30 − 20 = 10.
                        if (sorted.Count > j + 2)
                        {
                            // This is a copy of the struct, so the assignments below do not alter
                            // sorted, and later iterations read the original counts.
                            var rank = sorted[j];
                            rank.ChangeViews = sorted[j].Views - sorted[j + 1].Views;
                            rank.ChangeLikes = sorted[j].Likes - sorted[j + 1].Likes;
                            rank.ChangeComments = sorted[j].CommentCount - sorted[j + 1].CommentCount;
                            rank.ChangeDislikes = sorted[j].DisLikes - sorted[j + 1].DisLikes;
                            rank.Title = vid.Title;
                            rank.Date = sorted[j].Date;
                            rank.ChannelTitle = vid.ChannelTitle;
                            // The snapshot's row ID is replaced by the video ID, so every point of
                            // one video carries the same Id.
                            rank.Id = vid.ID;
                            rank.VideoURLID = vid.URL;
                            rank.parentid = vid.ParentID;
                            rank.ChangeViewsDiff = rank.ChangeViews - (sorted[j + 1].Views - sorted[j + 2].Views);
                            rank.ChangeLikesDiff = rank.ChangeLikes - (sorted[j + 1].Likes - sorted[j + 2].Likes);
                            rank.ChangeDislikesDiff = rank.ChangeDislikes - (sorted[j + 1].DisLikes - sorted[j + 2].DisLikes);
                            rank.ChangeCommentsDiff = rank.ChangeComments - (sorted[j + 1].CommentCount - sorted[j + 2].CommentCount);
                            // Keeps the video itself, matched by Id, and its children, matched by
                            // parentid.
                            if (rank.Id == videoid || rank.parentid == videoid)
                            {
                                points.Add(rank);
                            }
                        }
                        else if (sorted.Count > j + 1)
                        {
                            var rank = sorted[j];
                            rank.ChangeViews = sorted[j].Views - sorted[j + 1].Views;
                            rank.ChangeLikes = sorted[j].Likes - sorted[j + 1].Likes;
                            rank.ChangeComments = sorted[j].CommentCount - sorted[j + 1].CommentCount;
                            rank.ChangeDislikes = sorted[j].DisLikes - sorted[j + 1].DisLikes;
                            rank.Title = vid.Title;
                            rank.Date = sorted[j].Date;
                            rank.ChannelTitle = vid.ChannelTitle;
                            rank.Id = vid.ID;
                            rank.VideoURLID = vid.URL;
                            rank.parentid = vid.ParentID;
                            rank.ChangeViewsDiff = rank.ChangeViews;
                            rank.ChangeLikesDiff = rank.ChangeLikes;
                            rank.ChangeDislikesDiff = rank.ChangeDislikes;
                            rank.ChangeCommentsDiff = rank.ChangeComments;
                            if (rank.Id == videoid || rank.parentid == videoid)
                            {
                                points.Add(rank);
                            }

                        }
                        else if (videoRanks.Count == 1)
                        {
                            // lastitem is also a struct copy, so it gets the video's details here
                            // before being added.
                            lastitem.Title = vid.Title;
                            lastitem.Id = vid.ID;
                            lastitem.ChannelTitle = vid.ChannelTitle;
                            lastitem.VideoURLID = vid.URL;
                            lastitem.parentid = vid.ParentID;
                            if (lastitem.Id == videoid || lastitem.parentid == videoid)
                            {
                                points.Add(lastitem);
                            }
                        }
                    }
                }
            }
            return points;
        }
        /// <summary>
        /// Same point building as GetVideosChart, over videotab and vidtabstats. It includes the
        /// same time window, the same filter and n − 1 points for n snapshots.
        /// </summary>
        public static List<Rank> GetVideosTabChart(int videoid, int days, bool isParent = true)
        {
            var videos = new List<Video>();

            // videoid is an int, so interpolation can only insert a number.
            var query = $"SELECT * FROM videotab Where ID={videoid}";
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Video vid = new Video();
                        vid.ID = Convert.ToInt32(myReader["ID"]);
                        vid.Title = myReader["title"].ToString();
                        vid.ChannelTitle = myReader["channelTitle"].ToString();
                        vid.URL = myReader["url"].ToString();
                        vid.ParentID = Convert.ToInt32(myReader["parentid"]);
                        vid.PublishAt = Convert.ToDateTime(myReader["publishAt"]);
                        videos.Add(vid);
                    }
                }
            }

            if (isParent)
            {
                query = "select * from videotab where videotab.parentid = @parentid";
                using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
                {
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("parentid", videoid);
                    using (SQLiteDataReader myReader = cmd.ExecuteReader())
                    while (myReader.Read())
                    {
                        Video vid = new Video();
                        vid.ID = Convert.ToInt32(myReader["ID"]);
                        vid.Title = myReader["title"].ToString();
                        vid.ChannelTitle = myReader["channelTitle"].ToString();
                        vid.URL = myReader["url"].ToString();
                        vid.ParentID = Convert.ToInt32(myReader["parentid"]);
                        vid.PublishAt = Convert.ToDateTime(myReader["publishAt"]);
                        videos.Add(vid);
                    }
                }
            }



            // The same UTC-based cutoff as the video chart applies to vidtabstats rows.
            query = "SELECT * FROM vidtabstats WHERE videoid IN (" + string.Join(",", videos.Select(x => x.ID.ToString()).ToArray()) + $") AND datetime > (SELECT DATE('now', '-{days} day'))";
            var ranks = new List<Rank>();
            using (SQLiteConnection conn = DBManager.GetConnection(Globals.WatchDog.ConnectionString))
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (SQLiteDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(myReader["ID"]);
                        rank.VideoID = Convert.ToInt32(myReader["videoid"]);
                        rank.Date = Convert.ToDateTime(myReader["datetime"]);
                        long.TryParse(myReader["views"].ToString(), out rank.Views);
                        long.TryParse(myReader["likes"].ToString(), out rank.Likes);
                        long.TryParse(myReader["dislikes"].ToString(), out rank.DisLikes);
                        long.TryParse(myReader["comments"].ToString(), out rank.CommentCount);
                        ranks.Add(rank);
                    }
                }
            }

            List<Rank> points = new List<Rank>();
            for (int i = 0; i < videos.Count; i++)
            {
                var vid = videos[i];
                var videoRanks = ranks.FindAll(x => x.VideoID == vid.ID);
                if (videoRanks.Any())
                {
                    var sorted = videoRanks.OrderByDescending(x => x.Date).ToList();
                    // Oldest snapshot in the window. It becomes a point only when it is the
                    // video's only snapshot.
                    var lastitem = sorted.Last();
                    for (int j = 0; j < sorted.Count; j++)
                    {
                        if (sorted.Count > j + 2)
                        {
                            var rank = sorted[j];
                            rank.ChangeViews = sorted[j].Views - sorted[j + 1].Views;
                            rank.ChangeLikes = sorted[j].Likes - sorted[j + 1].Likes;
                            rank.ChangeComments = sorted[j].CommentCount - sorted[j + 1].CommentCount;
                            rank.ChangeDislikes = sorted[j].DisLikes - sorted[j + 1].DisLikes;
                            rank.Title = vid.Title;
                            rank.Date = sorted[j].Date;
                            rank.ChannelTitle = vid.ChannelTitle;
                            rank.Id = vid.ID;
                            rank.VideoURLID = vid.URL;
                            rank.parentid = vid.ParentID;
                            rank.ChangeViewsDiff = rank.ChangeViews - (sorted[j + 1].Views - sorted[j + 2].Views);
                            rank.ChangeLikesDiff = rank.ChangeLikes - (sorted[j + 1].Likes - sorted[j + 2].Likes);
                            rank.ChangeDislikesDiff = rank.ChangeDislikes - (sorted[j + 1].DisLikes - sorted[j + 2].DisLikes);
                            rank.ChangeCommentsDiff = rank.ChangeComments - (sorted[j + 1].CommentCount - sorted[j + 2].CommentCount);
                            if (rank.Id == videoid || rank.parentid == videoid)
                            {
                                points.Add(rank);
                            }
                        }
                        else if (sorted.Count > j + 1)
                        {
                            var rank = sorted[j];
                            rank.ChangeViews = sorted[j].Views - sorted[j + 1].Views;
                            rank.ChangeLikes = sorted[j].Likes - sorted[j + 1].Likes;
                            rank.ChangeComments = sorted[j].CommentCount - sorted[j + 1].CommentCount;
                            rank.ChangeDislikes = sorted[j].DisLikes - sorted[j + 1].DisLikes;
                            rank.Title = vid.Title;
                            rank.Date = sorted[j].Date;
                            rank.ChannelTitle = vid.ChannelTitle;
                            rank.Id = vid.ID;
                            rank.VideoURLID = vid.URL;
                            rank.parentid = vid.ParentID;
                            rank.ChangeViewsDiff = rank.ChangeViews;
                            rank.ChangeLikesDiff = rank.ChangeLikes;
                            rank.ChangeDislikesDiff = rank.ChangeDislikes;
                            rank.ChangeCommentsDiff = rank.ChangeComments;
                            if (rank.Id == videoid || rank.parentid == videoid)
                            {
                                points.Add(rank);
                            }

                        }
                        else if (videoRanks.Count == 1)
                        {
                            lastitem.Title = vid.Title;
                            lastitem.ChannelTitle = vid.ChannelTitle;
                            lastitem.Id = vid.ID;
                            lastitem.VideoURLID = vid.URL;
                            lastitem.parentid = vid.ParentID;
                            if (lastitem.Id == videoid || lastitem.parentid == videoid)
                            {
                                points.Add(lastitem);
                            }
                        }
                    }
                }
            }
            return points;
        }
        #endregion

        #region "Misc"
        /// <summary>
        /// Counts every row in the video table, of both owners and all parent levels.
        /// </summary>
        public static int GetVideosCount()
        {
            var query = "SELECT COUNT(ID) FROM video";
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>()));
        }

        /// <summary>
        /// The inner join yields one row per snapshot, so a Self video with five snapshots adds 5
        /// to the count. A Self video with none adds nothing.
        /// </summary>
        public static int GetUserVideosCount()
        {
            var query = "SELECT COUNT(video.ID) FROM video INNER JOIN vidstats on video.id = vidstats.videoid Where owner = 'Self'";
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, new Dictionary<string, object>()));
        }

        /// <summary>
        /// Writes a CSV of tab videos with their newest counts and changes. videoId adds that
        /// video. A parentid above 0 acts only as a switch that adds competitor tab videos whose
        /// parentid equals videoId.
        /// </summary>
        public static void ExportCompetitionVideos(string filepath, int videoId, int parentid)
        {
            List<Video> collection = new List<Video>();
            if (videoId > 0)
            {
                // GetVideoTab always returns an object. When the ID is not found it has ID 0 and
                // zero counts.
                collection.Add(GetVideoTab(videoId));
            }
            if (parentid > 0)
            {
                // videoId is passed as the parentid argument, which selects the competitor
                // children of the chosen video.
                var res = GetVideosTabCollection(Owner.Competitor, videoId);

                if (res != null || res.Count > 0)
                {
                    collection.AddRange(res);
                }
            }

            // new StreamWriter(path) replaces an existing file of that name instead of appending.
            using (TextWriter writer = new StreamWriter(filepath))
            {
                var csv = new CsvWriter(writer);
                csv.Configuration.HasHeaderRecord = true;
                // The header is written field by field and ended with NextRecord. Each data row
                // below writes eleven fields in the same order, so a column added here must also
                // be added to both branches.
                csv.WriteField("Your Video ID");
                csv.WriteField("Comaptitor Video ID");
                csv.WriteField("Video Title");
                csv.WriteField("Total Views");
                csv.WriteField("Today Views");
                csv.WriteField("Total Likes");
                csv.WriteField("Today Likes");
                csv.WriteField("Total Dislikes");
                csv.WriteField("Today Dislikes");
                csv.WriteField("Total Comments");
                csv.WriteField("Today Comments");
                csv.NextRecord();
                if (collection != null && collection.Count > 0)
                {
                    foreach (var item in collection)
                    {
                        if (item != null)
                        {
                            // Rows with ParentID 0 put their link in the first column and leave
                            // the second empty. Child rows do the reverse, so each video's link
                            // lands under the matching header.
                            if (item.ParentID == 0)
                            {
                                // VideoID holds the bare url column, so the prefix makes one
                                // watch link.
                                csv.WriteField("http://www.youtube.com/watch?v=" + item.VideoID);
                                csv.WriteField("");
                                csv.WriteField(item.Title);
                                csv.WriteField(item.ViewCount);
                                // The Today columns hold the change from the previous stored
                                // snapshot, which may be older than one day.
                                csv.WriteField(item.ChangeViews);
                                csv.WriteField(item.NumLikes);
                                csv.WriteField(item.ChangeLikes);
                                csv.WriteField(item.NumDislikes);
                                csv.WriteField(item.ChangeDislikes);
                                csv.WriteField(item.CommentCount);
                                csv.WriteField(item.ChangeComments);
                                csv.NextRecord();
                            }
                            else
                            {
                                csv.WriteField("");
                                csv.WriteField("http://www.youtube.com/watch?v=" + item.VideoID);
                                csv.WriteField(item.Title);
                                csv.WriteField(item.ViewCount);
                                csv.WriteField(item.ChangeViews);
                                csv.WriteField(item.NumLikes);
                                csv.WriteField(item.ChangeLikes);
                                csv.WriteField(item.NumDislikes);
                                csv.WriteField(item.ChangeDislikes);
                                csv.WriteField(item.CommentCount);
                                csv.WriteField(item.ChangeComments);
                                csv.NextRecord();
                            }
                        }
                    }
                }
                // Disposing the CsvWriter flushes its buffered fields. The using block then
                // disposes the TextWriter.
                csv.Dispose();
            }
        }
        #endregion


    }
}
