/*
 * Places the single bubble object 6.84872 units ahead of the player in x, at a fixed height and
 * depth. It does this once in Start, then on each frame where gen_new is 1, which the bubble sets
 * after its shield ends.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class bubblegen : MonoBehaviour
{
    public Array bird_array = new Array(new string[2]
    {
        "bubble_collect",
        "bubble_collect"
    });

    public int gen_new;

    public int apears = 0;

    public virtual void Start()
    {
        // The int upper bound is exclusive, so index is always 0 here.
        int index = UnityEngine.Random.Range(0, this.bird_array.length - 1);
        object objectName = this.bird_array[index];
        ((bubble)GameObject.Find((string)objectName).GetComponent("bubble")).start = 1;
        this.apears++;
        GameObject.Find((string)objectName).transform.position = new Vector3(GameObject.Find("First Person Controller").transform.position.x + 6.84872f, 514.6723f, 1069.511f);
    }

    public virtual void Update()
    {
        // apears already counts the Start placement, so Update adds at most four more, five in
        // total.
        if (this.gen_new != 1 || this.apears >= 5)
        {
            return;
        }
        int index = UnityEngine.Random.Range(0, this.bird_array.length - 1);
        object objectName = this.bird_array[index];
        ((bubble)GameObject.Find((string)objectName).GetComponent("bubble")).destroyed = 0;
        this.apears++;
        GameObject.Find((string)objectName).transform.position = new Vector3(GameObject.Find("First Person Controller").transform.position.x + 6.84872f, 514.6723f, 1069.511f);
        // Clearing the request stops repeat placement until gen_new is set again.
        this.gen_new = 0;
    }

    public virtual void Main()
    {
    }
}
