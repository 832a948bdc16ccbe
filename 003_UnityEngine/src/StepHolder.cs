/*
 * Pairs a step name with its total experience value.
 */
using SimpleJSON;
using UnityEngine;

public class StepHolder
{
	public string StepName;
	public double TotalXP;
	
	public StepHolder(string stepName, double totalXP)
	{
		StepName = stepName;
		TotalXP = totalXP;
	}
}
