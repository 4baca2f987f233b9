/*
 * Three seconds after start, plays the attached AudioSource and keeps its object across scene
 * loads, unless the static dn shows another instance already did.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class musica : MonoBehaviour
{
	[NonSerialized]
	public static bool dn;

	public musica()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		if (!dn)
		{
			dn = true;
			GetComponent<AudioSource>().Play();
			DontDestroyOnLoad(gameObject);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
