/*
 * Shows exactly one of three objects each frame, picked by the static index btn that other scripts
 * read; btn values other than 0, 1 or 2 leave their active states unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class screen : MonoBehaviour
{
	public GameObject btn1;

	public GameObject btn2;

	public GameObject btn3;

	[NonSerialized]
	public static int btn;

	[NonSerialized]
	public static bool toc;

	public screen()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (btn == 0)
		{
			btn1.SetActive(true);
			btn2.SetActive(false);
			btn3.SetActive(false);
		}
		if (btn == 1)
		{
			btn1.SetActive(false);
			btn2.SetActive(true);
			btn3.SetActive(false);
		}
		if (btn == 2)
		{
			btn1.SetActive(false);
			btn2.SetActive(false);
			btn3.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
