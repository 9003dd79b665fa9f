// Stand-ins for the two mobile plugins that the scripts call: the Play Games leaderboard (GoogleGPGS)
// and AdMob interstitials (AdmobAd). No network: each keeps and prints what it would have shown.
using System;
using System.Collections.Generic;

public class GoogleGPGS
{
	static GoogleGPGS instance;
	public readonly Dictionary<string, long> best = new Dictionary<string, long>();
	public string shown;

	public static GoogleGPGS Instance() => instance ??= new GoogleGPGS();

	public void SubmitScore(string leaderboardId, long score)
	{
		if (!best.TryGetValue(leaderboardId, out long old) || score > old)
			best[leaderboardId] = score;
	}

	public void ShowLeaderboard(string leaderboardId)
	{
		shown = leaderboardId;
		best.TryGetValue(leaderboardId, out long score);
		Console.WriteLine("leaderboard " + leaderboardId + ": best " + score);
	}
}

public class AdmobAd
{
	static AdmobAd instance;
	public int interstitials;

	public static AdmobAd Instance() => instance ??= new AdmobAd();

	public void ShowInterstitialAd()
	{
		interstitials++;
		Console.WriteLine("interstitial ad shown (" + interstitials + ")");
	}
}
