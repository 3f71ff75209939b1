// Stand-in for the IMDbParse library (not served by any package registry): the fields of one
// title page, as the program's AddVideo form reads them.
using System.Collections.Generic;
using System.Drawing;

namespace IMDbParse
{
    public class IMDbParseResult
    {
        public string title;
        /// <summary>Running time in minutes.</summary>
        public string runtime;
        public string director;
        public Image image;
        public string cast;
        public int year;
        public string tagLine;
        public string plot;
        public List<string> genres = new List<string>();
        public string mpaaRating;
    }
}
