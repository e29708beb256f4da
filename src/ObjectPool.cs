using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour
{
	public static ObjectPool self;
	public GameObject[] bridges;
	private List<GameObject> freeObjects = new List<GameObject>();
	
	void Awake()
	{
		self = this;
	}
	
	public GameObject getObject(string name)
	{
		GameObject obj = freeObjects.Find(one => one.name == name);
		if(obj == null)
		{
			return new GameObject(name);
		}
		freeObjects.Remove(obj);
		return obj;
	}
	
	public void addObject(GameObject obj)
	{
		obj.SetActiveRecursively(false);
		freeObjects.Add(obj);
	}
	
	public void bridgeDelegate(bool show)
	{
		foreach(GameObject bridge in bridges)
		{
			bridge.SetActiveRecursively(show);
		}
	}
}
