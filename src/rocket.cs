using System;
/// <summary>
/// OnTriggerEnter plays the clip of the AudioSource this attribute guarantees.
/// </summary>
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioSource))]
public class rocket : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set to 1 once visible. Only a rocket already seen is recycled when it leaves view, so one
    /// spawned off screen waits until it appears.
    /// </summary>
    public int seen;
	public int collected;
	public System.Object obj_y;
	public System.Object obj_z;
	public UnityEngine.GameObject ballon_obj;

public  void  Awake (){
		this.collected = 0;
		this.seen = 0;
	}

	public void  start (){
		this.obj_y = transform.position.y;
		this.obj_z = transform.position.z;
		this.seen = 0;	
	}
	
	public void  Update (){
		if(renderer.isVisible)
			this.seen = 1;
		else if (!renderer.isVisible && this.seen == 1)
		{
						// While remr is positive, clones this rocket 20 to 29 units further along
						// x, since the int Range max is exclusive. The clone is numbered
						// destroyedr + 1 before destroyedr is incremented.
						if(((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).remr > 0)
						{
							int xpos = UnityEngine.Random.Range(0, 10);
							ballon_obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate (gameObject, gameObject.transform.position + new UnityEngine.Vector3(20 + xpos,0,0), gameObject.transform.rotation);
							ballon_obj.name = ("rocket" + (((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).destroyedr + 1 ));
				   		}

					UnityEngine.Object.Destroy( gameObject );
					((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).destroyedr++ ;
					// Only uncollected rockets lower remr here; collected ones were already
					// counted in OnTriggerEnter.
					if(this.collected == 0)
						((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).remr--;
		
		}
	}

	/// <summary>
	/// The first Player or shield contact plays the sound, marks the rocket collected and spawns a
	/// replacement. It then updates counters and banks one in collectedr.
	/// </summary>
	public  void  OnTriggerEnter ( UnityEngine.Collider other  ){
		if((other.tag == "Player" || other.tag == "shield") && this.collected == 0)
		{
			// The rocket goes at the end of this frame and its own AudioSource with it, so the
			// sound plays from a source of its own.
			UnityEngine.AudioSource.PlayClipAtPoint(this.audio.clip, transform.position);
			this.collected = 1;
			// Clearing seen keeps Update from processing this rocket again before Destroy takes
			// effect at frame end.
			this.seen = 0;
			if(((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).remr > 0)
            {
                        int xpos = UnityEngine.Random.Range(0, 10);
                        ballon_obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate (gameObject, gameObject.transform.position + new UnityEngine.Vector3(20 + xpos,0,0), gameObject.transform.rotation);
                        ballon_obj.name = ("rocket" + (((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).destroyedr + 1 ));
            }
			
			((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).destroyedr++ ;
			((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).remr--;
			UnityEngine.Object.Destroy( gameObject );			
			((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collectedr++;
		}
	}
public void Main(){}
}
