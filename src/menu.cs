/*
 * On click, plays the "intro scene" clip from Resources on the playerstats AudioSource and loads
 * scene 3. The clip keeps playing because that object survives scene loads.
 */
using System;
using UnityEngine;
[Serializable]
public class menu : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		GameObject.Find("playerstats").audio.clip = (AudioClip)Resources.Load("intro scene");
		GameObject.Find("playerstats").audio.Play();
		Application.LoadLevel(3);
	}

	public virtual void Main()
	{
	}
}
