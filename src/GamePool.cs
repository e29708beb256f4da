using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePool : MonoBehaviour
{
	private List<GameObject> effects = new List<GameObject>();
	
	/// <summary>
	/// Shows a free effect of the pool, or a new one, for 1 s.
	/// </summary>
	public void SpawnGameObject(Vector3 position, Vector3 rotation)
	{
		GameObject effect = effects.Find(one => !one.active);
		if(effect == null)
		{
			effect = new GameObject(gameObject.name+"Effect");
			effects.Add(effect);
		}
		effect.transform.position = position;
		effect.transform.rotation = Quaternion.Euler(rotation);
		effect.active = true;
		StartCoroutine(ExecuteHide(effect));
	}
	
	private IEnumerator ExecuteHide(GameObject effect)
	{
		yield return new WaitForSeconds(1f);
		effect.active = false;
	}
}
