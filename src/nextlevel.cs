/*
 * Moves on to the next state when this object is clicked. It steps gamecontroller.current_index
 * through thirteen states, wrapping from the last back to 0. It then looks up that state's name,
 * seat count, enemy list for the chosen character and asset list in parallel arrays. These go onto
 * the persistent playerstats gamecontroller with level 3 and s = 0, and scene 3 is loaded, where
 * gamecontroller passes the state and seats to the camera.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class nextlevel : MonoBehaviour
{
	/// <summary>
	/// Each array below has 13 entries in the same state order, so one index selects matching
	/// values in all of them.
	/// </summary>
	public Array rule_array;

	public Array state_array;

	public Array cm_array;

	public Array seats_array;

	public Array party_array;

	public Array agenda_array;

	public Array sym_array;

	public Array modi_array;

	public Array rahul_array;

	public Array kejri_array;

	public Array mamta_array;

	public Array asset_array;

	public nextlevel()
	{
		this.rule_array = new Array(new object[] { "cong_btn", "jdu_btn", "bjp_btn", "bjp_btn", "cong_btn", "bjp_btn", "cong_btn", "Biju_btn", "bjp_btn", "ADMK_btn", "samaj_btn", "tmc_btn", "india_btn" });
		this.state_array = new Array(new object[] { "ANDHRAPRADESH", "BIHAR", "GUJRAT", "KARNATAKA", "KERALA", "MADHYA PRADESH", "MAHARASHTRA", "ODISHA", "RAJASTHAN", "TAMIL NADU", "UTTARPRADESH", "WEST BENGAL", "REST OF INDIA" });
		this.cm_array = new Array(new object[] { "NK Reddy", "Nitish Kumar", "Narendra Modi", "Siddaramaiah", "O Chandy", "Shivraj S Chauhan", "Pritviraj Chavan", "Biju Patnaik", "Vasundhara Raje", "Jayalalitha", "Akhilesh Yadav", "Mamata Banerjee", "Rahul gandhi,Narendra Modi" });
		// Seat counts are strings; gamecontroller turns the stored one into the camera's total and
		// rem with parseInt.
		this.seats_array = new Array(new object[] { "42", "54", "26", "28", "20", "40", "48", "21", "25", "39", "85", "42", "72" });
		this.party_array = new Array(new object[] { "Congress", "JD(U) - BHP", "BJP", "BJP", "Congress", "BJP", "Congress", "Biju Janta Dal", "BJP", "ADMK", "Samajbadi Party", "TMC", "Congress" });
		this.agenda_array = new Array(new object[] { "Multi-crore land scam,Iron ore mining scam", "RJD-Fodder scam,LTC scam", "Godhra Gujrat riot,Alleged job scam", "Fresh land scam,Iron ore export scam", "Solar scam,Kerala investment scam ", "land scam,Vyapam scam,Recruitment scam", "Land scam,Adarsh scam,Maharashtra stamp duty scam,Maharashtra Irrigation Scam", "Mining scam,Chit fund scam,Odisha Land allotment scam", "Mining Scam,Ambulance Scam,Land scam", "Granite quarrying scam,Housing scam", "Police recruitment scam,Elephant Memorial scam", "Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam", "Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam" });
		this.sym_array = new Array(new object[] { "charminar, tirupathy, nandi", "Nalanda, lalu, bodh gaya, madhubani paintings, artisans", "Somnath temple, Gir Lion, diamond", "Temples, IT HUB, Jog falls, mysore palace, gol gumbaj", "Palm Tree, Backwaters", "Khajuraho temple, kanha national forest, Tiger", "Taj Hotel, Bollywood, Gateway of India", "Puri Jagannath temple, Sun temple konark, nandankanan", "Desert, peacock, Hawa Mahal", "Meenakshi temple, nataraja, Bharat Natyam, idli/dhosa", "Varanasi, Taj Mahal, Agra fort, flora fauna", "Howrah Brdige, CPM red flag, Victoria Memorial, ", "Howrah Brdige, CPM red flag, Victoria Memorial, " });
		// Each entry is a comma-separated list of enemy names for that state, one array per
		// playable character. OnMouseDown stores the whole string, unsplit, as current_enemy.
		this.modi_array = new Array(new object[] { "congress,rahulag,kejri", "congress,jdu,lalu,ram,rahulag,kejri,nitis", "congress,rahulag,kejri", "congress,rahulag,kejri", "cpm,congress,rahulag,kejri", "congress,rahulag,kejri", "congress,rahulag,kejri,rajm", "congress,bjd,rahulag,kejri", "congress,rahulag,kejri", "congress,aidmk,rahulag,kejri,karuna,jay", "congress,samaj,rahulag,kejri,maya,mula,jadav", "tmc,congress,cpm,didi,rahulag", "tmc,congress,cpm,rahulag" });
		this.rahul_array = new Array(new object[] { "bjp,modiag,kejri,venk", "bjp,jdu,lalu,ram,modiag,kejri,nitis", "bjp,modiag,kejri", "bjp,modiag,kejri,venk", "cpm,bjp,modiag,kejri,venk", "bjp,modiag,kejri", "bjp,modiag,kejri,rajm", "bjp,bjd,modiag,kejri", "bjp,modiag,kejri", "bjp,aidmk,modiag,kejri,karuna,jay", "bjp,samaj,modiag,kejri,maya,raj,mula,jadav", "tmc,bjp,cpm,modiag,kejri", "tmc,congress,cpm,modiag" });
		this.kejri_array = new Array(new object[] { "bjp,modiag,congress,venk,rahulag", "bjp,jdu,lalu,ram,modiag,rahulag,nitis", "bjp,modiag,rahulag", "bjp,modiag,rahulag,venk", "cpm,bjp,modiag,rahulag,venk", "bjp,modiag,rahulag", "bjp,modiag,rahulag,rajm", "bjp,bjd,modiag,rahulag", "bjp,modiag,rahulag", "bjp,aidmk,modiag,rahulag,karuna,jay", "bjp,samaj,modiag,rahulag,maya,raj,mula,jadav", "tmc,bjp,cpm,modiag,rahulag", "tmc,congress,cpm,modiag" });
		this.mamta_array = new Array(new object[] { "bjp,modiag,kejri,venk", "bjp,jdu,lalu,ram,modiag,kejri,nitis", "bjp,modiag,kejri", "bjp,modiag,kejri,venk", "cpm,bjp,modiag,kejri,venk", "bjp,modiag,kejri", "bjp,modiag,kejri,rajm", "bjp,bjd,modiag,kejri", "bjp,modiag,kejri", "bjp,aidmk,modiag,kejri,karuna,jay", "bjp,samaj,modiag,kejri,maya,raj,mula,jadav", "congress,bjp,cpm,modiag,kejri,rahulag", "bjp,congress,cpm,modiag,rahulag" });
		// Each entry is a comma-separated list of asset names for the state, stored whole as
		// current_asset.
		this.asset_array = new Array(new object[] { "asset_charminar,asset_nandi", "asset_budha,asset_bodhgaya", "asset_somnath,asset_patel", "asset_gol,asset_mysore", "asset_narkol1,asset_narkol2", "asset_dilwara,asset_sanchi", "asset_amit,asset_prodip,asset_tajh,asset_gateway", "asset_joga,asset_kona", "asset_hawa,asset_kata1,asset_kata2,asset_kata3,asset_kata4,asset_fort1,asset_fort2", "asset_temple1,asset_temple2", "asset_tajm,asset_agra", "asset_howrah,asset_vic", "asset_temple1,asset_narkol1,asset_narkol2" });
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		// With 13 states the last index is 12, which wraps to 0; any other index, e.g. 3, advances
		// to 4.
		if (((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index == this.state_array.length - 1)
		{
			((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index = 0;
		}
		else
		{
			((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index = ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index + 1;
		}
		// Read back after the change so every lookup below uses the new index. Example: index 1
		// gives "BIHAR" and "54".
		int index = ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index;
		string state = this.state_array[index].ToString();
		string seats = this.seats_array[index].ToString();
		// The array is chosen by an exact, case-sensitive string comparison of current against the
		// four names set when a character was picked.
		object enemies = null;
		if (((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "Modi")
		{
			enemies = this.modi_array[index];
		}
		else
		{
			if (((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "Rahul")
			{
				enemies = this.rahul_array[index];
			}
			else
			{
				if (((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "kejri")
				{
					enemies = this.kejri_array[index];
				}
				else
				{
					if (((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "mamta")
					{
						enemies = this.mamta_array[index];
					}
				}
			}
		}
		string enemy = enemies.ToString();
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_asset = (string)this.asset_array[((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index];
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_state = state;
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).seats = seats;
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_enemy = enemy;
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).level = 3;
		((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).s = 0;
		Application.LoadLevel(3);
	}

	public virtual void Main()
	{
	}
}
