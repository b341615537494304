/// <summary>
/// Clicking the object this sits on loads scene index 1; Start and Update are empty.
/// </summary>
public class splash : UnityEngine.MonoBehaviour
{
    public void  Start (){}
	
	public void  Update (){
		}
	public void  OnMouseDown (){
		UnityEngine.Application.LoadLevel(1);
	}
public void Main(){}
}
