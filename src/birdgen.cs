/*
 * Positions a bird object just ahead of the player on the x axis, at a fixed height and depth.
 * Start sets the chosen object's start flag to 1. After that, each frame in which gen_new is 1
 * resets the object's destroyed flag to 0, repositions it and clears gen_new, so one placement
 * happens per request. apears counts every placement.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class birdgen : MonoBehaviour
{
    /// <summary>
    /// Both entries name the same object, so the lookup finds it whichever index comes up.
    /// </summary>
    public Array bird_array = new Array(new string[2]
    {
        "bird_general",
        "bird_general"
    });

    public int gen_new;

    public int apears = 0;

    public virtual void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so with two entries index is
        // always 0.
        int index = UnityEngine.Random.Range(0, this.bird_array.length - 1);
        object objectName = this.bird_array[index];
        ((bird)GameObject.Find((string)objectName).GetComponent("bird")).start = 1;
        this.apears++;
        GameObject.Find((string)objectName).transform.position = new Vector3(GameObject.Find("First Person Controller").transform.position.x + 8.84872f, 514.6723f, 1069.511f);
    }

    public virtual void Update()
    {
        if (this.gen_new != 1)
        {
            return;
        }
        int index = UnityEngine.Random.Range(0, this.bird_array.length - 1);
        object objectName = this.bird_array[index];
        ((bird)GameObject.Find((string)objectName).GetComponent("bird")).destroyed = 0;
        this.apears++;
        GameObject.Find((string)objectName).transform.position = new Vector3(GameObject.Find("First Person Controller").transform.position.x + 8.84872f, 514.6723f, 1069.511f);
        this.gen_new = 0;
    }

    public virtual void Main()
    {
    }
}
