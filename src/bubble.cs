/*
 * A collectible bubble drifts along x each frame, flipping its vertical drift every 100 frames and
 * switching between fast and slow horizontal speed every 1000 frames. While off screen it takes a
 * fixed catch-up speed chosen by which side of the player it is on. On touching the player it
 * plays its sound, marks itself destroyed and gives the player a five-second shield. Ten seconds
 * after that it sets gen_new on the Main Camera's bubblegen to request another bubble.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Renderer))]
public class bubble : MonoBehaviour
{
    [NonSerialized]
    public static int index;

    public float minspeed = 0.02f;

    public float minvspeed = 0.001f;

    public float maxspeed = 0.05f;

    public float minspeed_out = 0.02f;

    public float maxspeed_out = 0.06f;

    public float currentspeed;

    public float currentvspeed;

    public int destroyed;

    public int start;

    public int frames;

    public bubble()
    {
        // Field initializers have already run here, so the bubble starts at maxspeed (0.05) with
        // an upward vertical speed of minvspeed.
        this.currentspeed = this.maxspeed;
        this.currentvspeed = this.minvspeed;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (this.destroyed == 0)
        {
            this.frames++;
            if (!this.renderer.isVisible)
            {
                Vector3 runnerPosition = GameObject.Find("First Person Controller").transform.position;
                Vector3 bubblePosition = this.gameObject.transform.position;
                // Mathf.Sign returns 1 for zero too, so a bubble level with or ahead of the player
                // takes the slower out speed, and one behind takes the faster one.
                if (Mathf.Sign(bubblePosition.x - runnerPosition.x) == 1)
                {
                    this.currentspeed = this.minspeed_out;
                }
                else
                {
                    this.currentspeed = this.maxspeed_out;
                }
            }
            else if (this.frames % 1000 == 0 && (this.frames / 1000) % 2 == 0)
            {
                this.currentspeed = this.maxspeed;
                this.currentvspeed = this.minvspeed;
            }
            else if (this.frames % 1000 == 0 && (this.frames / 1000) % 2 != 0)
            {
                this.currentspeed = this.minspeed;
                this.currentvspeed = -this.minvspeed;
            }
            // This check runs after the 1000-frame one and overrides its vertical value: at frame
            // 1000, 1000/100 = 10 is even, so vspeed ends as +minvspeed despite the branch above
            // setting it negative.
            if (this.frames % 100 == 0 && (this.frames / 100) % 2 == 0)
            {
                this.currentvspeed = this.minvspeed;
            }
            else if (this.frames % 100 == 0 && (this.frames / 100) % 2 != 0)
            {
                this.currentvspeed = -this.minvspeed;
            }
            this.transform.position += new Vector3(this.currentspeed, this.currentvspeed, 0f);
        }
        else if (this.renderer.isVisible)
        {
            this.currentspeed = -this.maxspeed_out;
            this.transform.position += new Vector3(this.currentspeed, this.currentvspeed, 0f);
        }
    }

    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            this.audio.Play();
            this.destroyed = 1;
            ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).shield = 1;
            GameObject.Find("First Person Controller").tag = "shield";
            yield return new WaitForSeconds(5f);
            ((CharacterMotor)GameObject.Find("First Person Controller").GetComponent("CharacterMotor")).shield = 0;
            GameObject.Find("First Person Controller").tag = "Player";
            yield return new WaitForSeconds(10f);
            ((bubblegen)GameObject.Find("Main Camera").GetComponent("bubblegen")).gen_new = 1;
        }
    }

    public virtual void Main()
    {
    }
}
