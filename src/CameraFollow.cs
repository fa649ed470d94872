using UnityEngine;

namespace UpdateableMaster.Interface
{
	public class CameraFollow : MonoBehaviour
	{
		public BoxCollider CurrentAreaCollider;
		public bool UseWaveAreaCollider;

		// Update is called once per frame
		void Update ()
		{
			GameObject player = GameObject.FindGameObjectWithTag ("Player");
			float x = player.transform.position.x;
			// Once camarea_restrictor hands over its box, the camera stays inside it.
			if (UseWaveAreaCollider) {
				x = Mathf.Clamp (x, CurrentAreaCollider.bounds.min.x, CurrentAreaCollider.bounds.max.x);
			}
			this.gameObject.transform.position = new Vector3 (x, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
		}
	}
}
