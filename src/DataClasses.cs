using UnityEngine;

//We can input the values for the enemy in the list as well as the default values in bulk only by creating this class.
//ListEnemy's Add option allows me to add this class, so I can configure the enemy stats at once.
//Since it is marked [System.Serializable], it's displayed in the editor when used as the member of a class.
[System.Serializable]
public class Enemy
{
	/// <summary>
	/// Plain data record used to set enemy stats in bulk from editor lists.
	/// </summary>
	public int id;					//Ocean map enemy ID
	/// <summary>
	/// 0 means a normal attack and 1 means a magic attack.
	/// </summary>
	public int type;				//0 is the attack type, while 1 is the magic attack type

	public double hp;				//Basic HP
	public float def;				//Basic defense
	public float speed;				//Speed
	public double gold;				//Gold

	public float hpBarPos;			//HP bar placement
	public float hpBarSize;			//HP bar size
	public float colliderOffsetY;	//Collider placement value
	public Vector2 colliderSize;	//Collider size

	public Enemy (int eId , int eType , double eHp , float eDef , float eSpeed , double eGold , float eHpBarPos , float eHpBarSize , float eColliderOffsetY , Vector2 eColliderSize)
	{
		//Store the content as the parameters
		id = eId;
		type = eType;

		hp = eHp;
		def = eDef;
		speed = eSpeed;
		gold = eGold;

		hpBarPos = eHpBarPos;
		hpBarSize = eHpBarSize;
		colliderOffsetY = eColliderOffsetY;
		colliderSize = eColliderSize;
	}
}

/// <summary>
/// Serializable crew record. The parameterless constructor allows creation with default values, for
/// example during deserialization.
/// </summary>
[System.Serializable]
public class Crew
{
	public int lv;					//Level
	public double hp;				//HP

	public int graphicID;			//Graphic ID
	public int gender;				//Gender
	public int rarity;				//Rarity

	public int skill1ID;			//Skill 1 ID
	public float skill1Value;		//Skill 1 value
	public int skill2ID;			//Skill 2 ID
	public float skill2Value;		//Skill 2 value
	public int skill3ID;			//Skill 3 ID
	public float skill3Value;		//Skill 3 value
	public int skill4ID;			//Skill 4 ID
	public float skill4Value;		//Skill 4 value
	public int skill5ID;			//Skill 5 ID
	public float skill5Value;		//Skill 5 value

	/// <summary>
	/// The constructor leaves this at 0, not -1, so callers must set it after creating a crew
	/// member.
	/// </summary>
	public int equippedSlot;		//-1 is not assigned, > 0 is equipped

	/// <summary>
	/// Treated as a flag: 1 blocks selling.
	/// </summary>
	public int locked;				//0 is unprotected, 1 is protected

	public Sprite itemImage;		//Image
	public double price;			//Selling price

	/// <summary>
	/// The constructors never assign this, so it stays 0 until the caller sets it.
	/// </summary>
	public int id;					//Unique ID

	/// <summary>
	/// 0 shows the red "new" marker; opening the item sets 1.
	/// </summary>
	public int newMark;				//0 shows the new mark

	//Sets the starting state when acquiring the crew member
	public Crew (int clv , double chp , int cgraID , int cgender , int crarity , int s1ID , float s1Va , int s2ID , float s2Va , int s3ID , float s3Va , int s4ID , float s4Va , int s5ID , float s5Va , Sprite csprite , double cprice)
	{
		//Store the content as the parameters
		lv = clv;
		hp = chp;

		graphicID = cgraID;
		gender = cgender;
		rarity = crarity;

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

		itemImage = csprite;
		price = cprice;
	}
	public Crew() { }
}
