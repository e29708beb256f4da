using UnityEngine;

public class teachPic : MonoBehaviour
{
	public GameObject[] pictures;
	
	/// <summary>
	/// Takes the tutorial back to its first picture.
	/// </summary>
	public void Reste()
	{
		for(int i = 0; i < pictures.Length; i++)
		{
			pictures[i].SetActiveRecursively(i == 0);
		}
	}
}
