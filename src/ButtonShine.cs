using UnityEngine;
using System;

public class ButtonShine : MonoBehaviour
{
	private float shineTime;
	
	/// <summary>
	/// The icon's alpha pulses for 1 s, then it stays opaque.
	/// </summary>
	public void SetBegin()
	{
		shineTime = Time.time+1f;
	}
	
	void Update()
	{
		Color color = gameObject.renderer.material.color;
		color.a = shineTime > Time.time ? (float)Math.Abs(Math.Cos((shineTime-Time.time)*3*Math.PI)) : 1f;
		gameObject.renderer.material.color = color;
	}
}
