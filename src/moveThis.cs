using UnityEngine;

public class moveThis : MonoBehaviour {
	public float translationSpeedX;
	public float translationSpeedY = 1;
	public float translationSpeedZ;
	
	// Update is called once per frame
	void Update () {
		// Speeds are units per second in local space, independent of frame rate.
		transform.Translate(new Vector3(translationSpeedX,translationSpeedY,translationSpeedZ)*Time.deltaTime);
	}
}
