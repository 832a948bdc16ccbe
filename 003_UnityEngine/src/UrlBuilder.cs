/*
 * Joins the dictionary's keys and values as given into a query string, so {a:1, b:2} gives
 * "?a=1&b=2" and an empty dictionary gives "?".
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UrlBuilder {
	
	public static string getBuiltUrl (Dictionary<string,string> stringItems){
		string str = "?";
		int i = 0;
		foreach(string key in stringItems.Keys){
			
			str+= key + "=" + stringItems[key];
			if( i != stringItems.Count - 1){
				str += "&";
			}
			
			i++;
			
		}
		
		return str;
		
	}
	
}
