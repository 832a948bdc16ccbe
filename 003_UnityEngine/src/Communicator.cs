/*
 * Runs Unity WWW requests as coroutines on an object that survives scene loads, then passes the
 * finished request, failed or not, to an optional callback.
 */
using System.Collections.Generic;

using UnityEngine;

public class Communicator : MonoBehaviour 
{
	public delegate void Callback(WWW www);

	void Start () 
	{
		DontDestroyOnLoad(this);
	}
	public void ExecuteCall(WWW www, Callback callback = null)
	{
		StartCoroutine(RunWWWCall(www, callback));
	}
	private System.Collections.IEnumerator RunWWWCall(WWW www, Callback callback)
	{ 
		yield return www;
		if(callback != null) {
			callback(www);
		}
	}
}
