/// <summary>
/// Shows a running total for each of four players. Start launches one coroutine per player, and
/// each shows the cached PlayerPrefs score, waits for a remote sum query and caches any positive
/// result. Update then counts each display up from zero, one per frame, until the counter passes
/// the cached score. Because Update re-reads PlayerPrefs every frame, a larger value fetched while
/// a count is still below it extends that count.
/// </summary>
public class show_score : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIText rahulGuiText;
	public UnityEngine.GUIText modiGuiText;
    public UnityEngine.GUIText mamtaGuiText;
    public UnityEngine.GUIText kejriGuiText;

    public bool rahulset = false;
	public bool rahulshow = false;
	public int rc = 0;

	public bool modiset = false;
	public bool modishow = false;
	public int mc = 0;
    
    public bool mamtaset = false;
	public bool mamtashow = false;
	public int mamc = 0;

	public bool kejriset = false;
	public bool kejrishow = false;
	public int kc = 0;

    public System.Collections.IEnumerator get_modi_score (){
		// This cached value is shown only until the first Update, which replaces it with the count
		// starting at 0.
		modiGuiText.text = UnityEngine.PlayerPrefs.GetInt("Modiscore",0).ToString();
		UnityEngine.WWW hs_post = new UnityEngine.WWW("http://scores.example/modi/get_score.php?table=global_scores&cond=player&value=Modi&field=sum(score)");
				// Yielding the WWW pauses this coroutine until the request has finished.
				yield return hs_post;
				// Only a result above zero replaces the cached score, so a zero or negative reply
				// keeps the old one.
				if(UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text) > 0)
						UnityEngine.PlayerPrefs.SetInt("Modiscore",UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text));
					// Set once the request finishes, whatever its result.
					modiset = true;
	}

	public System.Collections.IEnumerator get_rahul_score (){
		rahulGuiText.text = UnityEngine.PlayerPrefs.GetInt("Rahulscore",0).ToString();
		UnityEngine.WWW hs_post = new UnityEngine.WWW("http://scores.example/modi/get_score.php?table=global_scores&cond=player&value=Rahul&field=sum(score)");
				yield return hs_post;
				if(UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text) > 0)
						UnityEngine.PlayerPrefs.SetInt("Rahulscore",UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text));
				rahulset = true;
	}

	public System.Collections.IEnumerator get_mamta_score (){
		mamtaGuiText.text = UnityEngine.PlayerPrefs.GetInt("mamtascore",0).ToString();
		UnityEngine.WWW hs_post = new UnityEngine.WWW("http://scores.example/modi/get_score.php?table=global_scores&cond=player&value=mamta&field=sum(score)");
				yield return hs_post;
				if(UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text) > 0)
						UnityEngine.PlayerPrefs.SetInt("mamtascore",UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text));
				mamtaset = true;
	}

	public System.Collections.IEnumerator get_kejri_score (){
		kejriGuiText.text = UnityEngine.PlayerPrefs.GetInt("kejriscore",0).ToString();
		UnityEngine.WWW hs_post = new UnityEngine.WWW("http://scores.example/modi/get_score.php?table=global_scores&cond=player&value=kejri&field=sum(score)");
				yield return hs_post;
				if(UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text) > 0)
						UnityEngine.PlayerPrefs.SetInt("kejriscore",UnityScript.Lang.UnityBuiltins.parseInt(hs_post.text));
				kejriset = true;
	}

	/// <summary>
	/// Each coroutine runs up to its yield here, so all four requests are in flight together.
	/// </summary>
	public void  Start (){
		StartCoroutine_Auto(get_modi_score());
		StartCoroutine_Auto(get_rahul_score());
		StartCoroutine_Auto(get_mamta_score());
		StartCoroutine_Auto(get_kejri_score());
	}

	public void  Update (){
		// With a cached score of 3 the text shows 0, 1, 2, 3 on successive frames and then stays
		// at 3 while mc keeps rising.
		if(mc <= UnityEngine.PlayerPrefs.GetInt("Modiscore",0))	
			this.modiGuiText.text =  mc.ToString();
		mc++;

		if(rc <= UnityEngine.PlayerPrefs.GetInt("Rahulscore",0))
		this.rahulGuiText.text = rc.ToString();
		rc++;

		if(mamc <= UnityEngine.PlayerPrefs.GetInt("mamtascore",0))	
			this.mamtaGuiText.text =  mamc.ToString();
		mamc++;

		if(kc <= UnityEngine.PlayerPrefs.GetInt("kejriscore",0))
		this.kejriGuiText.text = kc.ToString();
		kc++;
	}
public void Main(){}
}
