/*
 * Keeps one enemy at a time moving toward the player. Start adds the comma-separated current_enemy
 * string from the playerstats gamecontroller to three fixed names and places a first pick.
 * get_enemy puts a randomly named scene object ahead of the camera. Update slides it left until it
 * passes the road object, then flags a respawn.
 */
using UnityEngine;

[System.Serializable]
public class enemygen : MonoBehaviour {

public UnityScript.Lang.Array enemy_array = new UnityScript.Lang.Array(new object[]{
        "trench_1",
        "trench_2",
        "barrel",
        
   });
   
   public int generate;
   public int processing;
   public GameObject cur_enemy;
   public bool cur_enemy_seen;
   public float curtime;

    public virtual void Start (){
	string current_enemies = GameObject.Find("playerstats").GetComponent<gamecontroller>().current_enemy;
	// ","[0] is the char ','. concat appends each name, so a name that appears twice in the list
	// gets twice the chance of a random pick.
	string[] enemyNames = current_enemies.Split(","[0]);
	enemy_array = enemy_array.concat(enemyNames);
	generate = 0;
	SendMessage("get_enemy");
	processing = 1;
	curtime = Time.time;
    }

    // Update is called once per frame
    public virtual void Update (){
	if (generate == 1) {
	    generate = 0;
	    get_enemy();
	    processing = 1;
	    }
	
	if (processing == 1) {
	    if ((GameObject.Find("First Person Controller").GetComponent<CharacterMotor>().coll_count > 0)|| (GameObject.Find("Main Camera").GetComponent<SmoothFollow>().rem <= 0)) {
		cur_enemy.transform.position = cur_enemy.transform.position + Vector3.left * 0 * Time.deltaTime;
	    } else {
		// Once the enemy's x is more than 4.75713 below the road's x, the flags swap, so the next
		// frame's generate check places a new enemy.
		if (!(GameObject.Find("road").transform.position.x - cur_enemy.transform.position.x <= 4.75713f)) {
		    cur_enemy_seen = false;
		    processing = 0;
		    generate = 1;
		    }
		cur_enemy.transform.position = cur_enemy.transform.position - new Vector3(1 * Time.deltaTime + (Time.time - curtime) * cur_enemy.GetComponent<enemy>().speed, 0, 0);
		    
	    }
	    // The time of this frame, so that the next frame's move adds speed for the time between.
	    curtime = Time.time;
	    }
	
    }

    public virtual void get_enemy (){
	int i = Random.Range(0,enemy_array.length);
	string enemyName = (string)enemy_array[i];
	int next = GameObject.Find(enemyName).GetComponent<enemy>().next;
	// The distance runs from next to next + 20. With next 10 and a random x of -7.3, it is 17.3,
	// so the enemy appears 17.3 units ahead of the camera.
	float distance = Mathf.Abs((Random.insideUnitSphere * 20).x) + next;
	GameObject.Find(enemyName).GetComponent<enemy>().cur_obj = "First Person Controller";
	object ytrans = GameObject.Find(enemyName).GetComponent<enemy>().obj_y;
	object ztrans = GameObject.Find(enemyName).GetComponent<enemy>().obj_z;
	Vector3 spawnPosition = new Vector3((GameObject.Find("Main Camera")).transform.position.x,System.Convert.ToSingle(ytrans),System.Convert.ToSingle(ztrans)) + new Vector3(distance,0,0);
	GameObject.Find(enemyName).transform.position = spawnPosition;
	cur_enemy = GameObject.Find(enemyName);
	}

}
