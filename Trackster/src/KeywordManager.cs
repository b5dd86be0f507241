using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace Trackster
{
    /// <summary>
    /// Stores keywords, one rank row per check (YouTube US rank and Google rank) and one region
    /// rank per region of that check. Keywords of the competitor tab form a tree: the keyword for
    /// your video has parentid 0, each competitor video's keyword has the parent keyword's ID.
    /// </summary>
    public static class KeywordManager
    {
        #region Enums

        /// <summary>
        /// The kind of keyword: the keyword panel's (Myproject, also called Owner) or the
        /// competitor tab's (Competitor, also called User and Me). Stored as its number.
        /// </summary>
        public enum Owner
        {
            Myproject,
            Owner = Myproject,
            Competitor,
            User = Competitor,
            Me = Competitor
        }

        public enum KeywordBy
        {
            ID,
            KeywordID = ID
        }

        public enum KeywordType
        {
            Rank,
            Chart
        }

        #endregion

        #region Classes

        /// <summary>
        /// One keyword. VideoID is the video table's ID of the video it ranks, 0 when none.
        /// KeyWordRank holds the newest check, never null.
        /// </summary>
        public class Keyword
        {
            public int ID;
            public string Name;
            public int VideoID;
            public int ParentID;
            public Owner Owner;
            public DateTime LastCheckOn;
            public KeywordRank KeyWordRank = new KeywordRank();
        }

        /// <summary>
        /// One check. A rank of 0 means not in the top 100. The Change fields are the previous
        /// check's rank minus this one (positive when the keyword moved up), 0 without a previous
        /// check.
        /// </summary>
        public class KeywordRank
        {
            public int ID;
            public int KeywordID;
            public DateTime Date;
            public int YTRank;
            public int GORank;
            public int ChangeYTRank;
            public int ChangeGORank;
            public List<RegionRank> RegionRanks = new List<RegionRank>();
        }

        public class RegionRank
        {
            public int ID;
            public int KeywordRankID;
            public int RegionID;
            public int Rank;
            public int ChangeRank;
        }

        #endregion

        private static List<T> Read<T>(string query, Dictionary<string, object> parameters, Func<SQLiteDataReader, T> row)
        {
            var list = new List<T>();
            using (var conn = DBManager.GetConnection())
            using (var cmd = new SQLiteCommand(query, conn))
            {
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        list.Add(row(reader));
            }
            return list;
        }

        private static Keyword ToKeyword(SQLiteDataReader r)
        {
            return new Keyword
            {
                ID = Convert.ToInt32(r["ID"]),
                Name = r["keyword"].ToString(),
                VideoID = Convert.ToInt32(r["videoid"]),
                ParentID = Convert.ToInt32(r["parentid"]),
                Owner = (Owner)Convert.ToInt32(r["owner"]),
                LastCheckOn = r["lastcheckon"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(r["lastcheckon"])
            };
        }

        /// <summary>
        /// The rank rows chosen by the condition, oldest first, each with its region ranks.
        /// </summary>
        private static List<KeywordRank> ReadRanks(string condition, Dictionary<string, object> parameters)
        {
            var ranks = Read("SELECT * FROM keywordrank WHERE " + condition, parameters, r => new KeywordRank
            {
                ID = Convert.ToInt32(r["ID"]),
                KeywordID = Convert.ToInt32(r["keywordid"]),
                Date = Convert.ToDateTime(r["datetime"]),
                YTRank = Convert.ToInt32(r["ytrank"]),
                GORank = Convert.ToInt32(r["gorank"])
            }).OrderBy(x => x.Date).ThenBy(x => x.ID).ToList();
            foreach (var rank in ranks)
                rank.RegionRanks = Read("SELECT * FROM regionrank WHERE keywordrankid=@id ORDER BY ID", new Dictionary<string, object> { { "id", rank.ID } }, r => new RegionRank
                {
                    ID = Convert.ToInt32(r["ID"]),
                    KeywordRankID = rank.ID,
                    RegionID = Convert.ToInt32(r["regionid"]),
                    Rank = Convert.ToInt32(r["rank"])
                });
            return ranks;
        }

        /// <summary>
        /// The newest check of a keyword with its changes against the check before it; an empty
        /// rank when the keyword has none.
        /// </summary>
        private static KeywordRank GetLatestRank(int keywordId)
        {
            var ranks = ReadRanks("ID IN (SELECT ID FROM keywordrank WHERE keywordid=@id ORDER BY datetime DESC, ID DESC LIMIT 2)", new Dictionary<string, object> { { "id", keywordId } });
            if (ranks.Count == 0)
                return new KeywordRank { KeywordID = keywordId };
            var last = ranks.Last();
            if (ranks.Count == 2)
            {
                var prev = ranks[0];
                last.ChangeYTRank = prev.YTRank - last.YTRank;
                last.ChangeGORank = prev.GORank - last.GORank;
                foreach (var region in last.RegionRanks)
                {
                    var p = prev.RegionRanks.FirstOrDefault(x => x.RegionID == region.RegionID);
                    if (p != null)
                        region.ChangeRank = p.Rank - region.Rank;
                }
            }
            return last;
        }

        /// <summary>
        /// Stores a keyword and returns it with its new ID.
        /// </summary>
        public static Keyword InsertKeyword(Keyword keyword)
        {
            var qry = "INSERT INTO keyword(keyword, videoid, parentid, owner, addon) VALUES(@keyword, @videoid, @parentid, @owner, @addon); SELECT last_insert_rowid();";
            keyword.ID = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>
            {
                { "keyword", keyword.Name }, { "videoid", keyword.VideoID }, { "parentid", keyword.ParentID },
                { "owner", (int)keyword.Owner }, { "addon", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            }));
            return keyword;
        }

        /// <summary>
        /// Stores one check of a keyword, dated now, and returns it with its new ID.
        /// </summary>
        public static KeywordRank InsertKeywordRank(KeywordRank rank)
        {
            rank.Date = DateTime.Now;
            var qry = "INSERT INTO keywordrank(keywordid, datetime, ytrank, gorank) VALUES(@keywordid, @datetime, @ytrank, @gorank); SELECT last_insert_rowid();";
            rank.ID = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>
            {
                { "keywordid", rank.KeywordID }, { "datetime", rank.Date.ToString("yyyy-MM-dd HH:mm:ss") },
                { "ytrank", rank.YTRank }, { "gorank", rank.GORank }
            }));
            return rank;
        }

        /// <summary>
        /// Stores one region's rank of a check and returns it with its new ID.
        /// </summary>
        public static RegionRank InsertKeywordRegion(RegionRank region)
        {
            var qry = "INSERT INTO regionrank(keywordrankid, regionid, rank) VALUES(@keywordrankid, @regionid, @rank); SELECT last_insert_rowid();";
            region.ID = Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, qry, new Dictionary<string, object>
            {
                { "keywordrankid", region.KeywordRankID }, { "regionid", region.RegionID }, { "rank", region.Rank }
            }));
            return region;
        }

        public static void UpdateLastCheckOn(int id)
        {
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "UPDATE keyword SET lastcheckon=@date WHERE ID=@id",
                new Dictionary<string, object> { { "date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "id", id } });
        }

        /// <summary>
        /// Links the keyword with keyword.ID to keyword.VideoID (0 unlinks it).
        /// </summary>
        public static void UpdateVideoID(Keyword keyword)
        {
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "UPDATE keyword SET videoid=@videoid WHERE ID=@id",
                new Dictionary<string, object> { { "videoid", keyword.VideoID }, { "id", keyword.ID } });
        }

        /// <summary>
        /// Up to limit keywords of the owner, oldest first, each with its newest rank. With
        /// parentid 0: the top-level keywords, only the one with keywordid when keywordid is above
        /// 0. Otherwise: the children of parentid.
        /// </summary>
        public static List<Keyword> GetKeywordCollection(Owner owner, int limit, int keywordid, int parentid)
        {
            var qry = "SELECT * FROM keyword WHERE owner=@owner AND parentid=@parentid AND (@parentid<>0 OR @keywordid=0 OR ID=@keywordid) ORDER BY ID LIMIT @limit";
            var list = Read(qry, new Dictionary<string, object> { { "owner", (int)owner }, { "parentid", parentid }, { "keywordid", keywordid }, { "limit", limit } }, ToKeyword);
            foreach (var k in list)
                k.KeyWordRank = GetLatestRank(k.ID);
            return list;
        }

        /// <summary>
        /// The keyword with the ID, with its newest rank; null when there is none. The name is not
        /// used by the ID lookup.
        /// </summary>
        public static Keyword GetKeyword(KeywordBy by, int id, string name = "")
        {
            var k = Read("SELECT * FROM keyword WHERE ID=@id", new Dictionary<string, object> { { "id", id } }, ToKeyword).FirstOrDefault();
            if (k != null)
                k.KeyWordRank = GetLatestRank(k.ID);
            return k;
        }

        /// <summary>
        /// The checks of the keywords from the last days days up to now, oldest first.
        /// </summary>
        public static List<KeywordRank> GetKeywordRank(List<int> keywordIds, int days)
        {
            var parameters = new Dictionary<string, object> { { "from", DateTime.Now.Date.AddDays(-days).ToString("yyyy-MM-dd") } };
            for (int i = 0; i < keywordIds.Count; i++)
                parameters.Add("k" + i, keywordIds[i]);
            var ids = String.Join(",", keywordIds.Select((x, i) => "@k" + i));
            return ReadRanks("keywordid IN (" + ids + ") AND datetime>=@from", parameters);
        }

        /// <summary>
        /// The newest keyword of the keyword panel, 0 when there is none.
        /// </summary>
        public static int GetLastKeywordID()
        {
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, "SELECT IFNULL(MAX(ID), 0) FROM keyword WHERE owner=@owner AND parentid=0",
                new Dictionary<string, object> { { "owner", (int)Owner.Myproject } }));
        }

        public static string GetKeywordNameOnly(int id)
        {
            return DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, "SELECT keyword FROM keyword WHERE ID=@id",
                new Dictionary<string, object> { { "id", id } })?.ToString();
        }

        public static int GetKeywordCount(Owner owner)
        {
            return Convert.ToInt32(DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, "SELECT COUNT(ID) FROM keyword WHERE owner=@owner",
                new Dictionary<string, object> { { "owner", (int)owner } }));
        }

        /// <summary>
        /// Removes the keywords chosen by the condition with their ranks and region ranks.
        /// </summary>
        private static void Delete(string condition, Dictionary<string, object> parameters)
        {
            var ids = "SELECT ID FROM keyword WHERE " + condition;
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString,
                "DELETE FROM regionrank WHERE keywordrankid IN (SELECT ID FROM keywordrank WHERE keywordid IN (" + ids + "));" +
                "DELETE FROM keywordrank WHERE keywordid IN (" + ids + ");" +
                "DELETE FROM keyword WHERE " + condition + ";", parameters);
        }

        /// <summary>
        /// Removes a keyword and its child keywords, with all their ranks.
        /// </summary>
        public static void DeleteKeyword(int id)
        {
            Delete("ID=@id OR parentid=@id", new Dictionary<string, object> { { "id", id } });
        }

        /// <summary>
        /// Removes the child keyword of keywordId that links the (competitor) video videoId, with
        /// its ranks.
        /// </summary>
        public static void DeleteKeyword(int videoId, int keywordId)
        {
            Delete("videoid=@videoid AND parentid=@keywordid", new Dictionary<string, object> { { "videoid", videoId }, { "keywordid", keywordId } });
        }
    }
}
