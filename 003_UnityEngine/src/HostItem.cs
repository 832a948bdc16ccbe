/*
 * Builds a server host entry from JSON, turning the port and status strings into values with
 * Int32.Parse and Boolean.Parse.
 */
using System;
using SimpleJSON;

public class HostItem
{
	public string Id;
	public int Port;
	public string Ip;
	public bool Status;

	public HostItem(JSONNode data)
	{
		Id = data["id"];
		Port = Int32.Parse(data["port"]);
		Ip = data["serverIP"];
		Status = System.Boolean.Parse(data["status"]);
	}
}
