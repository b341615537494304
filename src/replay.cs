/*
 * On click, writes level 3 and s = 0 to the shared gamecontroller, then loads scene index 3; it
 * also holds a table of asset names.
 */
using System;
public class replay : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Thirteen entries, each a comma-separated list of names.
    /// </summary>
    public UnityScript.Lang.Array asset_array = new UnityScript.Lang.Array(new object[] {"asset_charminar,asset_nandi", "asset_budha,asset_bodhgaya", "asset_somnath,asset_patel", "asset_gol,asset_mysore", "asset_narkol1,asset_narkol2", "asset_dilwara,asset_sanchi", "asset_amit,asset_prodip,asset_tajh,asset_gateway", "asset_joga,asset_kona", "asset_hawa,asset_kata1,asset_kata2,asset_kata3,asset_kata4,asset_fort1,asset_fort2", "asset_temple1,asset_temple2", "asset_tajm,asset_agra", "asset_howrah,asset_vic", "asset_temple1,asset_narkol1,,asset_narkol2"});

	public void  Start (){}
	
	public void  Update (){	
	}
	public void  OnMouseDown (){
		((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).level = 3;
        ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).s = 0;
        // The gamecontroller fields are set before LoadLevel, which follows in the same call.
        UnityEngine.Application.LoadLevel(3);
	}

	public void Main(){}
}
