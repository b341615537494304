/*
 * Clicking this object loads the scene at build index 4.
 */
using System;
using UnityEngine;
[Serializable]
public class insclick : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel(4);
	}

	public virtual void Main()
	{
	}
}
