/*
 * Keeps a base speed of 0.04 and three layer names with matching speed strings. When Main is
 * called, it records this object's position and the First Person Controller's position.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class parallex : MonoBehaviour
{
	public Vector3 quadp;

	public Vector3 cp;

	public float speed;

	public Array all_array;

	public Array speed_array;

	public parallex()
	{
		this.speed = 0.04f;
		this.all_array = new Array(new object[] { "city", "road", "toplayer" });
		// Speeds follow the order of all_array, so "city" pairs with "0.02f" and "toplayer" with
		// "0.04".
		this.speed_array = new Array(new object[] { "0.02f", "0.03", "0.04" });
	}

	public virtual void start()
	{
	}

	public virtual void Update()
	{
		if (((CharacterMotor)GameObject.Find("First Person Controller").GetComponent(typeof(CharacterMotor))).coll_count == 0 && ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).rem > 0)
		{
		}
	}

	public virtual void Main()
	{
		// quadp and cp hold positions taken at the time of the call and do not track later
		// movement.
		this.quadp = this.gameObject.transform.position;
		this.cp = GameObject.Find("First Person Controller").transform.position;
	}
}
