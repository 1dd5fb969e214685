/*
 * Serializable pair of a stat ID and its value.
 */
using UnityEngine;

[System.Serializable]
public class ItemStats
{
	public int statID;
	public float statValue;

	public ItemStats(int id, float value)
	{
		statID = id;
		statValue = value;
	}
}
