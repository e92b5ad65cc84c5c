using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Fetches the server time and only logs the result. Instance is set in Awake, so the last
/// ServerTime to wake is the one callers reach.
/// </summary>
public class ServerTime : MonoBehaviour {

    public static ServerTime Instance;

    public bool getServer;

   	void Awake () {
        Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    	//RAW CODE TO GET THE SERVER TIME
    public void GetServerTime() {
    	// Starts the coroutine by its string name, so renaming ReturnServerTime means this call
    	// must be renamed too.
    	StartCoroutine("ReturnServerTime");
    }

    IEnumerator ReturnServerTime() {
    	Debug.Log("Peleja");
        string url = "http://www.gameserver.example/home/servertime";
        WWW www = new WWW(url);
        // Yields until the request finishes. A null error means the response text is logged as the
        // server time.
        yield return www;
        if(www.error == null) {
            Debug.Log("Server:" + www.text);
        } else {
            Debug.Log("ERROR: " + www.error);
        }
    }
}
