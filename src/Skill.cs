/*
 * Serializable skill record of id, name, level and durations; the constructor leaves lv at 0.
 */
using UnityEngine;

[System.Serializable]
public class Skill
{
	public int id;
	public int lv;
	public string name;
	public float duration;
	public float orgDuration;

	public Skill (int sid, string sname, float sdur, float odur)
	{
		id = sid;
		name = sname;
		duration = sdur;
		orgDuration = odur;
	}
}
