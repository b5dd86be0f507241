/*
 * Keeps a local SQLite record of tracked YouTube channels and their daily statistics, using two
 * tables: channel, with one row per channel, and channelstats, with snapshots keyed by channel and
 * a 'yyyy-MM-dd' day. InsertOrUpdateChannel is the write path. It can first refresh counters from
 * the YouTube Data API through GetChannel(string), then makes sure a channel row exists,
 * optionally fills missed days, and upserts the day's snapshot through InsertChannelRank. The read
 * methods rebuild Channel or Chart values from those rows. They derive day-over-day changes
 * (Change*) and the change of that change (Change*Diff) from consecutive snapshots.
 * GetAllChannelCollection fills the static _AllChannel cache lazily, and writes and deletes set it
 * to null so the next read reloads it; ExportChannel writes that cache to CSV.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using CsvHelper;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Trackster
{
    /// <summary>
    /// Every member is static, so the two lists below are shared by all callers in the process
    /// rather than owned by an instance.
    /// </summary>
    public class ChannelManager
    {
        /// <summary>
        /// LoadRelatedChannel replaces this list with a new one on each call, so a caller holding
        /// the previous reference keeps the earlier results.
        /// </summary>
        public static List<RelatedChannelManager.Channel> _RelatedChannels = new List<RelatedChannelManager.Channel>();
        /// <summary>
        /// Holds the result of GetChannels("asc", 1, int.MaxValue). A null or empty value means
        /// "reload on next access"; InsertOrUpdateChannel and DeleteChannel set it to null after
        /// changing the database.
        /// </summary>
        private static List<Channel> _AllChannel = new List<Channel>();

        #region Enums

        /// <summary>
        /// Stored in the channel.owner column as the member name (ToString) and read back with
        /// Enum.Parse, so renaming a member makes existing rows fail to parse.
        /// </summary>
        public enum Owner
        {
            Self,
            Competitor
        }

        /// <summary>
        /// One kind for each of the four counters every snapshot carries: views, subscribers,
        /// videos and comments.
        /// </summary>
        public enum ChannelType
        {
            Views,
            Subscriber,
            Videos,
            Comment
        }

        #endregion

        #region Struct

        /// <summary>
        /// Because this is a struct, each assignment, FirstOrDefault or Find result is a copy.
        /// Setting fields on a local, as InsertOrUpdateChannel and GetChannels do, does not change
        /// the element still held in the list.
        /// </summary>
        public struct Channel
        {
            public int ID;
            public string Title;
            /// <summary>
            /// Holds the YouTube channel ID returned by the API (the "UC…" form), not a full link;
            /// ExportChannel adds the channel URL prefix when writing it out.
            /// </summary>
            public string URL;
            public long TotalVideo;
            public long Subscriber;
            /// <summary>
            /// Latest snapshot value minus the one before it, filled by GetChannels when at least
            /// two snapshots exist.
            /// </summary>
            public long ChangeSubscriber;
            public long Views;
            public Owner Owner;
            public long ChangeViews;
            public long TotalComments;
            public long ChangeComments;
            public long ChangeVideos;
            /// <summary>
            /// Change of the change: (latest − previous) − (previous − the one before). For
            /// example, views of 1500, 1200 and 1000 (newest first) give 300 − 200 = 100.
            /// </summary>
            public long ChangeViewsDiff;
            public long ChangeCommentsDiff;
            public long ChangeVideosDiff;
            public long ChangeSubscriberDiff;
            /// <summary>
            /// The snapshot day this channel's counters are written under by InsertChannelRank;
            /// only the date part reaches the database.
            /// </summary>
            public DateTime Date;
            public DateTime PublishAt;
            public double Authority;
            /// <summary>
            /// Date of the newest snapshot, set by GetChannels only when the channel has two or
            /// more snapshots.
            /// </summary>
            public DateTime LastChecked;
            /// <summary>
            /// Read from the lastvideocheckDate column, which InsertOrUpdateChannel sets to
            /// SQLite's local date both when it inserts a row and when it updates one.
            /// </summary>
            public DateTime LatestVideoCheckDate;
        }

        /// <summary>
        /// A stored channel together with its snapshots inside a day window, built by
        /// GetChannelsFromId and GetChannelsChart.
        /// </summary>
        public struct Chart
        {
            public int ID;
            public string Title;
            public string URL;
            public Owner Owner;
            public DateTime PublishAt;
            /// <summary>
            /// Newest first, with change fields filled from the following rows; its length rules
            /// are described at the loop that builds it.
            /// </summary>
            public List<Rank> Rank;
        }

        /// <summary>
        /// One channelstats row plus change fields that are computed on read and never stored.
        /// </summary>
        public struct Rank
        {
            public int ID;
            public int ChannelID;
            /// <summary>
            /// Parsed from the stored 'yyyy-MM-dd' text; InsertChannelRank keeps at most one row
            /// per channel and date.
            /// </summary>
            public DateTime Date;
            public long Views;
            public long Subscribers;
            public long TotalVideos;
            public long Comments;
            public long ChangeVideos;
            public long ChangeSubscriber;
            public long ChangeViews;
            public long ChangeComments;
            public long ChangeViewsDiff;
            public long ChangeCommentsDiff;
            public long ChangeVideosDiff;
            public long ChangeSubscriberDiff;
        }

        /// <summary>
        /// Pairs a channel with the average of three of its counters and a variance percentage for
        /// each.
        /// </summary>
        public struct Average
        {
            public Channel Channel;
            public double AverageViews;
            public double ViewVariancePercentage;
            public double AverageSubscriber;
            public double SubscriberVariancePercentage;
            public double AverageComments;
            public double CommentsVariancePercentage;
        }

        #endregion

        /// <summary>
        /// Channel Loading event
        /// </summary>
        /// <param name="value"></param>
        /// <param name="total"></param>
        /// <param name="name"></param>
        public delegate void Progress(int value, int total, string name);

        /// <summary>
        /// InsertOrUpdateChannel raises this once for each processed channel, passing (channels
        /// done so far, count passed in, trimmed title). It runs synchronously on the caller's
        /// thread, and it is null when nothing has subscribed.
        /// </summary>
        public static event Progress Progressbar;

        /// <summary>
        /// Returns the cached list itself, not a copy, so changes made by one caller are seen by
        /// the others. A database with no channels leaves the cache empty, so every access queries
        /// again.
        /// </summary>
        public static List<Channel> GetAllChannelCollection
        {
            get
            {
                if (_AllChannel == null || _AllChannel.Count == 0)
                {
                    // With page 1 and limit int.MaxValue, skip is 1 × int.MaxValue − int.MaxValue
                    // = 0, and Take returns everything, in ascending ID order.
                    _AllChannel = GetChannels("asc", 1, int.MaxValue);
                }
                return _AllChannel;
            }
        }

        /// <summary>
        /// Fills _RelatedChannels with up to limit channels related to the one named by channelURL,
        /// capping limit at 500 first.
        /// </summary>
        public static void LoadRelatedChannel(string channelURL, int limit)
        {
            if (limit > 500)
                limit = 500;

            // The list is replaced before the lookup, so when the lookup yields nothing or throws,
            // the shared list is left empty rather than holding the previous channel's results.
            _RelatedChannels = new List<RelatedChannelManager.Channel>();
            var id = Globals.GetChannelString(channelURL);
            // An ID starting with "UC" is taken to be a channel ID already. Anything else is
            // treated as a user name, which is resolved through the API. That lookup can return "".
            if (!id.StartsWith("UC"))
                id = GetChannelIdFromUserName(id);

            // i counts the items added. The check follows the Add, so the loop stops as soon as
            // limit items are in the list; with a limit of 0 or less, one item is still added
            // before it returns.
            var i = 0;
            foreach (var s in RelatedChannelManager.GetRelatedChannel(id, limit))
            {
                i++;
                _RelatedChannels.Add(s.Channel);
                if (i >= limit)
                    return;
            }
        }

        /// <summary>
        /// Asks the channels endpoint for part=id with forUsername set to name. It returns the
        /// first item's id, or "" when the response has no items or when anything throws, for
        /// example a failed request or content that is not JSON.
        /// </summary>
        public static string GetChannelIdFromUserName(string name)
        {
            var restClient = new RestClient(Globals.YoutubeApiAddress + "channels");
            var search = new RestRequest();
            search.AddParameter("key", "YOUR_YOUTUBE_API_KEY");
            search.AddParameter("part", "id");
            search.AddParameter("forUsername", name);
            search.Method = Method.GET;
            try
            {
                // Parsed as dynamic so the items and id members can be reached without declared
                // types; a missing member comes back as null and is caught by the checks on the
                // next line.
                dynamic json = JObject.Parse(restClient.Execute(search).Content);
                return json != null && json.items != null && json.items.Count > 0 ? json.items[0].id : "";
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// This method will return the channel auto generated id.
        /// </summary>
        /// <param name="channelurl"></param>
        /// <returns></returns>
        public static int GetChannelIDFromDatabase(string channelurl)
        {
            var qry = "SELECT id FROM channel WHERE url = @channelID";
            var id = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object> { { "channelID", channelurl } });
            return id == DBNull.Value || id == null ? 0 : Convert.ToInt32(id);
        }

        /// <summary>
        /// Get 50 channel value at once max youtube limit
        /// </summary>
        /// <param name="channelIds"></param>
        /// <returns></returns>
        public static List<Channel> GetChannel(string channelIds)
        {
            var channels = new List<Channel>();
            var client = new RestClient(Globals.YoutubeApiAddress + "channels");
            var search = new RestRequest();
            search.AddParameter("id", channelIds);
            search.AddParameter("key", "YOUR_YOUTUBE_API_KEY");
            search.AddParameter("part", "snippet,statistics");
            // 50 is the page size requested, which matches the batch size InsertOrUpdateChannel
            // uses, so one batch fits in one response.
            search.AddParameter("maxResults", 50);
            search.Method = Method.GET;
            try
            {
                // Any exception here or in the loop, such as a network failure, non-JSON content
                // or a missing field, ends parsing and returns the channels added so far.
                dynamic json = JObject.Parse(client.Execute(search).Content);
                if (json == null || json.items == null || json.items.Count <= 0)
                    return channels;
                foreach (var item in json.items)
                {
                    var channel = new Channel();
                    channel.Title = item["snippet"]["title"];
                    channel.URL = item["id"];
                    // publishedAt goes through Convert.ToDateTime; the item is only added after
                    // every field below has been read.
                    channel.PublishAt = Convert.ToDateTime(item["snippet"]["publishedAt"]);
                    // long.TryParse sets the out field to 0 when the text is not a valid long, so
                    // a counter that cannot be parsed is stored as 0 rather than failing the item.
                    long.TryParse(item["statistics"]["viewCount"].ToString(), out channel.Views);
                    long.TryParse(item["statistics"]["subscriberCount"].ToString(), out channel.Subscriber);
                    long.TryParse(item["statistics"]["videoCount"].ToString(), out channel.TotalVideo);
                    long.TryParse(item["statistics"]["commentCount"].ToString(), out channel.TotalComments);
                    channels.Add(channel);
                }
            }
            catch (Exception)
            {
                return channels;
            }
            return channels;
        }

        /// <summary>
        /// With self true it returns false without querying, so a caller adding its own channel
        /// always treats it as new. Otherwise a matching row with a positive ID means the channel
        /// exists.
        /// </summary>
        public static bool IsChannelExist(string channelID, bool self = false)
        {
            if (self)
                return false;

            var qry = "SELECT id FROM channel WHERE url =@url";
            // The URL is trimmed here to match the trimmed value InsertOrUpdateChannel writes.
            var id = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>() { { "url", channelID.Trim() } });
            return id != DBNull.Value && id != null && Convert.ToInt32(id) > 0;
        }

        /// <summary>
        /// Stores each channel and writes today's snapshot for it. When fetchFromApi is true, fresh
        /// statistics are fetched from the API first, 50 URLs a request, since that is the most one
        /// request returns. When fetchFromApi is false, the passed values are stored as they are. The
        /// return value only reflects the last snapshot write.
        /// </summary>
        public static bool InsertOrUpdateChannel(List<Channel> channels, bool fetchFromApi, bool addAverage = false)
        {
            var result = false;
            // An empty list returns false at once, without API calls, database writes or a cache
            // reset.
            if (channels.Count == 0)
            {
                return result;
            }
            List<Channel> dataCollection;
            // With fetchFromApi true, the rest of the method works on the API result. Channels the API
            // does not return are skipped, and the fetched items take Owner from the passed ones.
            if (fetchFromApi)
            {
                // The URLs double as API channel IDs. For 120 channels the loop runs at i = 0, 50
                // and 100, sending batches of 50, 50 and 20 IDs.
                var ids = channels.Select(x => x.URL).ToArray();
                dataCollection = new List<Channel>();
                // If no passed channel has the returned URL, FirstOrDefault yields
                // default(Channel), whose Owner is Self, the first enum member.
                for (var i = 0; i < ids.Length; i += 50)
                    dataCollection.AddRange(GetChannel(string.Join(",", ids.Skip(i).Take(50))).Select(c => { c.Owner = channels.FirstOrDefault(x => x.URL == c.URL).Owner; return c; }));
            }
            else
            {
                // The caller's values are used as they are, including any nonzero ID they already
                // carry.
                dataCollection = channels;
            }

            var counter = 0;
            foreach (var data in dataCollection)
            {
                // channel is a copy of the first entry with this URL. When URLs repeat, every pass
                // writes that first entry's values, while data still holds the current entry,
                // whose counters feed the day-filling below.
                var channel = dataCollection.FirstOrDefault(x => x.URL == data.URL);
                var qry = "SELECT ID FROM channel WHERE url =@url";
                //Get Channel auto id
                var channelID = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>() { { "url", data.URL.Trim() } });
                // A found row's ID overrides any passed ID. When no row matches, the passed ID
                // stays, so a nonzero one skips the insert below.
                if (channelID != DBNull.Value && channelID != null)
                    channel.ID = Convert.ToInt32(channelID);

                #region Insert Channel
                // ID 0 means the channel is new. New channels get a row carrying the owner name
                // and the publish date, and lastvideocheckDate is set to SQLite's local date.
                if (channel.ID == 0)
                {
                    //Insert Channel
                    qry = "INSERT INTO channel(title, url, owner, publishAt, lastvideocheckDate)" +
                           "VALUES(@title,@url, @owner, @publish, date('now','localtime'));";
                    DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>()
                    {
                        { "title", channel.Title.Trim()},
                        { "url", channel.URL.Trim()},
                        { "owner", channel.Owner.ToString() },
                        { "publish", channel.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt") },
                    });
                    //Get channel id
                    qry = "SELECT ID FROM channel WHERE title = @title AND url =@url";
                    // Reads back the new row's ID using the same trimmed title and URL that were
                    // just written, so the snapshot can be keyed by it.
                    channel.ID = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>() { { "title", channel.Title.Trim() }, { "url", channel.URL.Trim() } }));
                }
                else
                {
                    // Only lastvideocheckDate changes for an existing channel; title, owner and
                    // publishAt keep their stored values.
                    qry = "UPDATE channel SET lastvideocheckDate = date('now','localtime') WHERE url=@url";
                    DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>()
                    {
                        { "url", channel.URL.Trim() },
                    });
                }
                #endregion
                // counter feeds the progress event; it counts processed channels, not successful
                // writes.
                counter++;

                if (addAverage)
                {
                    // Returns default(Rank), with ID 0, when the channel has no snapshot yet.
                    var rankInformation = GetLastStatusDate(channel.ID);
                    //if last update date not today then add average and today stats; a channel
                    //without a stored snapshot (ID 0) has no day to fill from
                    if (rankInformation.ID > 0 && (DateTime.Now.Date - rankInformation.Date.Date).TotalDays > 1)
                    {
                        // Walks day by day from the last snapshot date up to, but not including,
                        // today. With a snapshot on day 10 and today day 13, TotalDays is 3. The
                        // loop visits 10, 11 and 12 and writes 11 and 12; day 13 is written after
                        // the loop.
                        for (DateTime firstDate = rankInformation.Date; firstDate < DateTime.Now.Date; firstDate = firstDate.AddDays(1))
                        {
                            // Skips the first visited day, which already has a stored snapshot.
                            if (rankInformation.Date != firstDate)
                            {
                                // A struct copy, so setting the averaged counters does not alter
                                // channel, which is still written for today afterwards.
                                var averageChannel = channel;
                                // Re-read on every pass, so each filled day builds on the one
                                // written just before it. If the computed increment is 100 views
                                // and the last snapshot had 1000, day 11 gets 1100 and day 12 gets
                                // 1200.
                                var lastRank = GetLastStatusDate(channel.ID);
                                // The increment is whatever Globals.CalculateDiffAverage returns
                                // for the last snapshot's date and now, with the old and fresh
                                // view counts; the cast to long drops any fractional part.
                                averageChannel.Views = lastRank.Views + (long)Globals.CalculateDiffAverage(new List<DateTime> { rankInformation.Date, DateTime.Now }, new List<long> { rankInformation.Views, data.Views });
                                averageChannel.Subscriber = lastRank.Subscribers + (long)Globals.CalculateDiffAverage(new List<DateTime> { rankInformation.Date, DateTime.Now }, new List<long> { rankInformation.Subscribers, data.Subscriber });
                                averageChannel.TotalVideo = lastRank.TotalVideos + (long)Globals.CalculateDiffAverage(new List<DateTime> { rankInformation.Date, DateTime.Now }, new List<long> { rankInformation.TotalVideos, data.TotalVideo });
                                averageChannel.TotalComments = lastRank.Comments + (long)Globals.CalculateDiffAverage(new List<DateTime> { rankInformation.Date, DateTime.Now }, new List<long> { rankInformation.Comments, data.TotalComments });
                                // The filled row is keyed by this loop day, so InsertChannelRank
                                // creates or replaces that day's snapshot.
                                averageChannel.Date = firstDate;
                                // result is overwritten by each write, so only the last write
                                // decides the return value.
                                result = InsertChannelRank(averageChannel);
                            }
                        }
                    }
                }
                // Today's snapshot takes the channel's own counters, which are the fetched values
                // when fetchFromApi is true.
                channel.Date = DateTime.Now.Date;
                result = InsertChannelRank(channel);

                // The progress total counts the channels passed in, which can be more than the
                // number fetched when fetchFromApi is true.
                if (Progressbar != null)
                    Progressbar(counter, channels.Count, channel.Title.Trim());

                // Cleared on every pass, so a reader during or after the call reloads from the
                // database instead of seeing stale totals.
                _AllChannel = null;
            }
            return result;
        }

        /// <summary>
        /// Get Last date information of the Channel
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public static Rank GetLastStatusDate(int channelId)
        {
            // When no snapshot exists, the default Rank comes back with ID 0 and Date
            // DateTime.MinValue; InsertOrUpdateChannel relies on ID 0 to skip day-filling.
            var rank = new Rank();
            // Dates are stored as 'yyyy-MM-dd' text, whose text order matches date order, so DESC
            // LIMIT 1 gives the newest day.
            var qry = "SELECT * FROM channelstats WHERE channelid=@channelId Order by datetime DESC LIMIT 1";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("channelId", channelId);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                    }
                }
            }
            return rank;
        }

        /// <summary>
        /// Creates or replaces the snapshot for (channel.ID, channel.Date's day) and returns
        /// whether the write affected at least one row.
        /// </summary>
        private static bool InsertChannelRank(Channel channel)
        {
            var result = false;
            var qry = "SELECT COUNT(ID) FROM channelstats WHERE channelid =@channelId AND datetime=@datetime";
            // The date is formatted to the day, so any time part is ignored: two writes on the
            // same day touch one row, and the second one updates it.
            var count = DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object> { { "channelId", channel.ID }, { "datetime", channel.Date.ToString("yyyy-MM-dd") } });
            // The count decides between insert and update; the check and the write are separate
            // statements.
            if (Convert.ToInt32(count) == 0)
            {
                //Insert Channel Rank
                qry = "INSERT INTO channelstats(channelid, datetime,views,subscribers,videos,comments)" +
                        "VALUES(@channelId,@datetime,@views,@subscribers,@videos,@comment)";
                result = DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>()
                {
                    { "channelId", channel.ID },
                    { "views", channel.Views },
                    { "subscribers", channel.Subscriber },
                    { "videos", channel.TotalVideo },
                    { "comment", channel.TotalComments},
                    { "datetime", channel.Date.ToString("yyyy-MM-dd") }
                }) > 0;
            }
            else
            {
                // The update replaces all four counters for that channel and day; nothing is added
                // to the existing values.
                qry =
                    "UPDATE channelstats SET views = @views, subscribers = @subscribers, videos = @video ,comments = @comment WHERE  channelid = @channelId AND datetime = @datetime";
                result =
                    DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>()
                    {
                        { "views", channel.Views },
                        { "subscribers", channel.Subscriber },
                        { "video", channel.TotalVideo },
                        { "comment", channel.TotalComments },
                        { "channelId", channel.ID },
                        { "datetime", channel.Date.ToString("yyyy-MM-dd") }
                    }) > 0;
            }
            return result;
        }

        /// <summary>
        /// Get Stored Channel List
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static List<Channel> GetChannels(string mode, int page, int limit)
        {
            var channelList = new List<Channel>();
            var qry = "SELECT * FROM channel";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var channel = new Channel();
                        channel.ID = Convert.ToInt32(reader["ID"]);
                        channel.Title = reader["title"].ToString();
                        channel.URL = reader["url"].ToString();
                        channel.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        // Counters start at 0, so a channel without any snapshot is returned with
                        // zero totals and zero changes.
                        channel.Subscriber = 0;
                        channel.ChangeSubscriber = 0;
                        channel.TotalVideo = 0;
                        channel.Views = 0;
                        channel.ChangeViews = 0;
                        channel.TotalComments = 0;
                        channel.ChangeComments = 0;
                        // Enum.Parse throws when the stored owner text is not a member name, which
                        // aborts the whole load.
                        channel.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                        var latestVideoCheckDate = reader["lastvideocheckDate"];
                        if (latestVideoCheckDate != null && latestVideoCheckDate != DBNull.Value)
                        {
                            // TryParse also leaves MinValue on failure, so a date that cannot be
                            // parsed reads as DateTime.MinValue.
                            channel.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(latestVideoCheckDate.ToString(), out channel.LatestVideoCheckDate);
                        }
                        channelList.Add(channel);
                    }
                }
            }

            //Pagination
            var skip = (page * limit) - limit;


            // With no channels, the snapshot query is skipped; it would otherwise be an empty IN
            // () list.
            if (channelList.Count == 0)
                return channelList;
            var ranks = new List<Rank>();
            // The IN list is built from integer IDs taken from the rows just read, so every
            // channel's snapshots come back in one query.
            qry =
                "SELECT * FROM channelstats WHERE channelid IN (" +
                string.Join(",", channelList.Select(x => x.ID.ToString()).ToArray()) + ") ";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var rank = new Rank();
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                        ranks.Add(rank);
                    }
                }
            }
            var list = new List<Channel>();
            foreach (var channel in channelList)
            {
                // Finds the same channel again by ID and works on a copy; the copy is what gets
                // added to the result.
                var data = channelList.Find(x => x.ID == channel.ID);
                var channelRanks = ranks.Where(x => x.ChannelID == channel.ID);
                if (channelRanks.Any())
                {
                    // Newest first, so element 0 is the latest snapshot, element 1 the previous
                    // one and element 2 the one before that.
                    var orderChannel = channelRanks.OrderByDescending(x => x.Date);
                    var latest = orderChannel.ElementAtOrDefault(0);
                    data.Subscriber = latest.Subscribers;
                    data.Views = latest.Views;
                    data.TotalVideo = latest.TotalVideos;
                    data.TotalComments = latest.Comments;
                    // Three or more snapshots give both changes and Diffs. Subscribers of 130, 110
                    // and 100 (newest first) give a change of 20 and a Diff of 20 − 10 = 10.
                    if (channelRanks.Count() > 2)
                    {
                        data.ChangeSubscriber = latest.Subscribers - orderChannel.ElementAtOrDefault(1).Subscribers;
                        data.ChangeViews = latest.Views - orderChannel.ElementAtOrDefault(1).Views;
                        data.ChangeComments = latest.Comments - orderChannel.ElementAtOrDefault(1).Comments;
                        data.ChangeVideos = latest.TotalVideos - orderChannel.ElementAtOrDefault(1).TotalVideos;

                        data.ChangeSubscriberDiff = (latest.Subscribers - orderChannel.ElementAtOrDefault(1).Subscribers) - (orderChannel.ElementAtOrDefault(1).Subscribers - orderChannel.ElementAtOrDefault(2).Subscribers);
                        data.ChangeViewsDiff = (latest.Views - orderChannel.ElementAtOrDefault(1).Views) - (orderChannel.ElementAtOrDefault(1).Views - orderChannel.ElementAtOrDefault(2).Views);
                        data.ChangeCommentsDiff = (latest.Comments - orderChannel.ElementAtOrDefault(1).Comments) - (orderChannel.ElementAtOrDefault(1).Comments - orderChannel.ElementAtOrDefault(2).Comments);
                        data.ChangeVideosDiff = (latest.TotalVideos - orderChannel.ElementAtOrDefault(1).TotalVideos) - (orderChannel.ElementAtOrDefault(1).TotalVideos - orderChannel.ElementAtOrDefault(2).TotalVideos);
                        data.LastChecked = latest.Date;
                    }
                    else if (channelRanks.Count() > 1)
                    {
                        data.ChangeSubscriber = latest.Subscribers - orderChannel.ElementAtOrDefault(1).Subscribers;
                        data.ChangeViews = latest.Views - orderChannel.ElementAtOrDefault(1).Views;
                        data.ChangeComments = latest.Comments - orderChannel.ElementAtOrDefault(1).Comments;
                        data.ChangeVideos = latest.TotalVideos - orderChannel.ElementAtOrDefault(1).TotalVideos;

                        data.ChangeSubscriberDiff = data.ChangeSubscriber;
                        data.ChangeViewsDiff = data.ChangeViews;
                        data.ChangeCommentsDiff = data.ChangeComments;
                        data.ChangeVideosDiff = data.ChangeVideos;
                        data.LastChecked = latest.Date;
                    }
                }
                list.Add(data);
            }

            // "asc" sorts by ascending ID; "desc" and any other value, including null, sort by
            // descending ID.
            switch (mode)
            {
                case "asc":
                    list = list.OrderBy(x => x.ID).ToList();
                    break;
                case "desc":
                    list = list.OrderByDescending(x => x.ID).ToList();
                    break;
                default:
                    list = list.OrderByDescending(x => x.ID).ToList();
                    break;
            }
            // LINQ Skip treats a zero or negative count as zero, so page 0 or below returns the
            // first limit items.
            list = list.Skip(skip).Take(limit).ToList();
            return list;
        }

        /// <summary>
        /// Get first channel with given owner mode
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Channel GetChannel(Owner owner)
        {
            var channel = new Channel();
            var qry =
                "SELECT * FROM channel CROSS JOIN channelstats on channel.id = channelstats.channelid WHERE channel.owner=@owner ORDER BY channel.id DESC, channelstats.datetime DESC LIMIT 1";

            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("owner", owner.ToString());
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        channel.ID = Convert.ToInt32(reader["ID"]);
                        channel.Title = reader["title"].ToString();
                        channel.URL = reader["url"].ToString();
                        channel.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        channel.ChangeComments = 0;
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out channel.Views);
                        long.TryParse(reader["subscribers"].ToString(), out channel.Subscriber);
                        long.TryParse(reader["videos"].ToString(), out channel.TotalVideo);
                        long.TryParse(reader["comments"].ToString(), out channel.TotalComments);
                        var latestVideoCheckDate = reader["lastvideocheckDate"];
                        if (latestVideoCheckDate != null && latestVideoCheckDate != DBNull.Value)
                        {
                            channel.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(latestVideoCheckDate.ToString(), out channel.LatestVideoCheckDate);
                        }
                    }
                }
            }
            return channel;
        }

        /// <summary>
        /// Get Chanel 
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public static List<Rank> GetChannelRank(int channelId)
        {
            var list = new List<Rank>();
            // Descending order is text order on 'yyyy-MM-dd', which equals chronological order.
            var qry = "SELECT * FROM channelstats WHERE channelid =@channelid ORDER BY datetime DESC";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("channelid", channelId);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var rank = new Rank();
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                        list.Add(rank);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Get Last Rank from Channel Id
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        [Obsolete("Not Used")]
        public static Rank GetChannelLastRank(int channelId)
        {
            var rank = new Rank();
            var qry = "SELECT * FROM channelstats WHERE channelid =@channelid ORDER BY datetime DESC LIMIT 1";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("channelId", channelId);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                    }
                }
            }
            return rank;
        }

        /// <summary>
        ///  Get Channel info From ID
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Channel GetChannel(int channelId, Owner owner)
        {
            var channel = new Channel();
            var qry = "SELECT * FROM channel WHERE ID = @channelId LIMIT 1";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("channelId", channelId);
                cmd.Parameters.AddWithValue("owner", owner.ToString());
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        channel.ID = Convert.ToInt32(reader["ID"]);
                        channel.Title = reader["title"].ToString();
                        channel.URL = reader["url"].ToString();
                        channel.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                        channel.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        var latestVideoCheckDate = reader["lastvideocheckDate"];
                        if (latestVideoCheckDate != null && latestVideoCheckDate != DBNull.Value)
                        {
                            channel.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(latestVideoCheckDate.ToString(), out channel.LatestVideoCheckDate);
                        }
                    }
                }
            }
            return channel;
        }

        /// <summary>
        /// Get CHanel Info From AutoGenerated ID
        /// </summary>
        /// <param name="channelId"></param>
        /// <returns></returns>
        public static Channel GetChannelById(int channelId)
        {
            var channel = new Channel();
            var qry = "SELECT * FROM channel where id=@channelId";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("channelId", channelId);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        channel.ID = Convert.ToInt32(reader["ID"]);
                        channel.Title = reader["title"].ToString();
                        channel.URL = reader["url"].ToString();
                        channel.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                        channel.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        var latestVideoCheckDate = reader["lastvideocheckDate"];
                        if (latestVideoCheckDate != null && latestVideoCheckDate != DBNull.Value)
                        {
                            channel.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(latestVideoCheckDate.ToString(), out channel.LatestVideoCheckDate);
                        }
                    }
                }
            }
            return channel;
        }

        /// <summary>
        /// Get Multiple channel from channel ID's
        /// </summary>
        /// <param name="channelIds"></param>
        /// <param name="withRank"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static List<Chart> GetChannelsFromId(List<int> channelIds, bool withRank, int days)
        {
            // An empty ID list returns at once, which also avoids an empty IN () clause.
            if (channelIds.Count == 0)
            {
                return new List<Chart>();
            }
            // The IDs are ints, so the IN list only contains digits and commas. Results come back
            // in database order, not in the order given, and unknown IDs are simply absent.
            var inRange = string.Join(",", (from i in channelIds select i.ToString()).ToArray());
            var list = new List<Chart>();
            var qry = "SELECT * FROM channel WHERE ID IN (" + inRange + ")";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var chart = new Chart();
                        chart.ID = Convert.ToInt32(reader["ID"]);
                        chart.Title = reader["title"].ToString();
                        chart.URL = reader["url"].ToString();
                        chart.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        chart.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                        list.Add(chart);
                    }
                }
            }
            // Without ranks, each Chart's Rank list stays null.
            if (!withRank)
            {
                return list;
            }
            var channelRanks = new List<Rank>();
            // Keeps rows whose date text is later than SQLite's date days days back. With days =
            // 7, that is the six previous days plus today.
            qry = "SELECT * FROM channelstats  WHERE channelstats.channelid IN (" + inRange + ") and channelstats.datetime > (SELECT DATE('now', '-" + days + " day'))";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var rank = new Rank();
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                        channelRanks.Add(rank);
                    }
                }
            }

            var newList = new List<Chart>();
            // tempRank is shared by all channels in the loop; each Chart takes only its own rows
            // out of it by ChannelID.
            var tempRank = new List<Rank>();
            for (int i = 0; i < list.Count; i++)
            {
                var channel = list[i];
                var rankList =
                    channelRanks.FindAll(x => x.ChannelID == channel.ID).ToList();
                if (rankList.Any())
                {
                    var temp = rankList.OrderByDescending(x => x.Date).ToList();
                    // Used only when the channel has exactly one snapshot in the window; then that
                    // row is returned with zero changes.
                    var oldest = temp.LastOrDefault();
                    for (var j = 0; j < temp.Count; j++)
                    {
                        // With n ≥ 2 snapshots, entries 0 to n−3 get a change and a Diff, entry
                        // n−2 gets a change with Diff equal to it, and the oldest is dropped,
                        // leaving n−1 rows. For four snapshots that is two full rows and one
                        // change-only row.
                        if ((j + 2) < temp.Count)
                        {
                            var data = temp[j];
                            data.ChangeSubscriber = temp[j].Subscribers - temp[j + 1].Subscribers;
                            data.ChangeVideos = temp[j].TotalVideos - temp[j + 1].TotalVideos;
                            data.ChangeViews = temp[j].Views - temp[j + 1].Views;
                            data.ChangeComments = temp[j].Comments - temp[j + 1].Comments;
                            // The Diff subtracts the previous day's change. Views of 900, 700 and
                            // 600 give 200 − 100 = 100.
                            data.ChangeViewsDiff = data.ChangeViews - (temp[j + 1].Views - temp[j + 2].Views);
                            data.ChangeSubscriberDiff = data.ChangeSubscriber - (temp[j + 1].Subscribers - temp[j + 2].Subscribers);
                            data.ChangeVideosDiff = data.ChangeVideos - (temp[j + 1].TotalVideos - temp[j + 2].TotalVideos);
                            data.ChangeCommentsDiff = data.ChangeComments - (temp[j + 1].Comments - temp[j + 2].Comments);
                            tempRank.Add(data);
                        }
                        else if ((j + 1) < temp.Count)
                        {
                            var data = temp[j];
                            data.ChangeSubscriber = temp[j].Subscribers - temp[j + 1].Subscribers;
                            data.ChangeVideos = temp[j].TotalVideos - temp[j + 1].TotalVideos;
                            data.ChangeViews = temp[j].Views - temp[j + 1].Views;
                            data.ChangeComments = temp[j].Comments - temp[j + 1].Comments;
                            data.ChangeViewsDiff = data.ChangeViews;
                            data.ChangeSubscriberDiff = data.ChangeSubscriber;
                            data.ChangeVideosDiff = data.ChangeVideos;
                            data.ChangeCommentsDiff = data.ChangeComments;
                            tempRank.Add(data);
                        }
                        else if (rankList.Count == 1)
                        {
                            tempRank.Add(oldest);
                        }
                    }
                }
                // Filters the shared tempRank by this channel's ID and keeps the newest-first
                // order.
                channel.Rank = tempRank.Where(x => x.ChannelID == channel.ID).ToList();
                newList.Add(channel);
            }
            return newList;
        }

        /// <summary>
        /// Delete Channel from Database
        /// </summary>
        /// <param name="channelId"></param>
        public static void DeleteChannel(int channelId)
        {
            var delete = "DELETE FROM channelstats WHERE channelstats.channelid = @chId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, delete, new Dictionary<string, object>() { { "chId", channelId } });
            delete = "DELETE FROM channel WHERE channel.ID = @chId";
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, delete, new Dictionary<string, object>() { { "chId", channelId } });
            _AllChannel = null;
        }

        /// <summary>
        /// Get all channel from database (Chart)
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public static List<Chart> GetChannelsChart(int days)
        {
            var list = new List<Chart>();
            var qry = "SELECT  * FROM channel";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var chart = new Chart();
                        chart.ID = Convert.ToInt32(reader["ID"]);
                        chart.Title = reader["title"].ToString();
                        chart.URL = reader["url"].ToString();
                        chart.PublishAt = Convert.ToDateTime(reader["publishAt"]);
                        chart.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                        list.Add(chart);
                    }
                }
            }
            var channelRanks = new List<Rank>();
            // days is concatenated into the SQL; with days = 30, rows dated later than thirty days
            // before SQLite's current date are kept.
            qry = "SELECT * FROM channelstats INNER JOIN channel On channel.id=channelstats.channelid WHERE datetime > (SELECT DATE('now', '-" + days + " day'))";
            using (var conn = DBManager.GetConnection())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = qry;
                using (var reader = cmd.ExecuteReader())
                {

                    while (reader.Read())
                    {
                        var rank = new Rank();
                        rank.ID = Convert.ToInt32(reader["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(reader["channelid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        //Some time data base serve with charactor field so need to parse it
                        long.TryParse(reader["views"].ToString(), out rank.Views);
                        long.TryParse(reader["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(reader["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(reader["comments"].ToString(), out rank.Comments);
                        channelRanks.Add(rank);
                    }
                }
            }

            var newList = new List<Chart>();
            var tempRank = new List<Rank>();
            for (int i = 0; i < list.Count; i++)
            {
                var channel = list[i];
                var rankList =
                    channelRanks.FindAll(x => x.ChannelID == channel.ID).ToList();
                // Channels with no snapshot in the window get an empty Rank list rather than null,
                // because the filter runs anyway.
                if (rankList.Any())
                {
                    var temp = rankList.OrderByDescending(x => x.Date).ToList();
                    var oldest = temp.LastOrDefault();
                    for (var j = 0; j < temp.Count; j++)
                    {
                        // Same rules as GetChannelsFromId: the oldest snapshot only serves as the
                        // baseline unless it is the only one.
                        if ((j + 2) < temp.Count)
                        {
                            var data = temp[j];
                            data.ChangeSubscriber = temp[j].Subscribers - temp[j + 1].Subscribers;
                            data.ChangeVideos = temp[j].TotalVideos - temp[j + 1].TotalVideos;
                            data.ChangeViews = temp[j].Views - temp[j + 1].Views;
                            data.ChangeComments = temp[j].Comments - temp[j + 1].Comments;
                            data.ChangeViewsDiff = data.ChangeViews - (temp[j + 1].Views - temp[j + 2].Views);
                            data.ChangeSubscriberDiff = data.ChangeSubscriber - (temp[j + 1].Subscribers - temp[j + 2].Subscribers);
                            data.ChangeVideosDiff = data.ChangeVideos - (temp[j + 1].TotalVideos - temp[j + 2].TotalVideos);
                            data.ChangeCommentsDiff = data.ChangeComments - (temp[j + 1].Comments - temp[j + 2].Comments);
                            tempRank.Add(data);
                        }
                        else if ((j + 1) < temp.Count)
                        {
                            var data = temp[j];
                            data.ChangeSubscriber = temp[j].Subscribers - temp[j + 1].Subscribers;
                            data.ChangeVideos = temp[j].TotalVideos - temp[j + 1].TotalVideos;
                            data.ChangeViews = temp[j].Views - temp[j + 1].Views;
                            data.ChangeComments = temp[j].Comments - temp[j + 1].Comments;
                            data.ChangeViewsDiff = data.ChangeViews;
                            data.ChangeSubscriberDiff = data.ChangeSubscriber;
                            data.ChangeVideosDiff = data.ChangeVideos;
                            data.ChangeCommentsDiff = data.ChangeComments;
                            tempRank.Add(data);
                        }
                        else if (rankList.Count == 1)
                        {
                            tempRank.Add(oldest);
                        }

                    }
                }
                channel.Rank = tempRank.Where(x => x.ChannelID == channel.ID).ToList();
                newList.Add(channel);
            }
            return newList;
        }

        /// <summary>
        /// Get Total Channel
        /// </summary>
        /// <returns></returns>
        public static int GetChannelCount()
        {
            var qry = "SELECT COUNT(ID) FROM channel";
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object> { }));
        }

        /// <summary>
        /// Export into CSV File
        /// </summary>
        public static void ExportChannel(string filepath)
        {
            using (var stream = new StreamWriter(filepath))
            {
                var csvWriter = new CsvWriter(stream);
                csvWriter.Configuration.HasHeaderRecord = true;
                csvWriter.WriteField("Channel Name");
                csvWriter.WriteField("Channel URL");
                csvWriter.WriteField("Videos");
                csvWriter.WriteField("Change Videos");
                csvWriter.WriteField("Comments");
                csvWriter.WriteField("Change Comments");
                csvWriter.WriteField("Views");
                csvWriter.WriteField("Change Views");
                csvWriter.WriteField("Subscriber");
                csvWriter.WriteField("Change Subscriber");
                csvWriter.NextRecord();
                // Totals and changes are the ones GetChannels computed: latest snapshot, and
                // latest minus previous.
                var list = GetAllChannelCollection;
                if (list != null && list.Count > 0)
                {
                    foreach (var channel in list)
                    {
                        csvWriter.WriteField(channel.Title);
                        // The stored URL is the bare channel ID, so the full channel link is
                        // rebuilt here.
                        csvWriter.WriteField("https://www.youtube.com/channel/" + channel.URL);
                        csvWriter.WriteField(channel.TotalVideo);
                        csvWriter.WriteField(channel.ChangeVideos);
                        csvWriter.WriteField(channel.TotalComments);
                        csvWriter.WriteField(channel.ChangeComments);
                        csvWriter.WriteField(channel.Views);
                        csvWriter.WriteField(channel.ChangeViews);
                        csvWriter.WriteField(channel.Subscriber);
                        csvWriter.WriteField(channel.ChangeSubscriber);
                        csvWriter.NextRecord();
                    }
                }
                csvWriter.Dispose();
            }
        }
    }
}
