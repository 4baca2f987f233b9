/*
 * Holds two public object references; its Start, Update and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Barra : MonoBehaviour
{
	public GameObject da;

	public GameObject Fondos;

	public Barra()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
