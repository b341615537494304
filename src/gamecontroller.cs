/*
 * Keeps the player's choices and per-level data on one object that survives scene loads, sets the
 * audio listener volume once, and on reaching level 3 hands the chosen character, state name and
 * seat count to the Main Camera's SmoothFollow. Other scripts fill current, current_index,
 * current_state, seats, level and s through the playerstats object before loading a scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
[RequireComponent(typeof(AudioListener), typeof(AudioSource))]
public class gamecontroller : MonoBehaviour
{
	public string current;

	public int intro_scene;

	public string current_state;

	public string current_enemy;

	public string current_asset;

	public int current_index;

	public string seats;

	public int cseats;

	public int level;

	public int volume;

	public int vin;

	/// <summary>
	/// Static, so every instance shares it; 1 means a persistent copy already exists.
	/// </summary>
	[NonSerialized]
	public static int obj_cr;

	public int s;

	public gamecontroller()
	{
		this.volume = 1;
	}

	public virtual void Awake()
	{
		this.cseats = 0;
		// Any later instance destroys its own object, so only the first one, kept by
		// DontDestroyOnLoad, stays.
		if (gamecontroller.obj_cr == 1)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
			gamecontroller.obj_cr = 1;
		}
	}

	public virtual void Update()
	{
		// vin latches once a volume is applied: 1 gives full volume and 0 mutes. Any other value
		// leaves vin at 0, so the check repeats each frame.
		if (this.vin == 0 && ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 1)
		{
			this.vin = 1;
			AudioListener.volume = 1f;
		}
		else
		{
			if (this.vin == 0 && ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 0)
			{
				this.vin = 1;
				AudioListener.volume = 0f;
			}
		}
		// s becomes 1 below, so this hand-off runs once until another script sets s back to 0.
		// seats is a string such as "42", so total and rem both start at 42.
		if (this.level == 3 && this.s == 0)
		{
			if (this.current == "Modi")
			{
				SmoothFollow.cur_play = "modi-final_0";
			}
			else
			{
				if (this.current == "Rahul")
				{
					SmoothFollow.cur_play = "rahul_player_0";
				}
				else
				{
					if (this.current == "mamta")
					{
						SmoothFollow.cur_play = "Mamta_animation_0";
					}
					else
					{
						if (this.current == "kejri")
						{
							SmoothFollow.cur_play = "kejriwal(1)_0";
						}
					}
				}
			}
			((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).current_state = this.current_state;
			((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).total = UnityBuiltins.parseInt(this.seats);
			((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).rem = UnityBuiltins.parseInt(this.seats);
			this.s = 1;
		}
	}

	public virtual void Main()
	{
	}
}
