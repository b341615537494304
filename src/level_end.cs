/*
 * Shows the end-of-state summary once the camera's SmoothFollow rem count reaches zero. It sends
 * the score to a web endpoint and saves the collected count in PlayerPrefs. It fills the
 * NEXT_STATE text meshes with lost, won, completed and next-state values, then moves this object
 * next to the camera. The next state comes from the parallel arrays, indexed by the state index in
 * gamecontroller.current_index.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class level_end : MonoBehaviour
{
	public int ended;

	/// <summary>
	/// Each array here has 13 entries in the same state order, so one index selects matching values
	/// in all of them.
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

	public level_end()
	{
		this.rule_array = new Array(new object[] { "cong_btn", "jdu_btn", "bjp_btn", "bjp_btn", "cong_btn", "bjp_btn", "cong_btn", "Biju_btn", "bjp_btn", "ADMK_btn", "samaj_btn", "tmc_btn", "india_btn" });
		this.state_array = new Array(new object[] { "ANDHRAPRADESH", "BIHAR", "GUJRAT", "KARNATAKA", "KERALA", "MADHYA PRADESH", "MAHARASHTRA", "ODISHA", "RAJASTHAN", "TAMIL NADU", "UTTARPRADESH", "WEST BENGAL", "REST OF INDIA" });
		this.cm_array = new Array(new object[] { "NK Reddy", "Nitish Kumar", "Narendra Modi", "Siddaramaiah", "O Chandy", "Shivraj S Chauhan", "Pritviraj Chavan", "Biju Patnaik", "Vasundhara Raje", "Jayalalitha", "Akhilesh Yadav", "Mamata Banerjee", "Rahul gandhi,Narendra Modi" });
		// Seat counts are stored as strings.
		this.seats_array = new Array(new object[] { "42", "54", "26", "28", "20", "40", "48", "21", "25", "39", "85", "42", "72" });
		this.party_array = new Array(new object[] { "Congress", "JD(U) - BHP", "BJP", "BJP", "Congress", "BJP", "Congress", "Biju Janta Dal", "BJP", "ADMK", "Samajbadi Party", "TMC", "Congress" });
		this.agenda_array = new Array(new object[] { "Multi-crore land scam,Iron ore mining scam", "RJD-Fodder scam,LTC scam", "Godhra Gujrat riot,Alleged job scam", "Fresh land scam,Iron ore export scam", "Solar scam,Kerala investment scam ", "land scam,Vyapam scam,Recruitment scam", "Land scam,Adarsh scam,Maharashtra stamp duty scam,Maharashtra Irrigation Scam", "Mining scam,Chit fund scam,Odisha Land allotment scam", "Mining Scam,Ambulance Scam,Land scam", "Granite quarrying scam,Housing scam", "Police recruitment scam,Elephant Memorial scam", "Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam", "Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam" });
		this.sym_array = new Array(new object[] { "charminar, tirupathy, nandi", "Nalanda, lalu, bodh gaya, madhubani paintings, artisans", "Somnath temple, Gir Lion, diamond", "Temples, IT HUB, Jog falls, mysore palace, gol gumbaj", "Palm Tree, Backwaters", "Khajuraho temple, kanha national forest, Tiger", "Taj Hotel, Bollywood, Gateway of India", "Puri Jagannath temple, Sun temple konark, nandankanan", "Desert, peacock, Hawa Mahal", "Meenakshi temple, nataraja, Bharat Natyam, idli/dhosa", "Varanasi, Taj Mahal, Agra fort, flora fauna", "Howrah Brdige, CPM red flag, Victoria Memorial, ", "Howrah Brdige, CPM red flag, Victoria Memorial, " });
		this.modi_array = new Array(new object[] { "congress,rahulag,kejri", "congress,jdu,lalu,ram,rahulag,kejri,nitis", "congress,rahulag,kejri", "congress,rahulag,kejri", "cpm,congress,rahulag,kejri", "congress,rahulag,kejri", "congress,rahulag,kejri,rajm", "congress,bjd,rahulag,kejri", "congress,rahulag,kejri", "congress,aidmk,rahulag,kejri,karuna,jay", "congress,samaj,rahulag,kejri,maya,raj,mula,jadav", "tmc,congress,cpm,didi,rahulag", "tmc,congress,cpm,rahulag" });
		this.rahul_array = new Array(new object[] { "bjp,modiag,kejri,venk", "bjp,jdu,lalu,ram,modiag,kejri,nitis", "bjp,modiag,kejri", "bjp,modiag,kejri,venk", "cpm,bjp,modiag,kejri,venk", "bjp,modiag,kejri", "bjp,modiag,kejri,rajm", "bjp,bjd,modiag,kejri", "bjp,modiag,kejri", "bjp,aidmk,modiag,kejri,karuna,jay", "bjp,samaj,bsp,lalu,modiag,kejri,maya,raj,mula,jadav", "tmc,bjp,cpm,modiag,kejri", "tmc,congress,cpm,modiag" });
	}

	public virtual void Start()
	{
		this.ended = 0;
	}

	/// <summary>
	/// Builds a GET query with the state index, player name, device identifier and collected score.
	/// The yield waits for the request to finish, and the response is not read.
	/// </summary>
	public virtual IEnumerator upload_score()
	{
		WWW hs_post = new WWW("http://game-scores.example/modi/update_val.php?table=global_scores&state=" + ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index.ToString() + "&player=" + ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current.ToString() + "&device_id=" + SystemInfo.deviceUniqueIdentifier + "&score=" + ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collected.ToString());
		yield return hs_post;
	}

	public virtual void upload_fb_score()
	{
	}

	public virtual void Update()
	{
		// Runs on the first frame where rem is zero or below; ended latches so the summary is
		// built only once per scene.
		if (((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).rem <= 0 && this.ended == 0)
		{
			int nextIndex = ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index;
			// Wraps to the first state. Example: index 12 becomes -1 and then 0, while index 4
			// becomes 5.
			if (nextIndex == 12)
			{
				nextIndex = -1;
			}
			nextIndex = nextIndex + 1;
			// Started as a coroutine, so the upload runs alongside the rest of this frame's work.
			this.StartCoroutine_Auto(this.upload_score());
			string nextState = this.state_array[nextIndex].ToString();
			string player = ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current.ToString();
			string state = ((gamecontroller)GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_state.ToString();
			// The key joins player and state, e.g. "Player:Xstate:KERALA". The value is written
			// over any earlier score for that pair.
			PlayerPrefs.SetInt("Player:" + player + "state:" + state, ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collected);
			((TextMesh)GameObject.Find("NEXT_STATE/state_lost").GetComponent(typeof(TextMesh))).text = ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).destroyed.ToString();
			((TextMesh)GameObject.Find("NEXT_STATE/state_won").GetComponent(typeof(TextMesh))).text = ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).collected.ToString();
			((TextMesh)GameObject.Find("NEXT_STATE/state_comp").GetComponent(typeof(TextMesh))).text = ((SmoothFollow)GameObject.Find("Main Camera").GetComponent(typeof(SmoothFollow))).current_state.ToString();
			((TextMesh)GameObject.Find("NEXT_STATE/state_next").GetComponent(typeof(TextMesh))).text = nextState;
			// x follows the camera with a 1.3 offset, while y and z are fixed.
			this.transform.position = new Vector3(GameObject.Find("Main Camera").transform.position.x + 1.3f, 513.8f, 1064.037f);
			this.ended = 1;
		}
	}

	public virtual void Main()
	{
	}
}
