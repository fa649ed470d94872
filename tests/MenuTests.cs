/*
 * Builds the loading screen, the menu's buttons, its title and its slow-motion box on a fresh
 * launch and drives them with Engine.Frame. It then checks the time scale, the volume, the level
 * loaded, what is printed and which components end up enabled.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Launch
{
	[Fact]
	public void LoadingScreenResetsSoundAndTimeThenLoadsTheMenuAfter5Seconds ()
	{
		// Both are zeroed so the first frame shows them set back to 1.
		Time.timeScale = AudioListener.volume = 0;
		GameObject sound = new GameObject ("sound");
		sound.SetActive (false);
		Add<loadingads> ("loading").sound = sound;
		Engine.Frame (1);
		Assert.Equal ((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.Equal (new[] { "[AdMob] banner LEFT 300x250 MIDDLE_CENTER" }, Lines ());
		// Start ran at Time.time 1; after these frames Time.time is 5, and the load comes only
		// with the next frame, at 6.
		for (int i = 0; i < 4; i++)
			Engine.Frame (1);
		Assert.Null (Application.loadedLevelName);
		Engine.Frame (1);
		Assert.Equal ("manumenu", Application.loadedLevelName);
		Assert.True (sound.activeSelf);
		// A second loading screen finds an AdMob interstitial ready by now and shows it.
		Add<loadingads> ("loading again").sound = sound;
		Engine.Frame (1);
		Assert.Contains ("[AdMob] interstitial shown", printed.ToString ());
	}

	[Fact]
	public void MenuButtonsLoadLevelsOpenAddressesAndSetTheUnlockCount ()
	{
		Button_manager buttons = Add<Button_manager> ("buttons");
		buttons.loading = new GameObject ("loading");
		buttons.loading.SetActive (false);
		buttons.openScene ("levelselect");
		Assert.Equal ("levelselect", Application.loadedLevelName);
		Assert.True (buttons.loading.activeSelf);
		buttons.levelno (3);
		Assert.Equal (3, Button_manager.levelnum);
		buttons.openurl ("https://example.com/more");
		// restart reloads by index, so the index set here shows in the printed line.
		Application.loadedLevel = 4;
		buttons.restart ();
		Assert.Equal (new[] { "[Application] level levelselect", "[Application] open https://example.com/more", "[Application] level 4" }, Lines ());
		buttons.skip (5);
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockstatus"));
	}

	[Fact]
	public void MenuAnimationStartsAfterTime1Seconds ()
	{
		GameObject title = new GameObject ("title");
		Animator animator = title.AddComponent<Animator> ();
		animator.enabled = false;
		title.AddComponent<Enablebuttons> ().time1 = 1;
		// Start runs at Time.time 0.5, so a time1 of 1 turns the animator on at 1.5, after the
		// third frame but not after the second, at 1.0.
		Engine.Frame (0.5f);
		Engine.Frame (0.5f);
		Assert.False (animator.enabled);
		Engine.Frame (0.5f);
		Assert.True (animator.enabled);
	}

	[Fact]
	public void MenuSlowMotionOnAnEnemyOrPlayerTouchStopsTheFightersThenEnds ()
	{
		foreach (string tag in new[] { "Enemy", "Player" }) {
			Engine.Reset ();
			// The player stands at x 10, away from the box at 0; the fighter that touches the box
			// is a separate Enemy, or, in the Player round, the player moved to 0.
			EnemyAI player = Add<EnemyAI> ("Player", "Player");
			player.transform.position = new Vector3 (10, 0, 0);
			EnemyAI fighter = tag == "Player" ? player : Add<EnemyAI> ("Enemy", "Enemy");
			fighter.gameObject.AddComponent<BoxCollider> ();
			fighter.transform.position = new Vector3 (0, 0, 0);
			menu_timesclae box = Add<menu_timesclae> ("box");
			box.gameObject.AddComponent<BoxCollider> ();
			box.playerr = player.gameObject;
			Engine.Frame (1);
			Assert.Equal (0.2f, Time.timeScale);
			// At time scale 0.2 the next frames add 0.5, 0.2 and 0.4 to Time.time, taking it from
			// 1 to 1.5, 1.7 and 2.1.
			Engine.Frame (2.5f);
			Assert.True (player.enabled && fighter.enabled);
			Engine.Frame (1);
			Assert.False (player.enabled || fighter.enabled);
			Assert.Equal (0.2f, Time.timeScale);
			Engine.Frame (2);
			Assert.Equal (1, Time.timeScale);
			Assert.Null (GameObject.Find ("box"));
		}
	}
}
