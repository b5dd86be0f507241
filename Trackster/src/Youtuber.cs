/*
 * Finds where a video ranks in site search results for a keyword and region, and holds two lookup
 * tables: category numbers to names, and country names to region codes. GetRank builds one search
 * address, then fetches six result pages in turn. Each request sends a preference cookie set to
 * the same region. Each page is parsed as HTML, and one shared counter walks the result thumbnails
 * across all pages until the video's id turns up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using AngleSharp.Html.Parser;
using RestSharp;
using CsvHelper;

namespace Trackster
{
    public static partial class Youtuber
    {
        /// <summary>
        /// Returns the video's 1-based position in the search results for the keyword and region,
        /// 0 when it is not found, or -1 when a page can't be read.
        /// </summary>
        public static int GetRank(string videoID, string keyword, string regionCode)
        {
            // An empty region or video id skips every request and falls through to return 0, the
            // same value as not found.
            if (!String.IsNullOrEmpty(regionCode) && !String.IsNullOrEmpty(videoID))
            {
                // Only the keyword is escaped; the region code goes into the query string as
                // given.
                var baseAddress = Globals.YoutubeAddress + "results?filters=video&lclk=video&&gl=" + regionCode + "&search_query=" + Uri.EscapeDataString(keyword);
                // The count carries across pages, so positions keep climbing. With 20 thumbnails
                // on page 0, a match at the third thumbnail of page 1 returns 23.
                int count = 0;
                // Pages 0 through 5 inclusive make six requests at most.
                for (int j = 0; j <= 5; j++)
                {
                    // Any exception on a page ends the search with -1, since the positions after it
                    // can't be counted.
                    try 
                    { 
                    
                        var http = (HttpWebRequest)WebRequest.Create(baseAddress + "&page=" + j);

                        http.CookieContainer = new CookieContainer();
                        // The cookie repeats the region code and sets English, so the results
                        // follow the region.
                        http.CookieContainer.Add(new Cookie { Domain = ".youtube.com", Path = "/", Name = "PREF", Value = "gl=" + regionCode + "&hl=en&f5=30&f1=50000000" });
                        var response = (HttpWebResponse)http.GetResponse();

                        var parser = new HtmlParser();

                        var doc = parser.ParseDocument(response.GetResponseStream());
                        response.Close();

                        foreach (var ele in doc.All.Where(x => x.ClassList.Contains("yt-lockup-thumbnail")))
                        {
                            // The count goes up before the link is checked, so a thumbnail without
                            // a usable link still takes a position.
                            count++;
                            var href = ele.GetElementsByTagName("a")?.FirstOrDefault()?.Attributes["href"]?.Value;
                            if (!String.IsNullOrEmpty(href))
                            {
                                // Splitting "/watch?v=abc123" on "v=" gives "/watch?" and
                                // "abc123", so the second piece is the id. With no second piece,
                                // id is null.
                                var id = href.Split(new String[] { "v=" }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);

                                // A null id never matches, and both sides are trimmed before
                                // comparing.
                                if (videoID.Trim() == id?.Trim()) return count;
                            }
                        }
                    }
                    catch { return -1; }

                }
            }

            return 0;
        }
        
        /// <summary>
        /// The keys are not contiguous, and 23 and 34 both map to "Comedy", so a reverse lookup by
        /// name is not unique.
        /// </summary>
        public static readonly Dictionary<int, string> YT_CATEGORIES = new Dictionary<int, string>
        {
            {1, "Film & Animation"},
            {2, "Autos & Vehicles"},
            {10, "Music"},
            {15, "Pets & Animals"},
            {17, "Sports"},
            {18, "Short Movies"},
            {19, "Travel & Events"},
            {20, "Gaming"},
            {21, "Videoblogging"},
            {22, "People & Blogs"},
            {23, "Comedy"},
            {24, "Entertainment"},
            {25, "News & Politics"},
            {26, "Howto & Style"},
            {27, "Education"},
            {28, "Science & Technology"},
            {29, "Nonprofits & Activism"},
            {30, "Movies"},
            {31, "Anime/Animation"},
            {32, "Action/Adventure"},
            {33, "Classics"},
            {34, "Comedy"},
            {35, "Documentary"},
            {36, "Drama"},
            {37, "Family"},
            {38, "Foreign"},
            {39, "Horror"},
            {40, "Sci-Fi/Fantasy"},
            {41, "Thriller"},
            {42, "Shorts"},
            {43, "Shows"},
            {44, "Trailers"}
        };

        /// <summary>
        /// Country names use underscores for spaces and map to two-letter codes of the kind GetRank
        /// takes as regionCode.
        /// </summary>
        public static readonly Dictionary<string, string> YTCountryCode = new Dictionary<string, string>
{
  { "Argentina", "AR" },
  { "Australia", "AU" },
  { "Belgium", "BE" },
  { "Brazil", "BR" },
  { "Canada", "CA" },
  { "Chile", "CL" },
  { "Colombia", "CO" },
  { "Czech_Republic", "CZ" },
  { "Egypt", "EG" },
  { "France", "FR" },
  { "Germany", "DE" },
  { "Great_Britain", "GB" },
  { "Hong_Kong", "HK" },
  { "Hungary", "HU" },
  { "India", "IN" },
  { "Ireland", "IE" },
  { "Israel", "IL" },
  { "Italy", "IT" },
  { "Japan", "JP" },
  { "Jordan", "JO" },
  { "Malaysia", "MY" },
  { "Mexico", "MX" },
  { "Netherlands", "NL" },
  { "New_Zealand", "NZ" },
  { "Peru", "PE" },
  { "Philippines", "PH" },
  { "Poland", "PL" },
  { "Russia", "RU" },
  { "Saudi_Arabia", "SA" },
  { "Singapore", "SG" },
  { "South_Africa", "ZA" },
  { "South_Korea", "KR" },
  { "Spain", "ES" },
  { "Sweden", "SE" },
  { "Taiwan", "TW" },
  { "United_Arab_Emirates", "AE" },
  { "United_States", "US" }
}
    ;

    }
}
