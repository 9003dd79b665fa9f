using UnityEngine;

public class scaleThisTimed : MonoBehaviour {
	public float 		scale;
	public float 		delayBeforeBegin;
	public float		scaleUpTime;
	public float		remainScaled;
	public float		scaleDownTime;
	private Vector3		startScale;
	private float		timer;
	
	void Start () 
	{
		startScale=transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Grows to scale times the start scale, stays, then shrinks back to the start scale.
		timer+=Time.deltaTime;
		float t=timer-delayBeforeBegin;
		
		if(t<0)
			return;
		
		if(t<scaleUpTime+remainScaled)
			transform.localScale=startScale*Mathf.Lerp(1,scale,t/scaleUpTime);
		else
			transform.localScale=startScale*Mathf.Lerp(scale,1,(t-scaleUpTime-remainScaled)/scaleDownTime);
	}
}
