// The start: Unity's part, done by hand. Each screen's game objects are made, the game's own
// components added and their inspector fields set; then frames run and buttons are pressed.
using System;
using UnityEngine;
using UpdateableMaster.Interface;

Console.WriteLine ("== Loading screen");
GameObject sound = new GameObject ("sound");
// The sound object starts hidden so that the loading screen switching it on can be seen.
sound.SetActive (false);
new GameObject ("loading").AddComponent<loadingads> ().sound = sound;
// Eleven half-second frames take Time.time to 5.5, five seconds past the 0.5 of the first frame,
// when Start ran, which is long enough for the loading screen to load the menu.
for (int i = 0; i < 11; i++)
	Engine.Frame (0.5f);

Console.WriteLine ("== Main menu");
AdInitialization ads = new GameObject ("ads").AddComponent<AdInitialization> ();
ads.gameObject.AddComponent<mainmenuads> ();
ads.gameObject.AddComponent<MENULOADADS> ();
GameObject title = new GameObject ("title");
// The animator starts off so that Enablebuttons can turn it on after time1 seconds.
title.AddComponent<Animator> ().enabled = false;
title.AddComponent<Enablebuttons> ().time1 = 1;
GameObject fighter = new GameObject ("Player") { tag = "Player" };
GameObject enemy = new GameObject ("Enemy") { tag = "Enemy" };
// Both fighters get EnemyAI, which the slow motion can switch off, and a collider so that the
// engine's overlap check can send them OnTriggerEnter.
foreach (GameObject g in new[] { fighter, enemy }) {
	g.AddComponent<EnemyAI> ();
	g.AddComponent<BoxCollider> ();
}
fighter.transform.position = new Vector3 (-5, 0, 0);
enemy.transform.position = new Vector3 (5, 0, 0);
GameObject slowBox = new GameObject ("slow motion box");
slowBox.AddComponent<BoxCollider> ();
slowBox.AddComponent<menu_timesclae> ().playerr = fighter;
slowBox.transform.position = new Vector3 (2, 0, 0);
// The unit boxes first overlap when their centres are 1 apart, so the enemy, stepping to 4.5, 4,
// 3.5 and 3, touches the slow motion box at x 3 on the fourth frame; the fighter at -5 never does.
for (int i = 0; i < 8; i++) {
	enemy.transform.position.x -= 0.5f;
	Engine.Frame (0.5f);
}
Console.WriteLine ("time scale " + Time.timeScale + ", title animator on: " + title.GetComponent<Animator> ().enabled);
for (int i = 0; i < 10; i++)
	Engine.Frame (0.5f);
Console.WriteLine ("time scale " + Time.timeScale + ", EnemyAI on: " + fighter.GetComponent<EnemyAI> ().enabled + " " + enemy.GetComponent<EnemyAI> ().enabled
	+ ", slow motion box left: " + (GameObject.Find ("slow motion box") != null));
// Destroying them drops them from the object list at the end of the next frame, so the play area's
// own Player, added later, is the first active object tagged Player that FindGameObjectWithTag
// meets.
UnityEngine.Object.Destroy (fighter);
UnityEngine.Object.Destroy (enemy);
ads.func1 ();
ads.func2 ();
ads.func3 ();
ads.func4 ();
ads.func5 ();
ads.func6 ();
Button_manager buttons = ads.gameObject.AddComponent<Button_manager> ();
// It is hidden first so that openScene showing it can be seen.
buttons.loading = new GameObject ("loading screen");
buttons.loading.SetActive (false);
buttons.levelno (2);
buttons.openurl ("https://example.com/more-games");
buttons.openScene ("levelselect");
Engine.Frame (0.5f);

Console.WriteLine ("== Level select");
Lockmanager lockmanager = new GameObject ("lockmanager").AddComponent<Lockmanager> ();
lockmanager.locks = new GameObject[5];
lockmanager.skips = new GameObject[5];
for (int i = 0; i < 5; i++) {
	// Unlike in LevelSelectTests, the skips and locks here all start shown.
	lockmanager.skips [i] = new GameObject ("skip " + i);
	lockmanager.locks [i] = new GameObject ("lock " + i);
}
lockmanager.novideo = new GameObject ("novideo");
lockmanager.novideo.SetActive (false);
Engine.Frame (0.5f);
// This is called right after the frame that ran Start, before a video can be ready; the next frame
// makes one ready for the second skip.
lockmanager.skip (1);
Console.WriteLine ("unlockstatus " + PlayerPrefs.GetInt ("unlockstatus") + ", no-video notice on: " + lockmanager.novideo.activeSelf);
Engine.Frame (0.5f);
lockmanager.skip (1);
Console.WriteLine ("unlockstatus " + PlayerPrefs.GetInt ("unlockstatus"));
lockmanager.mskip ();
Console.WriteLine ("unlockstatus " + PlayerPrefs.GetInt ("unlockstatus"));

