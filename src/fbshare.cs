/*
 * On a mouse click on this object's collider, reads the playerstats gamecontroller's current and
 * cseats values as strings.
 */
using UnityEngine;

[System.Serializable]
public class fbshare : MonoBehaviour {

    public virtual void Start (){
    }

    // Update is called once per frame
    public virtual void Update (){
    }
    public virtual void OnMouseDown(){
	string str = GameObject.Find("playerstats").GetComponent<gamecontroller>().current.ToString();
	string seat = GameObject.Find("playerstats").GetComponent<gamecontroller>().cseats.ToString();

    }
    
}
