/*
 * Handles button callbacks: loading a scene by name, reloading the current one, opening a URL, and
 * storing the unlock progress and chosen level number that other scripts read.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Button_manager : MonoBehaviour
{
	public GameObject loading;
	/// <summary>
	/// Static, so the chosen level number stays set when a new scene loads.
	/// </summary>
	public static int levelnum;
	// Use this for initialization
	void Start ()
	{
		


	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void skip (int U)
	{
	
		PlayerPrefs.SetInt ("unlockstatus", U);
	}

	public void openScene (string s)
	{
		Application.LoadLevel (s);
		loading.SetActive (true);
	
	}

	public void levelno (int levelno)
	{
		levelnum = levelno;
	}


	public void openurl (string s)
	{
		Application.OpenURL (s);

	}

	public void restart ()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

	IEnumerator enableanimator (float time)
	{
		yield return new WaitForSeconds (time);
		this.gameObject.GetComponent<Animator> ().enabled = true;
	}
 
}
