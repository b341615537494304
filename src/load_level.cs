/*
 * Starts the scene whose build index is set in the level field. It writes that level and s = 0
 * onto the playerstats gamecontroller, then loads the scene. Update turns touch-began ray hits
 * into OnMouseDown messages.
 */
using System;
using UnityEngine;
[Serializable]
public class load_level : MonoBehaviour
{
	public int level;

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
					((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).level = this.level;
					((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).s = 0;
					// After a touch hits, this component's own level becomes 1.
					this.level = 1;
				}
			}
			i++;
		}
	}

	/// <summary>
	/// Resetting s lets gamecontroller's one-time camera setup run again when level is 3.
	/// </summary>
	public virtual void OnMouseDown()
	{
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).level = this.level;
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).s = 0;
		Application.LoadLevel(this.level);
	}

	public virtual void Main()
	{
	}
}
