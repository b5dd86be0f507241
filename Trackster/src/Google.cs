using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace Trackster
{
    /// <summary>
    /// Google's keyword suggestions.
    /// </summary>
    public static class Google
    {
        public class GoogleKeyword
        {
            public string Keyword;
        }

        /// <summary>
        /// The suggestions Google gives for the keyword; empty when the request or the parse fails.
        /// </summary>
        public static List<GoogleKeyword> GetClueWords(string keyword)
        {
            var client = new RestClient(Globals.GoogleSuggestAddress);
            var search = new RestRequest();
            search.AddParameter("client", "firefox");
            search.AddParameter("q", keyword);
            search.Method = Method.GET;
            try
            {
                return JArray.Parse(client.Execute(search).Content)[1].Select(x => new GoogleKeyword { Keyword = x.ToString() }).ToList();
            }
            catch (Exception)
            {
            }
            return new List<GoogleKeyword>();
        }
    }
}
