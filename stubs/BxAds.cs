// Stand-in for the game's bridge to ads, sharing, store rating and Google Play Games sign-in and
// leaderboards, a service that can't run here. Each request is logged with its argument; nobody is
// ever signed in.
using UnityEngine;

public class BxAds
{
	private static readonly BxAds instance = new BxAds();

	public static BxAds GetInstance()
	{
		return instance;
	}

	public void OnLoaded()
	{
		Debug.Log("BxAds.OnLoaded");
	}

	public void EnterGame()
	{
		Debug.Log("BxAds.EnterGame");
	}

	public void OnExit()
	{
		Debug.Log("BxAds.OnExit");
	}

	public void OnShare(string message)
	{
		Debug.Log("BxAds.OnShare " + message);
	}

	public void OnRate(string url)
	{
		Debug.Log("BxAds.OnRate " + url);
	}

	public void GPGLogin()
	{
		Debug.Log("BxAds.GPGLogin");
	}

	public void GPGShowLeaderboard(string id)
	{
		Debug.Log("BxAds.GPGShowLeaderboard " + id);
	}

	public bool IsGPGAuthenticated()
	{
		return false;
	}
}
