// Stand-in for the AdColony ad service's plug-in. No ad can be had here: no video is ever shown.
public static class AdColony {
	public static System.Action<bool> OnVideoFinished;
	public static string appVersion, appId;
	public static string[] zoneIds;

	public static void Configure (string appVersion, string appId, params string[] zoneIds) {
		AdColony.appVersion = appVersion;
		AdColony.appId = appId;
		AdColony.zoneIds = zoneIds;
	}

	// Shows no video and reports at once that none was shown.
	public static void ShowVideoAd (string zoneId) {
		if (OnVideoFinished != null) OnVideoFinished(false);
	}
}
