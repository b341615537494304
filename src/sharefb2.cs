/// <summary>
/// Component whose Start, Update and click handler are all empty.
/// </summary>
public class sharefb2 : UnityEngine.MonoBehaviour
{
    public void  Start (){}
	
	public void  Update (){
		}
	public void  OnMouseDown (){
}

public void Main(){}
}
