/// <summary>
/// Button that flips the shared gamecontroller volume between 0 and 1 on click and shows the
/// matching on or off texture. Update re-checks the field every frame, so the icon follows changes
/// made by toggle too.
/// </summary>
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioListener))]
public class sound_toggle : UnityEngine.MonoBehaviour
{
    public void  Start (){
		 
	}

	public void  Update (){
		if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 1)
			guiTexture.texture = ((UnityEngine.Texture)(UnityEngine.Resources.Load("sound_onbtn")));
		else
			guiTexture.texture = ((UnityEngine.Texture)(UnityEngine.Resources.Load("sound_off_btn")));
	}

	public  void OnMouseDown (){
		((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).vin = 0;
        // Any value other than 0 counts as on here and flips to 0, whereas Update shows the on
        // texture only for exactly 1.
        if (((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 0) {
            ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume = 1;
            guiTexture.texture = ((UnityEngine.Texture)(UnityEngine.Resources.Load("sound_onbtn")));
        } else {
            ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume = 0;
            guiTexture.texture = ((UnityEngine.Texture)(UnityEngine.Resources.Load("sound_off_btn")));
        }
    }

public void Main(){}
}
