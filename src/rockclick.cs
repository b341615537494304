/// <summary>
/// On click, spends one collectedr point from the camera's SmoothFollow to set the modiobject
/// Animator's mstate and mark rock_count. This happens only while CharacterMotor's rock_count,
/// par_count and coll_count are all zero; rocket raises collectedr on each pickup.
/// </summary>
public class rockclick : UnityEngine.MonoBehaviour
{
    public void  Start (){}
	
	public void  Update (){
		}
	public void  OnMouseDown (){
        // Setting rock_count to 1 below closes this gate, so further clicks do nothing while it
        // stays 1, and with collectedr at 0 nothing happens.
        if (((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collectedr > 0 && ((CharacterMotor)
                    UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CharacterMotor))).rock_count == 0 && ((CharacterMotor)
                    UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CharacterMotor))).par_count == 0 && ((CharacterMotor)
                    UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CharacterMotor))).coll_count == 0) {
            UnityEngine.Animator anim = (UnityEngine.Animator) UnityEngine.GameObject.Find("modiobject").GetComponent("Animator");
            anim.SetInteger("mstate", 12);
            ((CharacterMotor)UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CharacterMotor))).rock_count = 1;
            ((SmoothFollow)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collectedr--;
        }
    }

	public void Main(){}
}
