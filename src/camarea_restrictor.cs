using UpdateableMaster.Interface;
using UnityEngine;

public class camarea_restrictor :MonoBehaviour
{
	public CameraFollow cm;
	public BoxCollider b;
	// Use this for initialization
	void Start ()
	{

		b = this.gameObject.GetComponent<BoxCollider> ();


		cm = GameObject.FindObjectOfType<CameraFollow> ();
		// Hands this box to the camera as its area limit.
		cm.CurrentAreaCollider = b;
		cm.UseWaveAreaCollider=true;
		// Disables itself after the one-time handoff.
		this.gameObject.GetComponent<camarea_restrictor>().enabled=false;
	 

	 

	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
