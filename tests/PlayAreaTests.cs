/*
 * Tests for the play-area components: a spawner, environment-piece triggers, hiding of passed
 * pieces, a camera that follows the player and is held to an area, and raycasts ahead and below.
 * Each test builds boxes with colliders, moves a "Player"-tagged object and steps frames with
 * Engine.Frame. It then checks positions, active state, what GameObject.Find still sees and the
 * lines that were written.
 */
using UnityEngine;
using UpdateableMaster.Interface;
using Xunit;

public class PlayAreaTests : Launch
{
	/// <summary>
	/// Each box gets a BoxCollider at (x, y, 0), so which trigger the player touches depends only
	/// on these coordinates.
	/// </summary>
	static GameObject Box (string name, float x, float y = 0, string tag = "Untagged")
	{
		GameObject box = new GameObject (name) { tag = tag };
		box.AddComponent<BoxCollider> ();
		box.transform.position = new Vector3 (x, y, 0);
		return box;
	}

	[Fact]
	public void SpawnerSpawnsOneEnemy2LeftOnThePlayersTriggerOnce ()
	{
		Enemy_spawner spawner = Box ("spawner", -4).AddComponent<Enemy_spawner> ();
		spawner.prefab = new GameObject ("a").transform;
		spawner.p2 = new GameObject ("b").transform;
		spawner.p3 = new GameObject ("c").transform;
		GameObject enemy = Box ("enemy", -4, 0, "Enemy");
		GameObject player = Box ("player", 0, 0, "Player");
		// With the player still at x = 0, away from the spawner, the spawner must stay active.
		Engine.Frame (0.1f);
		Assert.True (spawner.gameObject.activeSelf);
		player.transform.position.x = -4;
		Engine.Frame (0.1f);
		// The second frame shows that staying on the trigger does not spawn a second enemy.
		Engine.Frame (0.1f);
		// FindAll drops the names that were not found, so Assert.Single passes whichever of the
		// three prefabs was spawned. Its x must be -6, which is the spawner's -4 minus 2.
		GameObject[] spawned = System.Array.FindAll (new[] { GameObject.Find ("a(Clone)"), GameObject.Find ("b(Clone)"), GameObject.Find ("c(Clone)") }, s => s != null);
		Assert.Equal (-6, Assert.Single (spawned).transform.position.x);
		Assert.False (spawner.gameObject.activeSelf);
	}

	[Fact]
	public void EnvironmentTriggersEnableTheLimitPlaceTheNextPieceOnceAndRemoveTheCurrent ()
	{
		GameObject limit = Box ("limit", 0, 50);
		limit.GetComponent<BoxCollider> ().enabled = false;
		GameObject current = new GameObject ("current");
		string[] triggers = { "1st trigger", "instentiate new environment", "destroy curent" };
		// This puts the three triggers at x = -4, -8 and -12 (-4 - 4i).
		for (int i = 0; i < 3; i++)
			Box (triggers [i], -4 - 4 * i).AddComponent<Enable_collider> ().current = current.transform;
		GameObject player = Box ("player", 0, 0, "Player");
		foreach (float x in new[] { -4f, -8f, -12f }) {
			player.transform.position.x = x;
			Engine.Frame (0.1f);
		}
		Assert.True (limit.GetComponent<BoxCollider> ().enabled);
		GameObject piece = GameObject.Find ("Environment(Clone)");
		Assert.Equal (-43.04f, piece.transform.position.x);
		Assert.Null (GameObject.Find ("current"));
		// GameObject.Find skips inactive objects. Hiding the piece and touching the placing
		// trigger again must therefore leave nothing found, which shows that no second piece was
		// placed.
		piece.SetActive (false);
		player.transform.position.x = -8;
		Engine.Frame (0.1f);
		Assert.Null (GameObject.Find ("Environment(Clone)"));
	}

	[Fact]
	public void PassedEnvironmentIsHiddenOnceThePlayerIsMoreThan33Past ()
	{
		GameObject player = new GameObject ("player") { tag = "Player" };
		destroyenvironment piece = Add<destroyenvironment> ("Environment(Clone)");
		piece.transform.position = new Vector3 (-43.04f, 0, 0);
		Engine.Frame (0.1f);
		Assert.True (piece.gameObject.activeSelf);
		// The piece sits at -43.04, and the player at -80 is 36.96 past it, which is more than 33.
		player.transform.position = new Vector3 (-80, 0, 0);
		Engine.Frame (0.1f);
		Assert.False (piece.gameObject.activeSelf);
	}

	[Fact]
	public void CameraFollowsThePlayerFreelyThenStaysInTheAreaItIsHanded ()
	{
		GameObject player = new GameObject ("player") { tag = "Player" };
		CameraFollow camera = Add<CameraFollow> ("camera");
		player.transform.position.x = -30;
		Engine.Frame (0.1f);
		Assert.Equal (-30, camera.transform.position.x);
		GameObject area = Box ("area", -10, 20);
		// The area is centred at -10 and 20 wide, so it spans -20 to 0. The camera, following the
		// player at -30, is held at -20.
		area.GetComponent<BoxCollider> ().size = new Vector3 (20, 1, 1);
		camarea_restrictor restrictor = area.AddComponent<camarea_restrictor> ();
		Engine.Frame (0.1f);
		Assert.Equal (-20, camera.transform.position.x);
		Assert.False (restrictor.enabled);
		player.transform.position.x = -15;
		Engine.Frame (0.1f);
		Assert.Equal (-15, camera.transform.position.x);
	}

	[Fact]
	public void RaycastsNameTheNearestObjectAheadAndBelow ()
	{
		Slowmotion_raycast raycast = Box ("player", 0, 0, "Player").AddComponent<Slowmotion_raycast> ();
		Box ("far wall", -20);
		Box ("wall", -10);
		Box ("behind", 10);
		Box ("ground", 0, -2);
		// Ahead is the negative x side. The nearer wall at -10 must be named instead of the far
		// one at -20, the box at +10 behind the player must not be named, and the ground 2 below
		// must be.
		Engine.Frame (0.1f);
		raycast.ray2 ();
		Assert.Equal (new[] { "wall", "ground" }, Lines ());
	}
}
