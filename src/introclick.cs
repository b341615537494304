/*
 * Lets the player pick a character by touching or clicking its object. The object's name is stored
 * as current on the persistent playerstats gamecontroller, and scene 1 is loaded asynchronously. A
 * progress bar is drawn while it loads. The static level flag stops further picks once it is
 * nonzero.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class introclick : MonoBehaviour
{
	public string current;

	/// <summary>
	/// Static, so all instances share it; any nonzero value makes OnMouseDown do nothing.
	/// </summary>
	[NonSerialized]
	public static int level;

	public Texture2D emptyProgressBar;

	public Texture2D fullProgressBar;

	public AsyncOperation async;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int offset = 1;
		RaycastHit hit = new RaycastHit();
		int i = 0;
		while (i + offset < Input.touchCount)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit))
				{
					hit.transform.gameObject.SendMessage("OnMouseDown");
					// Set only when the ray hits something.
					introclick.level = 1;
				}
			}
			i++;
		}
	}

	public virtual void OnGUI()
	{
		if (this.async != null)
		{
			GUI.DrawTexture(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 12), this.emptyProgressBar);
			// The filled width scales with progress from 0 to 1. Example: on a 900-pixel-wide
			// screen, progress 0.5 fills 150 of the 300 pixels, and the label reads 50%.
			GUI.DrawTexture(new Rect(Screen.width / 3, Screen.height / 2, (Screen.width / 3) * this.async.progress, Screen.height / 12), this.fullProgressBar);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 12), string.Format("{0:N0}%", this.async.progress * 100f));
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		if (introclick.level == 0)
		{
			this.current = this.transform.name.ToString();
			((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current = this.current;
			// Kept in a field so OnGUI starts drawing the bar once it is non-null.
			this.async = Application.LoadLevelAsync(1);
			yield return this.async;
		}
	}

	public virtual void Main()
	{
	}
}
