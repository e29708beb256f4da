using UnityEngine;

public class date : MonoBehaviour
{
	// One mark for each achievement flag, in this order.
	public GameObject[] marks;
	private string[] achievements = {"achivement_novicerunner", "achivement_pocketChange", "achivement_adventurer",
		"achivement_sprinter", "achivement_misterRun", "achivement_piggyBank", "achivement_treasureHunter",
		"achivement_athlete", "achivement_lumpRun", "achivement_megaBonus"};
	
	public void initchengjiu()
	{
		for(int i = 0; i < achievements.Length; i++)
		{
			marks[i].active = PlayerPrefs.GetInt(achievements[i]) == 1;
		}
	}
}
