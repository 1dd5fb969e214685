/*
 * Marks where a mortar shot lands and briefly turns on its hit collider.
 */
using UnityEngine;

using DG.Tweening;

public class MortarArea : MonoBehaviour
{
	public Weapon weapon;

	SpriteRenderer spriteRenderer;
	public bool elite = false;
	void Start()
	{
	}

	void Update()
	{
	}

	void End()
	{
		Destroy(gameObject);

	}

	public void Launch(Weapon weaponScript, Vector3 area, float speedValue)
	{
		weapon = weaponScript;
		// The fixed z of 50 matches the mortar ball's shadow.
		transform.position = new Vector3(area.x, area.y, 50.0f);

		spriteRenderer = GetComponent<SpriteRenderer>();	
		spriteRenderer.DOFade(0.2f, 0.2f);

		// With a speedValue of 1.5, the collider is on from 1.5 to 1.7 seconds after Launch, and
		// the object is gone at 2.0 seconds.
		Invoke("Splash", speedValue);
	}

	/// <summary>
	/// Works the same as the other overload but also sets elite, which is otherwise false.
	/// </summary>
	public void Launch(Weapon weaponScript, Vector3 area, float speedValue,bool eliteType)
	{
		weapon = weaponScript;
		transform.position = new Vector3(area.x, area.y, 50.0f);

		spriteRenderer = GetComponent<SpriteRenderer>();	
		spriteRenderer.DOFade(0.2f, 0.2f);
		elite = eliteType;

		Invoke("Splash", speedValue);
	}

	void Splash()
	{
		spriteRenderer.DOFade(0.0f, 0.5f).OnComplete(End);

		GetComponent<CapsuleCollider2D>().enabled = true;

		Invoke("ColliderOff", 0.2f);
	}

	void ColliderOff()
	{
		GetComponent<CapsuleCollider2D>().enabled = false;
	}
}
