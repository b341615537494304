/*
 * Clicking this object loads the scene at build index 0.
 */
using System;
using UnityEngine;
[Serializable]
public class home : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel(0);
	}

	public virtual void Main()
	{
	}
}
