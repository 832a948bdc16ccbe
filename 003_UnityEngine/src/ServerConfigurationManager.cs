/*
 * Asks the configuration servlet for the host list and hands the caller the first host whose
 * Status is true. Hosts are tried in reply order. A request error, an empty list or no active host
 * all end in failCallback.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using SimpleJSON;

public class ServerConfigurationManager
{
	private const string SERVER_CONFIGURATION_LINK = "/ServerConfigurationServlet";

	public ServerConfigurationManager ()
	{
	}

	public static void QueryAvailableHosts(Action<HostItem> successCallback, Action failCallback) {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("Operation", "listAvailableHosts");

		ServerManager.Instance.DoGet(SERVER_CONFIGURATION_LINK, parameters, (JSONNode node) => {
			HandleQueryAvailableHosts(node, successCallback, failCallback);
		}, (string error) => {
			failCallback.Invoke();
		});
	}

	private static void HandleQueryAvailableHosts(JSONNode node, Action<HostItem> successCallback, Action failCallback) {
		JSONArray data = node["objectToSend"].AsArray;

		foreach (JSONNode item in data) {
			HostItem host = new HostItem(item);
			if (host.Status == true) {
				successCallback.Invoke(host);
				return;
			}
		}

		failCallback.Invoke();
	}
}
