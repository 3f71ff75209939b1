using IMDbParse;

namespace myVideoDB
{
    /// <summary>
    /// Signatures the program uses to call methods through delegates, for example passing IMDb
    /// parse results, previews and video counts.
    /// </summary>
    public delegate VideoType getVideoTypeHandler();
    public delegate void addVideoPreviewHandler(VideoPreview videoPreview);
    public delegate void populateFromImdbHandler(IMDbParseResult parseResult);
    public delegate void setControlToolStripEnabledHandler(bool isEnabled);
    public delegate void setVideoCountHandler(int displayed, int total);
}
