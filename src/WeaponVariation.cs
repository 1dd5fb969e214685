using UnityEngine;

/// <summary>
/// Multipliers of a weapon's base stats, in the order GameManager fills them.
/// </summary>
[System.Serializable]
public class WeaponVariation
{
	public float damage;
	public float range;
	public float speed;
	public float accuracy;
	public float fireRate;
	public float reload;
	public float maxLoad;

	public WeaponVariation (float vDamage , float vRange , float vSpeed , float vAccuracy , float vFireRate , float vReload , float vMaxLoad)
	{
		damage = vDamage;
		range = vRange;
		speed = vSpeed;
		accuracy = vAccuracy;
		fireRate = vFireRate;
		reload = vReload;
		maxLoad = vMaxLoad;
	}
}
