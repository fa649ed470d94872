using UnityEngine;
using Xunit;

public class LevelSelectTests : Launch
{
	static GameObject[] Objects (string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects [i] = new GameObject (name + i);
		return objects;
	}

	static Lockmanager LevelSelect ()
	{
		Lockmanager lockmanager = Add<Lockmanager> ("lockmanager");
		lockmanager.locks = Objects ("lock", 5);
		lockmanager.skips = Objects ("skip", 6);
		lockmanager.novideo = new GameObject ("novideo");
		lockmanager.novideo.SetActive (false);
		return lockmanager;
	}

	[Fact]
	public void MskipShowsTheRewardedVideoWhoseRewardUnlocksTheNextLevel ()
	{
		Lockmanager lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		lockmanager.mskip ();
		Assert.Contains ("[AdMob] rewarded video shown", printed.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockstatus"));
		Assert.False (lockmanager.locks [1].activeSelf || lockmanager.skips [1].activeSelf);
		Assert.True (lockmanager.locks [2].activeSelf && lockmanager.skips [2].activeSelf);
	}
}
