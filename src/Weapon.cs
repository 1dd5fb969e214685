using UnityEngine;

/// <summary>
/// Serializable weapon record, saved in the inventory and shop lists. The parameterless
/// constructor is for loading saves.
/// </summary>
[System.Serializable]
public class Weapon
{
	/// <summary>
	/// The values are the numbers in the comments. Inserting or reordering names changes which type
	/// a stored number stands for.
	/// </summary>
	public enum WeaponType
	{
		Cannon ,		//0
		Mortar ,		//1
		Swivel ,		//2
		Falconet ,		//3
		Carronade		//4
	}

	public WeaponType weaponType;	//Type
	public int variation;			//Variation (0-15)
	public int rarity;				//Rarity
	public int graphicID;			//Graphic ID
	public int lv;					//Level
	public double damage;			//Damage
	public float range;				//Range
	public float speed;				//Ball speed
	public float accuracy;			//Accuracy
	public float fireRate;			//Shots per minute
	public float reload;			//Reload time
	public int maxLoad;				//Ammo
	public float push;				//Knockback stat
	public float bounce;			//Point damage stat
	public int skill1ID;			//Skill 1 ID (primary)
	public float skill1Value;		//Skill 1 value
	public int skill2ID;			//Skill 2 ID
	public float skill2Value;		//Skill 2 value
	public int skill3ID;			//Skill 3 ID
	public float skill3Value;		//Skill 3 value
	public int skill4ID;			//Skill 4 ID
	public float skill4Value;		//Skill 4 value
	public int skill5ID;			//Skill 5 ID
	public float skill5Value;		//Skill 5 value
	public Sprite itemImage;		//Image
	public double price;			//Price
	public int id;					//Unique ID
	public int equippedSlot;		//0 is not equipped, 1 or 2 is the slot
	public int locked;				//0 is unprotected, 1 is protected
	public int newMark;				//0 shows the new mark
	public float fireRateTime;		//Seconds between shots

	//Crew boosts
	public double crewBoostDamage;
	public float crewBoostAccuracy;
	public float crewBoostRange;
	public float crewBoostSpeed;
	public float crewBoostFireRate;
	public float crewBoostReload;
	public int crewBoostMaxLoad;

	//Primary skill effects
	public float blind;
	public float stun;
	public float slow;
	public float knockback;
	public float burn;
	public float freeze;
	public float penetrate;
	public float quickReload;
	public float extraShot;
	public float burstFire;
	public float firingDamage;
	public double firingDamageValue;
	public float firingAccyracy;
	public float firingAccyracyValue;
	public float firingFireRate;
	public float firingFireRateValue;
	public float firingCrit;
	public float firingCritValue;
	public float criticalChance;
	public float criticalDamage;

	/// <summary>
	/// Only the base stats, skills, image and price are set here. Every other field stays 0, so a
	/// new weapon has id 0 and is not equipped (slot 0). It is also unprotected, shows the new
	/// mark, and has no crew boost or skill effect.
	/// </summary>
	public Weapon (WeaponType wType , int wVariation , int wRarity , int wGraID , int wLv , double wDamage , float wRange , float wSpeed , float wAccuracy , float wFireRate , float wReload , int wMaxLoad , float wPush , float wBounce , int s1ID , float s1Va , int s2ID , float s2Va , int s3ID , float s3Va , int s4ID , float s4Va , int s5ID , float s5Va , Sprite wSprite , double wPrice)
	{
		//Store the content as the parameters
		weaponType = wType;
		variation = wVariation;
		rarity = wRarity;
		graphicID = wGraID;
		lv = wLv;
		damage = wDamage;
		range = wRange;
		speed = wSpeed;
		accuracy = wAccuracy;
		fireRate = wFireRate;
		reload = wReload;
		maxLoad = wMaxLoad;
		push = wPush;
		bounce = wBounce;
		skill1ID = s1ID;
		skill1Value = s1Va;
		skill2ID = s2ID;
		skill2Value = s2Va;
		skill3ID = s3ID;
		skill3Value = s3Va;
		skill4ID = s4ID;
		skill4Value = s4Va;
		skill5ID = s5ID;
		skill5Value = s5Va;
		itemImage = wSprite;
		price = wPrice;
	}

	/// <summary>
	/// Every field stays 0 or null until a loader writes the saved values in.
	/// </summary>
	public Weapon () { }
}
