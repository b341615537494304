/*
 * Shows the briefing for the chosen state, then loads scene 3. Start reads current_state,
 * current_index and current from the playerstats gamecontroller, copies that index's seat count,
 * party, agenda and an enemy list picked by current into fields, and sets level to 2. OnGUI writes
 * those fields into the GUIText objects on each GUI pass and copies the enemy list into
 * current_enemy, the string that enemygen's Start splits. A click sets level to 3, stores the
 * state's asset list, starts music and loads scene 3 asynchronously while OnGUI draws its
 * progress.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class game : MonoBehaviour {
	
	public GUISkin skin;
	public AsyncOperation async;

    public Texture2D emptyProgressBar, fullProgressBar;

	public GUIText stateGuiText,partyGuiText,seatsGuiText,agendaGuiText;

	public UnityScript.Lang.Array rule_array = new UnityScript.Lang.Array(new object[]{"cong_btn",
		"jdu_btn",
		"bjp_btn",
		"bjp_btn",
		"cong_btn",
		"bjp_btn",
		"cong_btn",
		"Biju_btn",
		"bjp_btn",
		"ADMK_btn",
		"samaj_btn",
		"tmc_btn",
		"india_btn"
		});
	
	/// <summary>
	/// Every array in this class holds 13 entries in the same state order. One index picks matching
	/// entries across all of them, so current_index must lie from 0 to 12.
	/// </summary>
	public UnityScript.Lang.Array state_array = new UnityScript.Lang.Array(new object[]{
		"ANDHRAPRADESH",
		"BIHAR",
		"GUJRAT",
		"KARNATAKA",
		"KERALA",
		"MADHYA PRADESH",
		"MAHARASHTRA",
		"ODISHA",
		"RAJASTHAN",
		"TAMIL NADU",
		"UTTARPRADESH",
		"WEST BENGAL",
		"REST OF INDIA"
		});
			
	
	public UnityScript.Lang.Array cm_array = new UnityScript.Lang.Array(new object[]{
		"NK Reddy",
		"Nitish Kumar",
		"Narendra Modi",
		"Siddaramaiah",
		"O Chandy",
		"Shivraj S Chauhan",
		"Pritviraj Chavan",
		"Biju Patnaik",
		"Vasundhara Raje",
		"Jayalalitha",
		"Akhilesh Yadav",
		"Mamata Banerjee",
		"Rahul gandhi,Narendra Modi",
		});
		

public object cm_name;
	public int cm_s;
	
	public UnityScript.Lang.Array seats_array = new UnityScript.Lang.Array(new object[]{
		"42",
		"54",
		"26",
		"28",
		"20",
		"40",
		"48",
		"21",
		"25",
		"39",
		"85",
		"42",
		"72",
		});
	
	public object seats_no;
	public int seats_s;
	
	
	public UnityScript.Lang.Array party_array = new UnityScript.Lang.Array(new object[]{
		"Congress",
		"JD(U) - BHP",
		"BJP",
		"BJP",
		"Congress",
		"BJP",
		"Congress",
		"Biju Janta Dal",
		"BJP",
		"ADMK",
		"Samajbadi Party",
		"TMC",
		"Congress",
		});
		
	public object r_party;
	public int r_s;

	/// <summary>
	/// Items are separated by commas. OnGUI turns each comma into a newline, so an entry "a,b"
	/// shows as two lines in agendaGuiText.
	/// </summary>
	public UnityScript.Lang.Array agenda_array = new UnityScript.Lang.Array(new object[]{
		"Multi-crore land scam,Iron ore mining scam",
		"RJD-Fodder scam,LTC scam",
		"Godhra Gujrat riot,Alleged job scam",
		"Fresh land scam,Iron ore export scam",
		"Solar scam,Kerala investment scam ",
		"land scam,Vyapam scam,Recruitment scam",
		"Land scam,Adarsh scam,Maharashtra stamp duty scam,Maharashtra Irrigation Scam",
		"Mining scam,Chit fund scam,Odisha Land allotment scam",
		"Mining Scam,Ambulance Scam,Land scam",
		"Granite quarrying scam,Housing scam",
		"Police recruitment scam,Elephant Memorial scam",
		"Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam",
		"Corruption, 2G/3G scam, Price Rise",
		});

	public UnityScript.Lang.Array sym_array = new UnityScript.Lang.Array(new object[]{
		"charminar, tirupathy, nandi",
		"Nalanda, lalu, bodh gaya, madhubani paintings, artisans",
		"Somnath temple, Gir Lion, diamond",
		"Temples, IT HUB, Jog falls, mysore palace, gol gumbaj",
		"Palm Tree, Backwaters",
		"Khajuraho temple, kanha national forest, Tiger",
		"Taj Hotel, Bollywood, Gateway of India",
		"Puri Jagannath temple, Sun temple konark, nandankanan",
		"Desert, peacock, Hawa Mahal",
		"Meenakshi temple, nataraja, Bharat Natyam, idli/dhosa",
		"Varanasi, Taj Mahal, Agra fort, flora fauna",
		"Howrah Brdige, CPM red flag, Victoria Memorial, ",
		"Howrah Brdige, CPM red flag, Victoria Memorial, ",
		});

	/// <summary>
	/// Each entry in this array and the three after it lists, by comma, the enemy object names for
	/// one state. The chosen entry goes through r_enemy into current_enemy, where enemygen finds
	/// each name with GameObject.Find, so every name must match a scene object that carries an
	/// enemy component.
	/// </summary>
	public UnityScript.Lang.Array modi_array = new UnityScript.Lang.Array(new object[]{
		"congress,rahulag,kejri",
		"congress,jdu,lalu,ram,rahulag,kejri,nitis",
		"congress,rahulag,kejri",
		"congress,rahulag,kejri",
		"cpm,congress,rahulag,kejri",
		"congress,rahulag,kejri",
		"congress,rahulag,kejri,rajm",
		"congress,bjd,rahulag,kejri",
		"congress,rahulag,kejri",
		"congress,aidmk,rahulag,kejri,karuna,jay",
		"congress,samaj,rahulag,kejri,maya,mula,jadav",
		"tmc,congress,cpm,didi,rahulag",
		"tmc,congress,cpm,rahulag"
		});	

	public UnityScript.Lang.Array rahul_array = new UnityScript.Lang.Array(new object[]{
		"bjp,modiag,kejri,venk",
		"bjp,jdu,lalu,ram,modiag,kejri,nitis",
		"bjp,modiag,kejri",
		"bjp,modiag,kejri,venk",
		"cpm,bjp,modiag,kejri,venk",
		"bjp,modiag,kejri",
		"bjp,modiag,kejri,rajm",
		"bjp,bjd,modiag,kejri",
		"bjp,modiag,kejri",
		"bjp,aidmk,modiag,kejri,karuna,jay",
		"bjp,samaj,modiag,kejri,maya,raj,mula,jadav",
		"tmc,bjp,cpm,modiag,kejri",
		"tmc,congress,cpm,modiag"
		});	

	public UnityScript.Lang.Array kejri_array = new UnityScript.Lang.Array(new object[]{
		"bjp,modiag,congress,venk,rahulag",
		"bjp,jdu,lalu,ram,modiag,rahulag,nitis",
		"bjp,modiag,rahulag",
		"bjp,modiag,rahulag,venk",
		"cpm,bjp,modiag,rahulag,venk",
		"bjp,modiag,rahulag",
		"bjp,modiag,rahulag,rajm",
		"bjp,bjd,modiag,rahulag",
		"bjp,modiag,rahulag",
		"bjp,aidmk,modiag,rahulag,karuna,jay",
		"bjp,samaj,modiag,rahulag,maya,raj,mula,jadav",
		"tmc,bjp,cpm,modiag,rahulag",
		"tmc,congress,cpm,modiag"
		});	

	public UnityScript.Lang.Array mamta_array = new UnityScript.Lang.Array(new object[]{
		"bjp,modiag,kejri,venk",
		"bjp,jdu,lalu,ram,modiag,kejri,nitis",
		"bjp,modiag,kejri",
		"bjp,modiag,kejri,venk",
		"cpm,bjp,modiag,kejri,venk",
		"bjp,modiag,kejri",
		"bjp,modiag,kejri,rajm",
		"bjp,bjd,modiag,kejri",
		"bjp,modiag,kejri",
		"bjp,aidmk,modiag,kejri,karuna,jay",
		"bjp,samaj,modiag,kejri,maya,raj,mula,jadav",
		"congress,bjp,cpm,modiag,kejri,rahulag",
		"bjp,congress,cpm,modiag,rahulag"
		});	

	public object statename;
	public object stateindex;
	
	public object r_agenda;
	public int r_as;
	
	public object r_enemy;
	public int r_ae;

	/// <summary>
	/// Holds each state's comma-separated asset names. OnMouseDown stores the whole entry, unsplit,
	/// in current_asset before loading scene 3.
	/// </summary>
	public UnityScript.Lang.Array asset_array = new UnityScript.Lang.Array(new object[]{
			"asset_charminar,asset_nandi",  
			"asset_budha,asset_bodhgaya",
			"asset_somnath,asset_patel",
			"asset_gol,asset_mysore",
			"asset_narkol1,asset_narkol2",
			"asset_dilwara,asset_sanchi",
			"asset_amit,asset_prodip,asset_tajh,asset_gateway",
			"asset_joga,asset_kona",
			"asset_hawa,asset_kata1,asset_kata2,asset_kata3,asset_kata4,asset_fort1,asset_fort2",
			"asset_temple1,asset_temple2",
			"asset_tajm,asset_agra",
			"asset_howrah,asset_vic",
			"asset_temple1,asset_narkol1,asset_narkol2",
		});

	// Use this for initialization
	public virtual void Start (){
			// Level becomes 2 on entering this screen. OnMouseDown raises it to 3 just before
			// loading scene 3.
			GameObject.Find("playerstats").GetComponent<gamecontroller>().level = 2;
			statename = GameObject.Find("playerstats").GetComponent<gamecontroller>().current_state;
			stateindex = GameObject.Find("playerstats").GetComponent<gamecontroller>().current_index;
			// stateindex holds current_index boxed as an object, so each (int) cast unboxes it and
			// succeeds only if current_index is an int.
			cm_name = cm_array[(int)stateindex].ToString();
			// The *_s flags default to 0, so OnGUI leaves each GUIText alone until Start has
			// filled the field that text reads.
			cm_s = 1;
			object seats_value = seats_array[(int)stateindex];
			seats_no = seats_value.ToString();
			// The seat count also goes to the gamecontroller's seats field, still as a string.
			GameObject.Find("playerstats").GetComponent<gamecontroller>().seats =  seats_value.ToString();
			seats_s = 1;
			r_party = party_array[(int)stateindex].ToString();
			r_s = 1;
			r_agenda = agenda_array[(int)stateindex].ToString();
			r_as = 1;
			object enemies = null;
			// The comparisons are exact and case-sensitive. current must be one of these four
			// strings, or enemies stays null at the ToString below.
			if (GameObject.Find("playerstats").GetComponent<gamecontroller>().current == "Modi") {
				enemies = modi_array[(int)stateindex];
				}
			if (GameObject.Find("playerstats").GetComponent<gamecontroller>().current == "Rahul") {
				enemies = rahul_array[(int)stateindex];
				}
			if (GameObject.Find("playerstats").GetComponent<gamecontroller>().current == "kejri") {
				enemies = kejri_array[(int)stateindex];
				}
			if (GameObject.Find("playerstats").GetComponent<gamecontroller>().current == "mamta") {
				enemies = mamta_array[(int)stateindex];
				}
			r_enemy = enemies.ToString();
			r_ae = 1;
	
	}
	
	// Update is called once per frame
	public virtual void Update (){
	}
	

	public virtual void OnGUI () {
		GUI.skin = skin;	
		
		if (cm_s == 1) {
			stateGuiText.text = statename.ToString().ToUpper();
			}
		if (seats_s == 1) {
			seatsGuiText.text = seats_no.ToString();
			}
		if (r_s == 1) {
			partyGuiText.text = r_party.ToString();
		}
		if (r_as == 1) {
			agendaGuiText.text = r_agenda.ToString().Replace(",","\n");
		}
		// r_as also gates this copy, so current_enemy is overwritten with this state's list on
		// every GUI pass, not only once.
		if (r_as == 1) {
			GameObject.Find("playerstats").GetComponent<gamecontroller>().current_enemy = r_enemy.ToString();
		}
	    	// async stays null until OnMouseDown starts the load, so the bar appears only after a
	    	// click.
	    	if (async!=null) {
            		GUI.DrawTexture( new Rect(Screen.width/3, Screen.height/2, Screen.width/3,Screen.height/12), emptyProgressBar); 
            		// The filled bar's width is a third of the screen times progress, which runs
            		// from 0 to 1. At 1200 pixels wide and progress 0.45, that is 400 times 0.45,
            		// or 180 pixels.
            		GUI.DrawTexture( new Rect(Screen.width/3, Screen.height/2, (Screen.width/3) *async.progress, (Screen.height/12) ),fullProgressBar); 

            	GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            		// N0 rounds to a whole number, so progress 0.456 gives 45.6 and shows "46%".
            		GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3,Screen.height/12),string.Format("{0:N0}%",async.progress*100));
		}
	}
    /// <summary>
    /// Unity runs an IEnumerator OnMouseDown as a coroutine. yield return async resumes it only
    /// when the scene load completes.
    /// </summary>
    public virtual System.Collections.IEnumerator  OnMouseDown () {
	    // Loads the clip by name from a Resources folder and plays it on the playerstats object's
	    // AudioSource. The cast needs the loaded asset to be an AudioClip.
	    GameObject.Find("playerstats").audio.clip = (AudioClip)Resources.Load("backgorund");
	    GameObject.Find("playerstats").audio.Play();
	    GameObject.Find("playerstats").GetComponent<gamecontroller>().level = 3;
	    // Uses current_index directly, so the asset entry matches the state that Start showed as
	    // long as current_index has not changed since.
	    GameObject.Find("playerstats").GetComponent<gamecontroller>().current_asset = (string)asset_array[GameObject.Find("playerstats").GetComponent<gamecontroller>().current_index];
	    async = Application.LoadLevelAsync(3);
	    yield return async;
    }
}
