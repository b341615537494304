/*
 * Clicking this object runs an OnMouseDown that does nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class loginfb : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
	}

	public virtual void Main()
	{
	}
}
