/// <summary>
/// Sprite version of the sound button. It flips the shared gamecontroller volume between 0 and 1 on
/// click and swaps the SpriteRenderer sprite between the on and off images. Because sound_toggle
/// reads and writes the same field, both icons stay in step through their per-frame checks.
/// </summary>
[UnityEngine.RequireComponent(typeof(UnityEngine.SpriteRenderer))]
[UnityEngine.RequireComponent(typeof(UnityEngine.AudioListener))]
public class toggle : UnityEngine.MonoBehaviour
{
    public void  Start (){}

	public void  Update (){
		// The typed Resources.Load overload returns the Sprite asset that SpriteRenderer.sprite
		// needs, and it is reloaded every frame.
		if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 1)
			((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ((UnityEngine.Sprite)(UnityEngine.Resources.Load("sound_onbtn",typeof(UnityEngine.Sprite))));
		else
			((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ((UnityEngine.Sprite)(UnityEngine.Resources.Load("sound_off_btn",typeof(UnityEngine.Sprite))));
	}
	
	public void  OnMouseDown (){
		((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).vin = 0;
		// Only an exact 0 turns sound on. Any other value, including values other than 1, is set
		// to 0.
		if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume == 0)
		{
			((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume = 1;
			((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ((UnityEngine.Sprite)(UnityEngine.Resources.Load("sound_onbtn",typeof(UnityEngine.Sprite))));
		}else
		{
			((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).volume = 0;
			((UnityEngine.SpriteRenderer)this.gameObject.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ((UnityEngine.Sprite)(UnityEngine.Resources.Load("sound_off_btn",typeof(UnityEngine.Sprite))));
		}
	}
public void Main(){}
}
