using UnityEngine;

/// <summary>
/// Spins the object each frame by the three speeds, in degrees per second around its local axes.
/// </summary>
public class rotateThis : MonoBehaviour {
	public float rotationSpeedX = 90;
	
	public float rotationSpeedY;
	public float rotationSpeedZ;
	
	public Vector3 		rotationVector;
	
	public rotateThis () 
	{
		// This runs after the field initializers, so with the defaults it holds (90,0,0). Later
		// changes to the speed fields do not update it.
		rotationVector = new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ);
	}

	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ) * Time.deltaTime);
	}
}
