/*
 * Switches between three weapon models according to Controller.weapon and plays their fire and
 * idle effects. WeaponUpdate runs at Start and on each space key press: it plays this object's
 * sound, activates only the selected weapon's hierarchy and sets Controller.bullets to that
 * weapon's amount. Shoot is a coroutine that spends bullets and plays the shoot animation, muzzle
 * flare and sound. After a short wait it calls Idle, which hides the flare and returns the weapon
 * to its idle animation.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Weapons : MonoBehaviour
{
	public GameObject weapon01;

	public GameObject weapon02;

	public GameObject weapon03;

	public GameObject flare01;

	public GameObject flare02;

	public GameObject flare03;

	public virtual void Start()
	{
		WeaponUpdate();
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown("space"))
		{
			WeaponUpdate();
		}
	}

	public virtual void WeaponUpdate()
	{
		audio.Play();
		// A weapon value other than 1, 2 or 3 leaves the models and the bullet count unchanged,
		// though the sound still plays.
		if (global::Controller.weapon == 1)
		{
			weapon01.active = true;
			weapon02.active = false;
			weapon03.active = false;
			// SetActiveRecursively also switches every child, whereas setting active changes only
			// the object itself.
			weapon01.SetActiveRecursively(true);
			weapon02.SetActiveRecursively(false);
			weapon03.SetActiveRecursively(false);
			global::Controller.bullets = 400;
		}
		if (global::Controller.weapon == 2)
		{
			weapon01.active = false;
			weapon02.active = true;
			weapon03.active = false;
			weapon01.SetActiveRecursively(false);
			weapon02.SetActiveRecursively(true);
			weapon03.SetActiveRecursively(false);
			global::Controller.bullets = 200;
			// Only this branch also copies the new amount into Controller.bulletsCount.
			global::Controller.bulletsCount = global::Controller.bullets;
		}
		if (global::Controller.weapon == 3)
		{
			weapon01.active = false;
			weapon02.active = false;
			weapon03.active = true;
			weapon01.SetActiveRecursively(false);
			weapon02.SetActiveRecursively(false);
			weapon03.SetActiveRecursively(true);
			global::Controller.bullets = 100;
		}
	}

	public virtual void Idle()
	{
		if (global::Controller.weapon == 1)
		{
			flare01.renderer.enabled = false;
			weapon01.animation.Stop();
			flare01.animation.Stop();
			weapon01.animation.Play("Weapon01_Idle");
		}
		if (global::Controller.weapon == 2)
		{
			flare02.renderer.enabled = false;
			weapon02.animation.Stop();
			flare02.animation.Stop();
			weapon02.animation.Play("Weapon02_Idle");
			// Weapons 2 and 3 have their gun sound stopped here, while weapon 1's is left playing.
			weapon02.audio.Stop();
		}
		if (global::Controller.weapon == 3)
		{
			flare03.renderer.enabled = false;
			weapon03.animation.Stop();
			flare03.animation.Stop();
			weapon03.animation.Play("Weapon03_Idle");
			weapon03.audio.Stop();
		}
	}

	public virtual IEnumerator Shoot()
	{
		// Weapon 1 spends one bullet per shot and idles after 0.1 s; weapons 2 and 3 spend six and
		// idle after 0.4 s.
		bool isFirstWeapon = global::Controller.weapon == 1;
		if (isFirstWeapon)
		{
			// Stopping sound and animation before playing them again restarts both from the
			// beginning when shots come in quick succession.
			weapon01.audio.Stop();
			weapon01.animation.Stop();
			global::Controller.bullets -= 1;
			weapon01.animation.Play("Weapon01_Shoot");
			flare01.renderer.enabled = true;
			flare01.animation.Play();
			weapon01.audio.Play();
			yield return new WaitForSeconds(0.1f);
			Idle();
		}
		// A weapon change during the wait runs no second branch, so one shot fires one weapon.
		bool isSecondWeapon = !isFirstWeapon && global::Controller.weapon == 2;
		if (isSecondWeapon)
		{
			weapon02.audio.Stop();
			weapon02.animation.Stop();
			// Example: 200 bullets allow 33 full shots, leaving 2.
			global::Controller.bullets -= 6;
			weapon02.animation.Play("Weapon02_Shoot");
			flare02.renderer.enabled = true;
			flare02.animation.Play();
			weapon02.audio.Play();
			yield return new WaitForSeconds(0.4f);
			Idle();
		}
		if (!isFirstWeapon && !isSecondWeapon && global::Controller.weapon == 3)
		{
			weapon03.audio.Stop();
			weapon03.animation.Stop();
			global::Controller.bullets -= 6;
			weapon03.animation.Play("Weapon03_Shoot");
			flare03.renderer.enabled = true;
			flare03.animation.Play();
			weapon03.audio.Play();
			yield return new WaitForSeconds(0.4f);
			Idle();
		}
	}

	public virtual void Main()
	{
	}
}
