/*
 * Shows one tall image from Resources inside a full-screen scroll view and drives it by touch.
 * Dragging a single finger scrolls the view. Holding the finger still for more than half a second
 * casts a ray from that point and sends OnMouseDown to the object hit, once per press.
 */
using System;
using UnityEngine;
[Serializable]
public class intro : MonoBehaviour
{
	public GUISkin skin;

	public Vector2 scrollPosition;

	public Vector3 offsetpos;

	/// <summary>
	/// newTouch, touchTime and longPressDetected together track whether the current press can still
	/// become a long press.
	/// </summary>
	public bool newTouch;

	public float touchTime;

	public bool longPressDetected;

	public intro()
	{
		this.scrollPosition = new Vector2(0, 0);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount == 1)
		{
			Touch touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Began)
			{
				this.newTouch = true;
				this.touchTime = Time.time;
			}
			else
			{
				if (touch.phase == TouchPhase.Stationary)
				{
					// Example: a touch begins at 2.0 s and at 2.6 s the finger is still, so 0.6 >
					// 0.5 and the message fires. Clearing newTouch stops it firing again on later
					// frames.
					if (this.newTouch && !(Time.time - this.touchTime <= 0.5f))
					{
						RaycastHit hit = new RaycastHit();
						Ray ray = Camera.main.ScreenPointToRay(touch.position);
						if (Physics.Raycast(ray, out hit))
						{
							hit.transform.gameObject.SendMessage("OnMouseDown");
						}
						this.newTouch = false;
						this.longPressDetected = true;
					}
					else
					{
						// A press that moved and then stopped restarts its timer here, unless a
						// long press has already fired.
						if (!this.newTouch && !this.longPressDetected)
						{
							this.newTouch = true;
							this.touchTime = Time.time;
						}
					}
				}
				else
				{
					if (touch.phase == TouchPhase.Moved)
					{
						// The finger's drag is scaled by 4 and added to the offset that OnGUI
						// passes to BeginScrollView.
						this.scrollPosition.y += 4 * touch.deltaPosition.y;
					}
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.skin;
		// The content is twice the screen height, so the view can scroll down by one screen.
		this.scrollPosition = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), this.scrollPosition, new Rect(0, 0, 5 * Screen.width / 6, 2 * Screen.height));
		Rect buttonRect = new Rect(Screen.width / 12, 0, 5 * Screen.width / 6, 2 * Screen.height);
		GUI.Button(buttonRect, (Texture)Resources.Load("instruction_top"));
		GUI.EndScrollView();
	}

	public virtual void Main()
	{
	}
}
