/*
 * Drives one monster that walks forward on z toward one of three named scene targets, takes damage
 * from touches, and dies or is removed. Start picks a random facing, a random target and a
 * level-based speed; Update then moves it, starts attacks near the target, handles touch hits and
 * checks life and distance each frame. ZombieGotHit, ZombieAttack and ZombieDie run as coroutines
 * started from Update. The static Controller.zombies count, raised by the emitter, is lowered by
 * ZombieDie or, for a monster not yet dead, by the removal check.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Zombie : MonoBehaviour{
	/// <summary>
	/// Selects which set of animation names (1 to 3) is played on zombieObject.
	/// </summary>
	public int zombie = 1;
	public GameObject zombieObject;
	public Transform target01;
	public Transform target02;
	public Transform target03;
	public Transform zombieTarget;
	public int zombieTargetRandom = 3;
	public float speed = 13f;
	public float startSpeed = 13f;
	/// <summary>
	/// Per-level base speeds, matched to Controller.level in Start and copied into startSpeed.
	/// </summary>
	public float startSpeed01 = 14f; //1
	public float startSpeed02 = 14f; //2
	public float startSpeed03 = 14f; //3
	public float startSpeed04 = 14f; //4
	public float startSpeed05 = 14f; //5
	public float startSpeed06 = 14f; //6
	public float startSpeed07 = 14f; //7
	public float startSpeed08 = 14f; //8
	public float startSpeed09 = 14f; //9
	public float startSpeed10 = 14f; //10

	public AudioClip ZombieDie01;
	public AudioClip ZombieDie02;

	public int life = 20;

	public bool zombieIsDead;
	public GameObject blood;
	public GameObject armsHolder;
	public GameObject controller_Score;
	public bool canShoot = true;

	
	public virtual void  Start (){

		// Integer Random.Range excludes the upper bound, so this draws 1 to 9 and mirrors the
		// model on 4 of the 9 values.
		if(Random.Range(1,10) < 5) {
			Vector3 scale = transform.localScale;
			scale.x = -transform.localScale.x;
			transform.localScale = scale;
		}

		target01 = GameObject.Find("ZombieTarget01").transform;
		target02 = GameObject.Find("ZombieTarget02").transform;
		target03 = GameObject.Find("ZombieTarget03").transform;

		// Draws 1, 2 or 3, so one branch below always runs and zombieTarget is always set.
		zombieTargetRandom =  Random.Range(1, 4);

		if(zombieTargetRandom == 1) zombieTarget = target01;
		if(zombieTargetRandom == 2) zombieTarget = target02;
		if(zombieTargetRandom == 3) zombieTarget = target03;
		
		armsHolder = GameObject.Find("ArmsHolder");
		controller_Score = GameObject.Find("Controller_Score");

		// Levels outside 1 to 10 leave startSpeed at its inspector value, 13 by default.
		if(Controller.level == 1) startSpeed = startSpeed01;
		if(Controller.level == 2) startSpeed = startSpeed02;
		if(Controller.level == 3) startSpeed = startSpeed03;
		if(Controller.level == 4) startSpeed = startSpeed04;
		if(Controller.level == 5) startSpeed = startSpeed05;
		if(Controller.level == 6) startSpeed = startSpeed06;
		if(Controller.level == 7) startSpeed = startSpeed07;
		if(Controller.level == 8) startSpeed = startSpeed08;
		if(Controller.level == 9) startSpeed = startSpeed09;
		if(Controller.level == 10) startSpeed = startSpeed10;

		// speed is the live value that ZombieAttack and ZombieDie change, while startSpeed keeps
		// the level's base for restoring it.
		speed = startSpeed;
	}
	
	
	public virtual void  Update (){
		
		transform.LookAt(zombieTarget);

		//moving
		Vector3 position = transform.position;
		// At speed 14 and 60 frames per second, each frame adds about 0.23 to z.
		position.z = transform.position.z + speed * Time.deltaTime;
		transform.position = position;

		// While the monster is more than 5 units short of its target on z, it drifts sideways toward
		// the target's x at 1.8 units per second.
		if (transform.position.z <= zombieTarget.transform.position.z - 5){
			
			if (transform.position.x >= zombieTarget.transform.position.x){
				Vector3 left = transform.position;
				left.x = transform.position.x - 1.8f * Time.deltaTime;
				transform.position = left;
			}
			
			if (transform.position.x <= zombieTarget.transform.position.x){
				Vector3 right = transform.position;
				right.x = transform.position.x + 1.8f * Time.deltaTime;
				transform.position = right;
			}
		}

		// This runs on every frame while the monster is within 0.6 of the target on z, so each of
		// those frames starts a new ZombieAttack.
		if (transform.position.z >= zombieTarget.transform.position.z - 0.6f) StartCoroutine(ZombieAttack());

		// A monster more than 30 behind or below is removed; it is counted out here unless it has
		// died already, since ZombieDie counts it out.
		if (transform.position.z < zombieTarget.transform.position.z - 30 || transform.position.y < zombieTarget.transform.position.y - 30) {
			if (zombieIsDead == false) Controller.zombies--;
			zombieIsDead = true;
			Destroy(gameObject);
		}
		
		if (Input.touchCount > 0) {
			
			// Only the first touch is tested, with a ray from the main camera through its screen
			// point.
			Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
			
			RaycastHit hit = new RaycastHit();
			
			if (Physics.Raycast(ray, out hit)){
				
				// canShoot stays closed for 0.2 seconds after each hit through ZombieGotHit, which
				// limits how often touches land.
				if(hit.collider == collider && Controller.canPlay == true && canShoot == true && zombieIsDead == false){
				
				((LookAt)armsHolder.GetComponent(typeof(LookAt))).target = transform;

				armsHolder.SendMessage("Shoot", SendMessageOptions.DontRequireReceiver);

				StartCoroutine(ZombieGotHit());

				}
			}
		}
		
		// ZombieGotHit lowers life before its first yield, so a killing hit is handled here in the
		// same frame.
		if (life <= 0 && zombieIsDead == false) {

			zombieIsDead = true;

			// The blood clone is parented to the monster, so it follows it and is destroyed along
			// with it.
			GameObject cloneBlood =  (GameObject)Instantiate(blood);
			cloneBlood.transform.parent = transform;
			cloneBlood.transform.position = transform.position;

			StartCoroutine(ZombieDie());
		}

		// A monster more than 26 behind dies here and is removed later by the checks above.
		if(transform.position.z < zombieTarget.transform.position.z - 26 && zombieIsDead == false){
			zombieIsDead = true;
			StartCoroutine(ZombieDie());
		}

	//endUpdate
	}

	/// <summary>
	/// Damage equals Controller.weapon for weapons 1 to 3, and any other value deals none. With
	/// life 20 and weapon 2, the tenth hit kills.
	/// </summary>
	public virtual IEnumerator  ZombieGotHit (){

		if(Controller.canPlay == true && life > 0){

		canShoot = false;

		GameObject cloneBlood2 =  (GameObject)Instantiate(blood);
		cloneBlood2.transform.parent = transform;
		cloneBlood2.transform.position = transform.position;

		if(Controller.weapon == 3) life = life - 3;
		if(Controller.weapon == 2) life = life - 2;
		if(Controller.weapon == 1) life = life - 1;
		
		yield return new WaitForSeconds(0.2f);

		canShoot = true;

		}
	//endEnum_ZombieGotHit		
	}


	/// <summary>
	/// Plays the attack clip for 0.4 seconds, then the run clip, and slows to 40% of startSpeed for
	/// one second, which is 5.6 at a base of 14.
	/// </summary>
	public virtual IEnumerator  ZombieAttack (){
		
		if(Controller.canPlay == true){

		if(zombie == 1) zombieObject.animation.Play("Zombie_01_Attack");
		if(zombie == 2) zombieObject.animation.Play("Zombie_02_Attack");
		if(zombie == 3) zombieObject.animation.Play("Zombie_03_Attack");


		yield return new WaitForSeconds(0.4f);

		if(zombie == 1) zombieObject.animation.Play("Zombie_01_Run");
		if(zombie == 2) zombieObject.animation.Play("Zombie_02_Run");
		if(zombie == 3) zombieObject.animation.Play("Zombie_03_Run");


		speed = startSpeed * 0.4f;
		yield return new WaitForSeconds(1);
		speed = startSpeed;

		}
	//endEnum_Attack
	}
	

	/// <summary>
	/// Everything is guarded by canPlay, so while play is off nothing here runs, including the
	/// count decrement and Destroy.
	/// </summary>
	public virtual IEnumerator  ZombieDie (){
		
		if(Controller.canPlay == true){

		zombieIsDead = true;

		controller_Score.SendMessage("ScoreSmall",SendMessageOptions.DontRequireReceiver);

		// At speed 4 the body keeps sliding forward through the 2-second death wait before
		// Destroy.
		speed = 4;
		
		if(zombie == 1) zombieObject.animation.Play("Zombie_01_Die");
		if(zombie == 2) zombieObject.animation.Play("Zombie_02_Die");
		if(zombie == 3) zombieObject.animation.Play("Zombie_03_Die");


		// Range(1,3) returns 1 or 2, an even pick between the two clips.
		if(Random.Range(1,3) == 1) audio.PlayOneShot(ZombieDie01);
		else audio.PlayOneShot(ZombieDie02);

		Controller.zombies--;
		
		yield return new WaitForSeconds(2);
		
		Destroy(gameObject);

		}
	//endEnum_ZombieDie
	}
	
	
//endClass
}
