namespace myVideoDB {
	/// <summary>
	/// Delegate signatures for the MainForm setters that the helpers call to change controls.
	/// </summary>
	public delegate void setControlToolStripEnabledHandler(bool isEnabled);
	public delegate void setQuickSearchTextHandler(string searchString);
	public delegate void setDetailedVideoPreviewHandler(DetailedVideoPreview detailedVideoPreview);
	public delegate void setVideoPreviewVisibleHandler(VideoPreview videoPreview, bool isVisible);
	public delegate void addVideoPreviewsHandler(VideoPreview[] videoPreviews);
	public delegate void setVideoPreviewSelectedHandler(VideoPreview videoPreview, bool isSelected);
	public delegate void setVideoListPanelUpdateLayoutHandler(bool updateLayout);
}
