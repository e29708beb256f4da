using UnityEngine;
using System.Collections;

public class player : MonoBehaviour
{
	public static bool magnet;
	public static bool isStart;
	private float nowSpeed;
	private float nowStep;
	private bool ifAlive;
	private int controlID;
	
	void Start()
	{
		ResetPlayer();
	}
	
	// In its own run (control 0) the runner moves one unit a step, and the map counts the steps.
	void Update()
	{
		if(ifAlive && controlID == 0)
		{
			float move = nowSpeed*Time.deltaTime;
			transform.position = transform.position + new Vector3(0f, 0f, move);
			nowStep += move;
			MapManager.self.NowStep = (int)nowStep;
		}
	}
	
	public void AddSpeed(float num)
	{
		nowSpeed += num;
	}
	
	public void setAlive()
	{
		ifAlive = true;
	}
	
	public void setNotAlive()
	{
		ifAlive = false;
	}
	
	public void ResetPlayer()
	{
		nowSpeed = buttoncontrol.buttoncontrolScript.speed;
		nowStep = 0;
		MapManager.self.NowStep = 0;
	}
	
	/// <summary>
	/// 0 is the runner's own run, 1 the catch sequence after a wall hit, in which it stops.
	/// </summary>
	public void Setcontrol(int num)
	{
		controlID = num;
	}
	
	public void EatMy()
	{
		ifAlive = false;
	}
	
	/// <summary>
	/// A spare life puts the runner back on its way on a bridge, held for 2 s, and then lets the
	/// score go on.
	/// </summary>
	public void giveLife()
	{
		StartCoroutine(ExecuteLife());
	}
	
	private IEnumerator ExecuteLife()
	{
		ifAlive = true;
		controlID = 0;
		buttoncontrol.buttoncontrolScript.setBridge();
		yield return new WaitForSeconds(2f);
		buttoncontrol.buttoncontrolScript.setnotBridge();
		buttoncontrol.buttoncontrolScript.setBeginScoreTrue();
	}
}
