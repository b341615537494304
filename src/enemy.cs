/*
 * An obstacle that costs the player seats on contact. On its first Update it copies the current
 * state and the parsed seat count from the gamecontroller on playerstats into the Main Camera's
 * SmoothFollow, setting total and rem to the same value. It also shows the state on
 * cpanel/statename. When the player touches it, lost_count moves from rem to destroyed, its sound
 * plays, and the player's CharacterMotor gets blink and coll_count set to 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class enemy : MonoBehaviour
{
    public Vector3 target;

    public string cur_obj = "";

    public float curtime;

    public int lost_count;

    public int script_start;

    public int seen;

    public Array enemy_array = new Array(new string[3]
    {
        "bus",
        "hurdle",
        "stone"
    });

    public Array img_array = new Array(new string[12]
    {
        "Andhrapradesh",
        "Bihar",
        "Gujrat",
        "Karnataka",
        "Kerala",
        "Madhyapradesh",
        "Maharashtra",
        "Orissa",
        "rajasthan",
        "Tamilnadu",
        "Uttarpradesh",
        "Westbengal"
    });

    public int next = 4;

    public int destroy;

    public float speed = 0.5f;

    public object audio3;

    public int audio_start;

    public object prev_ob_pos;

    [NonSerialized]
    public static int gen;

    [NonSerialized]
    public static int started;

    public object obj_y;

    public object obj_z;

    public virtual void Awake()
    {
        // insideUnitSphere scaled by 20 gives an x between -20 and 20. Taking its absolute value
        // places target 0 to 20 units toward positive x (for example, -7.3 becomes 7.3), while y
        // and z stay at this object's position.
        this.target = new Vector3(Mathf.Abs(((UnityEngine.Random.insideUnitSphere) * 20).x), 0f, 0f) + this.transform.position;
        this.obj_y = this.target.y;
        this.obj_z = this.target.z;
        // Stores every AudioSource on this object as an array.
        this.audio3 = this.gameObject.GetComponents<AudioSource>();
        this.script_start = 0;
    }

    public virtual void Update()
    {
        // Awake clears script_start, so this setup runs once, on the first frame.
        if (this.script_start == 0)
        {
            ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).current_state = ((gamecontroller)GameObject.Find("playerstats").GetComponent("gamecontroller")).current_state;
            ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).total = UnityBuiltins.parseInt(((gamecontroller)GameObject.Find("playerstats").GetComponent("gamecontroller")).seats);
            ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).rem = UnityBuiltins.parseInt(((gamecontroller)GameObject.Find("playerstats").GetComponent("gamecontroller")).seats);
            this.script_start = 1;
            ((TextMesh)GameObject.Find("cpanel/statename").GetComponent("TextMesh")).text = ((gamecontroller)GameObject.Find("playerstats").GetComponent("gamecontroller")).current_state;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // While a bubble shield is active the player's tag is "shield", so contacts during that
        // time cost nothing.
        if (other.tag == "Player")
        {
            ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).rem -= this.lost_count;
            ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).destroyed += this.lost_count;
            this.audio.Play();
            int cam_dir = ((SmoothFollow)GameObject.Find("Main Camera").GetComponent("SmoothFollow")).cam_dir;
            // Both branches set the same values, so the outcome does not depend on cam_dir.
            if (cam_dir >= 0)
            {
                ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).blink = 1;
                ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).coll_count = 1;
            }
            else
            {
                ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).blink = 1;
                ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).coll_count = 1;
            }
        }
    }

    public virtual void Main()
    {
    }
}
