using UnityEngine;

public class smoothfollow : MonoBehaviour
{
	private GameObject target;
	private bool iflook;
	private float shakeTime;
	private Vector3 behindVector3 = new Vector3(0f, 3f, -6f);
	private Vector3 shakeVector3 = new Vector3(0.1f, 0f, 0f);
	
	public void setTarget(GameObject obj)
	{
		target = obj;
	}
	
	public void setlook()
	{
		iflook = true;
	}
	
	public void notsetlook()
	{
		iflook = false;
	}
	
	public void ShakeCamera(float time)
	{
		shakeTime = Time.time+time;
	}
	
	public void setifdead()
	{
		shakeTime = 0f;
	}
	
	// The camera eases toward the spot behind and above the target, and a shake jolts it sideways
	// every other frame.
	void LateUpdate()
	{
		if(iflook)
		{
			transform.position = transform.position+(target.transform.position+behindVector3-transform.position)*(Time.deltaTime*5f);
		}
		if(shakeTime > Time.time)
		{
			transform.position = transform.position+shakeVector3*(Time.frameCount%2 == 0 ? 1f : -1f);
		}
	}
}
