/*
 * Flickers the sprite vertically: each frame starts rot, and st lets only one cycle run at a time,
 * flipping Y for 0.02 seconds then restoring it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RotateSprite : MonoBehaviour
{
	public bool st;

	public RotateSprite()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		StartCoroutine(rot());
	}

	public virtual IEnumerator rot()
	{
		if (!st)
		{
			st = true;
			yield return new WaitForSeconds(0.02f);
			GetComponent<SpriteRenderer>().flipY = true;
			yield return new WaitForSeconds(0.02f);
			GetComponent<SpriteRenderer>().flipY = false;
			st = false;
		}
	}

	public virtual void Main()
	{
	}
}
