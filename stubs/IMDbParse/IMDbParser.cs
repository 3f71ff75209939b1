// Stand-in for the IMDbParse library (not served by any package registry). It downloads a
// title page with WebClient, so the http_proxy setting applies, and reads the fields from the
// page form that the stand-in site under stubs/imdb serves; the cover is downloaded from the
// address the page names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace IMDbParse
{
    public class IMDbParser
    {
        private string url;

        public IMDbParser(string url)
        {
            this.url = url;
        }

        public IMDbParseResult performParse()
        {
            WebClient client = new WebClient();
            string page = client.DownloadString(url);

            IMDbParseResult result = new IMDbParseResult();
            result.title = field(page, "title");
            if (result.title == null)
            {
                throw new Exception("No IMDb title page at " + url);
            }
            result.year = Convert.ToInt32(field(page, "year"));
            result.director = field(page, "director");
            result.runtime = Regex.Match(field(page, "runtime") ?? "", @"\d+").Value;
            result.mpaaRating = Regex.Replace(field(page, "mpaa") ?? "", @"^Rated\s+", "");
            result.tagLine = field(page, "tagline");
            result.plot = field(page, "plot");
            result.genres = all(page, "<a class=\"genre\"[^>]*>(.*?)</a>");
            result.cast = String.Join(", ", all(page, "<li class=\"cast\">(.*?)</li>").ToArray());

            Match cover = Regex.Match(page, "<img id=\"cover\" src=\"([^\"]+)\"");
            if (cover.Success)
            {
                byte[] data = client.DownloadData(new Uri(new Uri(url), WebUtility.HtmlDecode(cover.Groups[1].Value)));
                result.image = Image.FromStream(new MemoryStream(data));
            }
            return result;
        }

        /// <summary>
        /// The text of the element with the given id, or null when the page has none.
        /// </summary>
        private static string field(string page, string id)
        {
            Match match = Regex.Match(page, "<(\\w+) id=\"" + id + "\">(.*?)</\\1>", RegexOptions.Singleline);
            return match.Success ? WebUtility.HtmlDecode(match.Groups[2].Value.Trim()) : null;
        }

        private static List<string> all(string page, string pattern)
        {
            List<string> values = new List<string>();
            foreach (Match match in Regex.Matches(page, pattern, RegexOptions.Singleline))
            {
                values.Add(WebUtility.HtmlDecode(match.Groups[1].Value.Trim()));
            }
            return values;
        }
    }
}
