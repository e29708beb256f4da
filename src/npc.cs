using UnityEngine;

public class npc : MonoBehaviour
{
	private GameObject target;
	private float closeTime;
	private Vector3 behindVector3 = new Vector3(0f, 0f, -1.5f);
	
	public void setTransform(GameObject obj)
	{
		target = obj;
	}
	
	/// <summary>
	/// A stumble brings the chaser close for 5 s. A second stumble while it is close is a catch.
	/// </summary>
	public bool OnStumble()
	{
		if(closeTime > Time.time)
		{
			return true;
		}
		closeTime = Time.time+5f;
		return false;
	}
	
	public void ResetValue()
	{
		closeTime = 0f;
	}
	
	void Update()
	{
		if(closeTime > Time.time)
		{
			transform.position = target.transform.position+behindVector3;
		}
	}
}
