/// <summary>
/// Camera follow that each frame eases toward a point height above and distance behind target, in
/// target's local space, then turns to face target, either smoothly or at once.
/// </summary>
public class SmoothFollow : UnityEngine.MonoBehaviour
{
    public static string cur_play;
    public string current_state;
    public int total;
    public int rem;
    public int destroyed;
    public int cam_dir;
    public int collected;
    public int collectedr;
    public int remr;
    public int destroyedr;
    public UnityEngine.Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 10.0f;
	
	public void  Update (){
        
		UnityEngine.Vector3 wantedPosition = target.TransformPoint (0 , height , -distance );
		// Lerp by deltaTime*damping closes a fraction of the gap each frame: at 60 fps with
		// damping 5 that is about 0.083.
		transform.position = UnityEngine.Vector3.Lerp (transform.position, wantedPosition, UnityEngine.Time.deltaTime * damping );

        // Smoothly rotate towards the target point.
       
        if ( smoothRotation )
		{
         		// Passing target.up as the up vector keeps the camera rolled with the target.
         		UnityEngine.Quaternion wantedRotation = UnityEngine.Quaternion.LookRotation (target.position - transform.position , target.up );
         		transform.rotation = UnityEngine.Quaternion.Slerp (transform.rotation, wantedRotation, UnityEngine.Time.deltaTime * rotationDamping );
			
		}			      
     	else transform.LookAt (target , target.up );
	}
public void Main(){}
}
