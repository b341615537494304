/*
 * Draws a scrollable list of thirteen rows. Each row is a picture button with state, cm and seat
 * labels and the current player's saved score from PlayerPrefs, and tapping a row stores that
 * state in the shared gamecontroller and loads scene 2. Start picks the current player's portrait.
 * Update turns a touch held still over half a second into an OnMouseDown message to the object
 * under it, and scrolls the list on drag. After the first GUI pass has summed the saved scores,
 * Update also counts that total up on screen.
 */
using System;
public class player : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// OnGUI hands this to BeginScrollView and stores the value it returns, and Update's drag
    /// handling changes it between passes.
    /// </summary>
    public UnityEngine.Vector2 scrollPosition = new UnityEngine.Vector2(0, 0);
    public int screenW = UnityEngine.Screen.width;
    public int screenH = UnityEngine.Screen.height;
    public UnityEngine.Vector3 offsetpos;
    /// <summary>
    /// newTouch and touchTime time a touch, from Began or from a restart during Stationary, for
    /// Update's half-second long-press test.
    /// </summary>
    public bool newTouch;
    public float touchTime;
    public int total_score = 0;
    public int set_score = 0;
    public bool longPressDetected = false;
    public UnityEngine.GUISkin skin;
    public UnityEngine.GUIText local_score;
    public UnityEngine.GUIText bg_score;
    /// <summary>
    /// show_local turns true after the first OnGUI pass, so total_score sums each row only once.
    /// view_local turns true when the counting display reaches total_score.
    /// </summary>
    public bool show_local = false;
    public bool view_local = false;
    public bool comp = false;
    public int counter = 0;
    public bool setscore = false;


    public UnityEngine.Texture rahulobject;
       public UnityEngine.Texture modiobject;
    public UnityEngine.Texture kejriobject;
     public UnityEngine.Texture mamtaobject;

    /// <summary>
    /// rule_array sets the row count. OnGUI reads state_array, cm_array and seats_array at the same
    /// index, so each needs at least as many entries; all four hold 13.
    /// </summary>
    public UnityScript.Lang.Array rule_array = new UnityScript.Lang.Array(new object[] {"cong_btn", "jdu_btn", "bjp_btn","bjp_btn", "cong_btn", "bjp_btn", "cong_btn", "Biju_btn", "bjp_btn", "ADMK_btn", "samaj_btn", "tmc_btn", "india-btn"});
    public UnityScript.Lang.Array state_array = new UnityScript.Lang.Array(new object[] {"ANDHRAPRADESH", "BIHAR", "GUJRAT", "KARNATAKA", "KERALA", "MADHYA PRADESH", "MAHARASHTRA", "ODISHA", "RAJASTHAN", "TAMIL NADU", "UTTARPRADESH", "WEST BENGAL","REST OF INDIA"});
    public UnityScript.Lang.Array cm_array = new UnityScript.Lang.Array(new object[] {"NK Reddy", "Nitish Kumar", "Narendra Modi", "Siddaramaiah", "O Chandy", "Shivraj S Chauhan", "Pritviraj Chavan", "Biju Patnaik", "Vasundhara Raje", "Jayalalitha", "Akhilesh Yadav", "Mamata Banerjee","Rahul gandhi,Narendra Modi"});
    public UnityScript.Lang.Array seats_array = new UnityScript.Lang.Array(new object[] {"42", "54", "26", "28", "20", "40", "48", "21", "25", "39", "85", "42","72"});
    public UnityScript.Lang.Array party_array = new UnityScript.Lang.Array(new object[] {"Congress", "JD(U) - BHP", "BJP","BJP", "Congress", "BJP", "Congress", "Biju Janta Dal", "BJP", "ADMK", "Samajbadi Party", "TMC", "Congress"});
    public UnityScript.Lang.Array agenda_array = new UnityScript.Lang.Array(new object[] {"Multi-crore land scam,Iron ore mining scam", "RJD-Fodder scam,LTC scam", "Godhra Gujrat riot,Alleged job scam", "Fresh land scam,Iron ore export scam", "Solar scam,Kerala investment scam ", "land scam,Vyapam scam,Recruitment scam", "Land scam,Adarsh scam,Maharashtra stamp duty scam,Maharashtra Irrigation Scam", "Mining scam,Chit fund scam,Odisha Land allotment scam", "Mining Scam,Ambulance Scam,Land scam", "Granite quarrying scam,Housing scam", "Police recruitment scam,Elephant Memorial scam", "Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam","Chitfund scam,Primary Teachers Recruitment Scam,Trident Limp Scam"});
    public UnityScript.Lang.Array sym_array = new UnityScript.Lang.Array(new object[] {"charminar, tirupathy, nandi", "Nalanda, lalu, bodh gaya, madhubani paintings, artisans", "Somnath temple, Gir Lion, diamond", "Temples, IT HUB, Jog falls, mysore palace, gol gumbaj", "Palm Tree, Backwaters", "Khajuraho temple, kanha national forest, Tiger", "Taj Hotel, Bollywood, Gateway of India", "Puri Jagannath temple, Sun temple konark, nandankanan", "Desert, peacock, Hawa Mahal", "Meenakshi temple, nataraja, Bharat Natyam, idli/dhosa", "Varanasi, Taj Mahal, Agra fort, flora fauna", "Howrah Brdige, CPM red flag, Victoria Memorial, ", "Howrah Brdige, CPM red flag, Victoria Memorial, "});
    public UnityScript.Lang.Array modi_array = new UnityScript.Lang.Array(new object[] {"congress,rahulag,kejri", "congress,jdu,lalu,ram,rahulag,kejri,nitis", "congress,rahulag,kejri", "congress,rahulag,kejri", "cpm,congress,rahulag,kejri", "congress,rahulag,kejri", "congress,rahulag,kejri,rajm", "congress,bjd,rahulag,kejri", "congress,rahulag,kejri", "congress,aidmk,rahulag,kejri,karuna,jay", "congress,samaj,rahulag,kejri,maya,raj,mula,jadav", "tmc,congress,cpm,didi,rahulag","tmc,congress,cpm,rahulag"});
    public UnityScript.Lang.Array rahul_array = new UnityScript.Lang.Array(new object[] {"bjp,modiag,kejri,venk", "bjp,jdu,lalu,ram,modiag,kejri,nitis", "bjp,modiag,kejri", "bjp,modiag,kejri,venk", "cpm,bjp,modiag,kejri,venk", "bjp,modiag,kejri", "bjp,modiag,kejri,rajm", "bjp,bjd,modiag,kejri", "bjp,modiag,kejri", "bjp,aidmk,modiag,kejri,karuna,jay", "bjp,samaj,bsp,lalu,modiag,kejri,maya,raj,mula,jadav", "tmc,bjp,cpm,modiag,kejri","tmc,congress,cpm,modiag"});

	public void  Start (){
		((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).intro_scene = 1;
		((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).level = 1;

		// The portrait is chosen by exact, case-sensitive match on gamecontroller.current, and any
		// other value leaves the texture unchanged.
		if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "Modi")
			UnityEngine.GameObject.Find("curent_player").guiTexture.texture = modiobject;
		else if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "Rahul")
			UnityEngine.GameObject.Find("curent_player").guiTexture.texture = rahulobject;
		else if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "mamta")
			UnityEngine.GameObject.Find("curent_player").guiTexture.texture = mamtaobject;
		else if(((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current == "kejri")
			UnityEngine.GameObject.Find("curent_player").guiTexture.texture = kejriobject;

	}

	public void  Update (){
	UnityEngine.Touch touch;
		// Only a single finger is handled. With two or more touches this block is skipped, but the
		// score counter below still advances.
		if (UnityEngine.Input.touchCount == 1) {
                touch = UnityEngine.Input.GetTouch(0);
                if (touch.phase == UnityEngine.TouchPhase.Began) {
                    this.newTouch = true;
                    this.touchTime = UnityEngine.Time.time;
                }
                 else  if (touch.phase == UnityEngine.TouchPhase.Stationary) {
                    // A hold counts as long once it has stayed stationary more than 0.5 s after
                    // the timer started. For example, Began at t=2.0 fires on the first stationary
                    // frame after t=2.5.
                    if (this.newTouch && UnityEngine.Time.time - this.touchTime > 0.5f) {
                        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touch.position);
                        UnityEngine.RaycastHit hit;
                        if (UnityEngine.Physics.Raycast(ray, out hit)) {
                            // The object under the finger receives OnMouseDown, so click handlers
                            // such as those in prev, splash and replay also answer a long press.
                            hit.transform.gameObject.SendMessage("OnMouseDown");
                        }
                        this.newTouch = false;
                        this.longPressDetected = true;
                    }
                    else if (!this.newTouch && !this.longPressDetected) {
                        this.newTouch = true;
                        this.touchTime = UnityEngine.Time.time;
                    }
                }
                else  if (touch.phase == UnityEngine.TouchPhase.Moved) {
                    // Dragging scrolls the list by four times the finger's vertical movement in
                    // pixels.
                    this.scrollPosition.y += 4 * touch.deltaPosition.y;
                }
            }
            // Only OnGUI raises setscore, and only after it has summed total_score, so counting
            // never starts from a partial sum.
            if (this.setscore) {
                if (this.view_local == false) {
                    // The label advances one step every two frames. With total_score 3, counter
                    // runs 0 to 6 and shows 0,0,1,1,2,2,3, then view_local stops it.
                    this.local_score.text = System.Convert.ToString(this.counter / 2);
                    if (this.counter >= 2 * this.total_score) {
                        this.view_local = true;
                    }
                    this.counter++;
                }
            }
            }
			
	public void  OnGUI (){
		// Both ratios are constant whatever the screen size: widthRatio is 1/0.85 ≈ 1.18 and
		// heightRatio is 1/1.19 ≈ 0.84. They scale the fixed label offsets below.
		float Width_device = UnityEngine.Screen.width* 0.85F;
		float widthRatio = UnityEngine.Screen.width/Width_device;

		float Height_device  = UnityEngine.Screen.height* (0.85F*1.4F);
		float heightRatio = UnityEngine.Screen.height/Height_device;
		
		UnityEngine.GUI.skin = skin;
 		offsetpos = UnityEngine.GameObject.Find("Main Camera").transform.position;

        float slot_x = UnityEngine.Screen.width * 0.45f;
        float slot_y = UnityEngine.Screen.height * 0.75f;
        float scroll_ypos = UnityEngine.Screen.height * 0.85f;
        float scroll_xpos = UnityEngine.Screen.width * 0.48f;

        // On an 800-pixel-high screen, slot_y is 600, a row is 180 and a gap is 45, so rows start
        // every 225 pixels and 13 rows need 2925.
        float height_1 = slot_y * 0.30f;
        float height_view = height_1 * 0.25f;

        UnityEngine.GUIStyle style_state = UnityEngine.GUI.skin.GetStyle("labelstate");
        UnityEngine.GUIStyle style_seat = UnityEngine.GUI.skin.GetStyle("labelseat");
        UnityEngine.GUIStyle style_cm = UnityEngine.GUI.skin.GetStyle("labelcm");
        UnityEngine.GUIStyle style_score = UnityEngine.GUI.skin.GetStyle("labelscore");


		// The view sits at x = width/2 − width/13, which is 550 on a 1300-wide screen. Its content
		// rect is as tall as all rows together, so the scroll range grows with rule_array.
		scrollPosition = UnityEngine.GUI.BeginScrollView (new UnityEngine.Rect(0 + 
            ((UnityEngine.Screen.width) / 2) - ((UnityEngine.Screen.width) / 13),//X
            screenH / 6, //Y
             scroll_xpos, //Width
             scroll_ypos),//Height
			scrollPosition,new UnityEngine.Rect(0,0,slot_x,rule_array.length * (height_1 + height_view)));
		
		// Add the buttons and labels to the ScrollView
		for(int i = 0 ;i< rule_array.length; i++)
		{
			UnityEngine.Rect toPosition = new UnityEngine.Rect(0,i* (height_1+height_view),slot_x,height_1);
                         UnityEngine.GUI.DrawTexture(toPosition, (UnityEngine.Texture)( UnityEngine.Resources.Load(((string) rule_array[i]))));
                         // An empty-labelled button over the same rect makes the whole picture
                         // clickable. The state name and index are written to gamecontroller
                         // before scene 2 loads.
                         if (UnityEngine.GUI.Button(toPosition, "")) {
                        ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_state = state_array[i].ToString();
                        ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current_index = i;
                        UnityEngine.Application.LoadLevel(2);
                    }
                string current_player = ((gamecontroller)UnityEngine.GameObject.Find("playerstats").GetComponent(typeof(gamecontroller))).current;
                string current_state = state_array[i].ToString();
     
                // Offsets are fixed pixel values scaled by the ratios, measured from the row's
                // top. For example, the state label starts about 149 px in and 17 px down.
                UnityEngine.GUI.Label(new UnityEngine.Rect(127*widthRatio,i* (height_1+height_view)+ 20*heightRatio, 100*widthRatio, 50*heightRatio), state_array[i].ToString(), style_state);
                UnityEngine.GUI.Label(new UnityEngine.Rect(85*widthRatio,i* (height_1+height_view) + 40*heightRatio,150*widthRatio, 50*heightRatio), cm_array[i].ToString(), style_cm);
                UnityEngine.GUI.Label(new UnityEngine.Rect(230*widthRatio,i* (height_1+height_view) + 40*heightRatio,100*widthRatio, 50*heightRatio), seats_array[i].ToString(), style_seat);
                // Scores are keyed by player and state with no separator, so player P on row BIHAR
                // reads "Player:Pstate:BIHAR". A missing key shows 0.
                UnityEngine.GUI.Label(new UnityEngine.Rect(295*widthRatio,i* (height_1+height_view) + 20*heightRatio,100*widthRatio, 50*heightRatio), Convert.ToString(UnityEngine.PlayerPrefs.GetInt("Player:" + current_player +"state:" + current_state,0)), style_score);
                // OnGUI runs several times per frame, so this guard lets only the first pass add
                // each row's score to total_score.
                if (!this.show_local) {
                    this.total_score += UnityEngine.PlayerPrefs.GetInt("Player:" + current_player +"state:" + current_state, 0);
                }
            }
            // Raising these flags after the loop lets Update count toward the finished total and
            // stops any further summing.
            this.setscore = true;
            this.show_local = true;
            UnityEngine.GUI.EndScrollView();
            }
public void Main(){}
}
