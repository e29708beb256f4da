using UnityEngine;

public class scoll : MonoBehaviour
{
	private GameObject myplayer;
	
	public void setPlayer(GameObject obj)
	{
		myplayer = obj;
	}
}
