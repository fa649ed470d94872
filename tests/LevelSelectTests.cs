/*
 * Sets up a level-select screen of five locks and five skips around a Lockmanager. It checks the
 * unlock count the Lockmanager stores in PlayerPrefs under unlockstatus and which locks and skips
 * it leaves shown. Most tests run a second frame before a video is wanted, because with only one
 * frame no video is ready yet.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Launch
{
	static GameObject[] Objects (string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++) {
			objects [i] = new GameObject (name + i);
			// Locks start shown and skips hidden, so Start's changes show up in their activeSelf.
			objects [i].SetActive (name == "lock");
		}
		return objects;
	}

	static Lockmanager LevelSelect ()
	{
		Lockmanager lockmanager = Add<Lockmanager> ("lockmanager");
		lockmanager.locks = Objects ("lock", 5);
		lockmanager.skips = Objects ("skip", 5);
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

	[Fact]
	public void ARewardAfterTheLevelSelectIsLoadedAgainUnlocksOneLevel ()
	{
		Lockmanager left = LevelSelect ();
		Engine.Frame (0.1f);
		// Destroy calls OnDestroy at once and removes the object at the end of the next frame, so
		// only the second Lockmanager is live when the reward comes; the count must still rise by
		// one only.
		Object.Destroy (left.gameObject);
		Lockmanager lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		lockmanager.mskip ();
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockstatus"));
	}

	[Fact]
	public void SkipUnlocksOnlyTheNextLevel ()
	{
		Lockmanager lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		// A skip for level 2 while unlockstatus is 0 changes nothing; only the next level, 1, can
		// be skipped.
		lockmanager.skip (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockstatus"));
		lockmanager.skip (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockstatus"));
		Assert.False (lockmanager.novideo.activeSelf);
	}

	[Fact]
	public void SkipWithNoVideoReadyShowsTheNoticeFor2Seconds ()
	{
		Lockmanager lockmanager = LevelSelect ();
		// Start runs on this frame, so no video is ready yet for the skip that follows.
		Engine.Frame (0.5f);
		lockmanager.skip (1);
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockstatus"));
		Assert.DoesNotContain ("[Unity Ads]", printed.ToString ());
		// Time.time was 0.5 at the skip; it is 2.0 when the notice is seen and 2.5 when the notice
		// has gone.
		Engine.Frame (1.5f);
		Assert.True (lockmanager.novideo.activeSelf);
		Engine.Frame (0.5f);
		Assert.False (lockmanager.novideo.activeSelf);
	}

	[Fact]
	public void StartHidesTheLocksOfUnlockedLevelsAndShowsTheNextSkip ()
	{
		PlayerPrefs.SetInt ("unlockstatus", 2);
		Lockmanager lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		// With unlockstatus 2, locks 1 and 2 are hidden and only skip 3, the next level's, is
		// shown; lock 0 stays as it was set up.
		Assert.Equal (new[] { true, false, false, true, true }, System.Array.ConvertAll (lockmanager.locks, l => l.activeSelf));
		Assert.Equal (new[] { false, false, false, true, false }, System.Array.ConvertAll (lockmanager.skips, s => s.activeSelf));
	}

	[Fact]
	public void TheLastLevelUnlocksAndLoadsAgainWithNoNextSkip ()
	{
		PlayerPrefs.SetInt ("unlockstatus", 3);
		Lockmanager lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		// Skipping level 4 from unlockstatus 3 raises the count to 4; after the reload every lock
		// but lock 0 is hidden and no skip is shown, since there is no level after 4.
		lockmanager.skip (4);
		Object.Destroy (lockmanager.gameObject);
		lockmanager = LevelSelect ();
		Engine.Frame (0.1f);
		Assert.Equal (4, PlayerPrefs.GetInt ("unlockstatus"));
		Assert.Equal (new[] { true, false, false, false, false }, System.Array.ConvertAll (lockmanager.locks, l => l.activeSelf));
		Assert.DoesNotContain (lockmanager.skips, s => s.activeSelf);
	}
}
