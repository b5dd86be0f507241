using System;
using System.Collections.Generic;
using System.Linq;

namespace Trackster
{
    /// <summary>
    /// The regions a keyword is ranked in: the countries of Youtuber.YTCountryCode, numbered from
    /// 1 in that order, and the ones each account follows.
    /// </summary>
    public static class RegionManager
    {
        public class Region
        {
            public int RegionID;
            public string RegionCode;
            public string DisplayName;
        }

        /// <summary>
        /// Every country, with '_' in its name shown as ' '.
        /// </summary>
        public static List<Region> GetRegions()
        {
            return Youtuber.YTCountryCode.Select((c, i) => new Region { RegionID = i + 1, RegionCode = c.Value, DisplayName = c.Key.Replace('_', ' ') }).ToList();
        }

        /// <summary>
        /// The account's regions keyed by RegionID, in RegionID order.
        /// </summary>
        public static Dictionary<int, Region> GetRegionCollectionByAccount(int accountId)
        {
            var ids = new HashSet<int>();
            using (var conn = DBManager.GetConnection())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT regionid FROM accountregion WHERE accountid=@accountid";
                cmd.Parameters.AddWithValue("accountid", accountId);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        ids.Add(Convert.ToInt32(reader["regionid"]));
            }
            return GetRegions().Where(r => ids.Contains(r.RegionID)).ToDictionary(r => r.RegionID);
        }

        public static void AddAccountRegion(int accountId, int regionId)
        {
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "INSERT OR IGNORE INTO accountregion(accountid, regionid) VALUES(@accountid, @regionid)",
                new Dictionary<string, object> { { "accountid", accountId }, { "regionid", regionId } });
        }

        public static void DeleteAccountRegion(int accountId, int regionId)
        {
            DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "DELETE FROM accountregion WHERE accountid=@accountid AND regionid=@regionid",
                new Dictionary<string, object> { { "accountid", accountId }, { "regionid", regionId } });
        }
    }
}