Console.WriteLine ("== Play area");
new GameObject ("play area ads").AddComponent<playareaads> ();
PauseScript pause = new GameObject ("pause button").AddComponent<PauseScript> ();
pause.pausemenu = new GameObject ("pause menu");
pause.pausemenu.SetActive (false);
GameObject camera = new GameObject ("camera");
camera.AddComponent<CameraFollow> ();
GameObject area = new GameObject ("camera area");
// Centred at -10 with width 20, the box spans x -20 to 0, the range CameraFollow clamps to once it
// is given this box.
area.AddComponent<BoxCollider> ().size = new Vector3 (20, 10, 1);
area.AddComponent<camarea_restrictor> ();
area.transform.position = new Vector3 (-10, 0, 0);
GameObject player = new GameObject ("Player") { tag = "Player" };
player.AddComponent<BoxCollider> ();
Slowmotion_raycast raycast = player.AddComponent<Slowmotion_raycast> ();
GameObject ground = new GameObject ("ground");
ground.AddComponent<BoxCollider> ().size = new Vector3 (100, 1, 1);
ground.transform.position = new Vector3 (0, -2, 0);
GameObject wall = new GameObject ("wall");
wall.AddComponent<BoxCollider> ();
wall.transform.position = new Vector3 (-60, 0, 0);
Enemy_spawner spawner = new GameObject ("enemy spawner").AddComponent<Enemy_spawner> ();
spawner.gameObject.AddComponent<BoxCollider> ();
spawner.transform.position = new Vector3 (-4, 0, 0);
// Plain scene objects serve as prefabs; Instantiate names a copy after its source plus (Clone),
// and the results look it up by that name.
spawner.prefab = new GameObject ("Soldier").transform;
spawner.p2 = new GameObject ("Knight").transform;
spawner.p3 = new GameObject ("Ninja").transform;
GameObject limit = new GameObject ("limit");
// The limit's collider starts off and sits at y 50, away from anything it could touch.
limit.AddComponent<BoxCollider> ().enabled = false;
limit.transform.position = new Vector3 (-10, 50, 0);
GameObject current = new GameObject ("Environment");
string[] triggers = { "1st trigger", "instentiate new environment", "destroy curent" };
for (int i = 0; i < 3; i++) {
	Enable_collider trigger = new GameObject (triggers [i]).AddComponent<Enable_collider> ();
	trigger.gameObject.AddComponent<BoxCollider> ();
	// The triggers sit at x -8, -12 and -16 and share one current environment.
	trigger.transform.position = new Vector3 (-8 - 4 * i, 0, 0);
	trigger.current = current.transform;
}
GameObject passed = new GameObject ("passed environment");
passed.AddComponent<destroyenvironment> ();
passed.transform.position = new Vector3 (10, 0, 0);
Engine.Frame (0.5f);
// Fifteen 2-unit steps take the player from 0 to -30, touching the spawner at -4 and the triggers
// on the 2nd, 4th, 6th and 8th frames.
for (int i = 0; i < 15; i++) {
	player.transform.position.x -= 2;
	Engine.Frame (0.5f);
}
raycast.ray2 ();
// Pausing sets the time scale to 0, so these two frames leave Time.time unchanged until the second
// call resumes.
pause.pause ();
Engine.Frame (0.5f);
Engine.Frame (0.5f);
pause.pause ();
Console.WriteLine ("== Game over");
new GameObject ("game over").AddComponent<gameoverads> ();
Engine.Frame (0.5f);
Console.WriteLine ("== Mission complete");
new GameObject ("mission complete").AddComponent<missioncompleteads> ();
Engine.Frame (0.5f);
buttons.restart ();

Console.WriteLine ("== Results");
Console.WriteLine ("level loaded: " + Application.loadedLevelName + ", level index: " + Application.loadedLevel);
Console.WriteLine ("unlockstatus: " + PlayerPrefs.GetInt ("unlockstatus"));
GameObject spawned = GameObject.Find ("Soldier(Clone)") ?? GameObject.Find ("Knight(Clone)") ?? GameObject.Find ("Ninja(Clone)");
Console.WriteLine ("spawned enemy: " + spawned.name + " at x " + spawned.transform.position.x);
Console.WriteLine ("Environment(Clone) at x " + GameObject.Find ("Environment(Clone)").transform.position.x + ", current environment gone: " + (GameObject.Find ("Environment") == null));
Console.WriteLine ("passed environment shown: " + passed.activeSelf);
Console.WriteLine ("camera x: " + camera.transform.position.x);
Console.WriteLine ("limit collider on: " + limit.GetComponent<BoxCollider> ().enabled);
