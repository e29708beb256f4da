using UnityEngine;

public class MapManager : MonoBehaviour
{
	public static MapManager self;
	public int NowStep;
	
	void Awake()
	{
		self = this;
	}
	
	public void StartInitRoads()
	{
		NowStep = 0;
	}
}
