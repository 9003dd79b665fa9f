using UnityEngine;

public class destroyThisTimed : MonoBehaviour {

	public float		destroyTime = 5;
	
	// Use this for initialization
	void Start () {
		// Removes the whole object destroyTime seconds after it starts.
		Destroy(this.gameObject,destroyTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
