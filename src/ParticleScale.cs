/*
 * Scales the attached legacy particle emitter once at start by multiplying its minimum and maximum
 * size and all of its velocity settings by particleScale.
 */
using UnityEngine;

public class ParticleScale : MonoBehaviour {

	/// <summary>
	/// A value of 2 doubles particle sizes and speeds, while 0.5 halves them.
	/// </summary>
	public  float particleScale = 1;
	
	// Use this for initialization
	void  Start (){
		particleEmitter.minSize = particleEmitter.minSize * particleScale;
		particleEmitter.maxSize = particleEmitter.maxSize * particleScale;
		particleEmitter.worldVelocity = particleEmitter.worldVelocity * particleScale;
		particleEmitter.localVelocity = particleEmitter.localVelocity * particleScale;
		particleEmitter.rndVelocity = particleEmitter.rndVelocity * particleScale;
		particleEmitter.angularVelocity = particleEmitter.angularVelocity * particleScale;
		particleEmitter.rndAngularVelocity = particleEmitter.rndAngularVelocity * particleScale;
	}

	// Update is called once per frame
	void  Update (){
			}
}
