using System;
using UnityEngine;

/// <summary>
/// The runner's state, set by the scripts around it: shield by the bubble, blink and coll_count by
/// an obstacle hit, rock_count by a throw. A hit and a throw each last one second of game time.
/// </summary>
[Serializable]
public class CharacterMotor : MonoBehaviour
{
    public int shield;

    public int blink;

    public int coll_count;

    public int rock_count;

    public int par_count;

    public float coll_time;

    public float rock_time;

    public virtual void Update()
    {
        // Each time is the last frame with nothing under way, so a hit or throw ends a second
        // after it began.
        if (this.coll_count == 0)
        {
            this.coll_time = Time.time;
        }
        else if (Time.time - this.coll_time >= 1f)
        {
            this.coll_count = 0;
            this.blink = 0;
        }
        if (this.rock_count == 0)
        {
            this.rock_time = Time.time;
        }
        else if (Time.time - this.rock_time >= 1f)
        {
            this.rock_count = 0;
        }
    }
}
