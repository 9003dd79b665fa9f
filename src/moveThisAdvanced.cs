/*
 * Moves the object with per-axis speeds that forces change, that dampening scales, and that get a
 * random spread at start. A separate gravity fall is applied in world space.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour {
	public float translationSpeedX				= 0;
	public float translationSpeedY				= 1;
	public float translationSpeedZ				= 0;
	
	public float translationSpeedXRnd			= 0;
	public float translationSpeedYRnd			= 0;
	public float translationSpeedZRnd			= 0;
	
	public float forceX							= 0;
	public float forceY							= 0;
	public float forceZ							= 0;
	
	public float forceXRnd						= 0;
	public float forceYRnd						= 0;
	public float forceZRnd						= 0;
	
	public float gravity						= -10;
	public float dampening						= 1;
	private float dampeningTargetAtNextSecond	= 0;
	private float dampeningTime					= 0;
	public float speedTreshold					= 0.001f;
	
	private float gravityAdd					= 0;
	
	void Start()
	{
		// Random.value lies in [0,1], so each value is shifted by up to half its Rnd amount either
		// way. For example, forceXRnd = 4 adds between -2 and 2.
		forceX=forceX+(Random.value*forceXRnd-forceXRnd/2);
		forceY=forceY+(Random.value*forceYRnd-forceYRnd/2);
		forceZ=forceZ+(Random.value*forceZRnd-forceZRnd/2);
		
		translationSpeedX=translationSpeedX+(translationSpeedXRnd*Random.value-translationSpeedXRnd/2);
		translationSpeedY=translationSpeedY+(translationSpeedYRnd*Random.value-translationSpeedYRnd/2);
		translationSpeedZ=translationSpeedZ+(translationSpeedZRnd*Random.value-translationSpeedZRnd/2);
	}
	
	void Update () 
	{
		// Speeds below the threshold are snapped to zero before forces are applied.
		if(Mathf.Abs(translationSpeedX)<speedTreshold)
		translationSpeedX=0;
		
		if(Mathf.Abs(translationSpeedY)<speedTreshold)
		translationSpeedY=0;
		
		if(Mathf.Abs(translationSpeedZ)<speedTreshold)
		translationSpeedZ=0;
		
		translationSpeedX+=Time.deltaTime*forceX;
		translationSpeedY+=Time.deltaTime*forceY;
		translationSpeedZ+=Time.deltaTime*forceZ;
		
		dampeningTime+=Time.deltaTime;
		
		// dampeningTime counts up from start, and Lerp clamps its weight to 1. With dampening 0.5
		// at 0.2 s, a speed of 10 moves to 9. After one second, every frame multiplies the speed
		// by the full 0.5. A dampening of 1 changes nothing.
		dampeningTargetAtNextSecond=translationSpeedX*dampening;
		translationSpeedX=Mathf.Lerp(translationSpeedX,dampeningTargetAtNextSecond,dampeningTime);
		
		dampeningTargetAtNextSecond=translationSpeedY*dampening;
		translationSpeedY=Mathf.Lerp(translationSpeedY,dampeningTargetAtNextSecond,dampeningTime);
		
		dampeningTargetAtNextSecond=translationSpeedZ*dampening;
		translationSpeedZ=Mathf.Lerp(translationSpeedZ,dampeningTargetAtNextSecond,dampeningTime);
		
		transform.Translate(new Vector3(translationSpeedX,translationSpeedY,translationSpeedZ)*Time.deltaTime);
		
		// gravityAdd builds up a fall speed, -10 per second by default, that moves the object
		// along world Y no matter how it is rotated.
		gravityAdd+=gravity*Time.deltaTime;
		
		transform.Translate(new Vector3(0,gravityAdd,0)*Time.deltaTime,Space.World);
	}
}
