// Stand-in for the game's scene, which Unity would load from its scene file: it builds the objects, wires the
// controller's inspector fields and the other scripts' objects, and hides what the title screen doesn't show.
// PlayerLoop.Start then wakes it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public static buttoncontrol Load()
	{
		PlayerLoop.Reset();
		buttoncontrol control = new GameObject("controller").AddComponent<buttoncontrol>();
		// Each inspector field gets its own object, named after the field.
		foreach (FieldInfo field in typeof(buttoncontrol).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			Type type = field.FieldType;
			if (type == typeof(GameObject))
			{
				field.SetValue(control, new GameObject(field.Name));
			}
			else if (type == typeof(Transform))
			{
				field.SetValue(control, new GameObject(field.Name).transform);
			}
			else if (type == typeof(Material))
			{
				field.SetValue(control, new Material());
			}
			else if (typeof(Component).IsAssignableFrom(type))
			{
				field.SetValue(control, new GameObject(field.Name).AddComponent(type));
			}
		}

		foreach (GameObject runner in new[] { control.man, control.woman })
		{
			runner.AddComponent<player>();
			new GameObject("posint").transform.parent = runner.transform;
		}
		control.npc1.AddComponent<npc>();
		control.suipian1.AddComponent<ButtonShine>();
		control.suipian2.AddComponent<ButtonShine>();
		control.suipian3.AddComponent<ButtonShine>();
		GameObject teach = new GameObject("teachPic");
		teach.AddComponent<teachPic>().pictures = Make("teachPicture", 3, teach);
		GameObject manager = new GameObject("manager");
		manager.AddComponent<scoll>();
		manager.AddComponent<MapManager>();
		manager.AddComponent<ObjectPool>().bridges = Make("bridge", 3, null);
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<smoothfollow>();
		camera.AddComponent<SplineInterpolator>();
		control.mydate.marks = Make("mark", 10, control.listGameObject);

		Hold(control.UIGameObject, "now_score", "now_coin", "lifeUINumText", "CoinBar", "CoinBar2", "uicrazy", "UIdown");
		Hold(control.deadtext, "text_Score", "text_Distance", "text_Coins");
		Hold(control.iconStarts, "text_totalCoinleft", "text_highestScore", "text_longestRun", "text_mostCoin",
			"text_totalGames", "text_totalDistance", "text_totalCoins");
		Hold(control.store_list_GameObject, "text_storeAllcoin", "circle_num", "tieshi_num", "wudi_num", "wudijiasu_num",
			"manyCoin_num", "shop_circle_bar", "shop_tieshi_bar", "shop_wudi_bar", "shop_wudijiasu_bar", "lifeNumText",
			"lifeMoney", "personOneStatic", "personTwoStatic");
		foreach (string label in new[] { "circle_num", "tieshi_num", "wudi_num", "wudijiasu_num" })
		{
			GameObject.Find(label).GetComponent<SpriteText>().Text = "1500";
		}
		Hold(control.dialogBox, "text1", "text2", "text3");
		Hold(control.myAllBat, "betmeter", "betcointitle1", "betcointitle2", "betcoin", "bitallnum", "betnum1", "betnum2",
			"betnum3", "betnum4", "betnum5", "betnum6", "betGo", "allbitcoin");
		Hold(control.allbitcoin, Enumerable.Range(1, 6)
			.SelectMany(slot => new[] { "betcoins" + slot, "betcoins" + slot + "_1", "betcoins" + slot + "_2" }).ToArray());
		Hold(control.meterPai, "nowMeter");

		foreach (string name in new[] { "myAllBat", "crazymodeltest", "bitwin", "bitlost", "iconObjectives", "iconStarts",
			"iconscore", "iconPause", "store_list_GameObject", "iconStore", "deadtext", "button_Back", "button_getMoreCoins",
			"button_mainmenu", "button_newGame", "button_runagain", "shareButton", "button_store", "button_resume",
			"listGameObject", "buyBox" })
		{
			GameObject.Find(name).SetActiveRecursively(false);
		}
		return control;
	}

	private static void Hold(GameObject panel, params string[] children)
	{
		foreach (string child in children)
		{
			GameObject.Find(child).transform.parent = panel.transform;
		}
	}

	private static GameObject[] Make(string name, int count, GameObject panel)
	{
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			made[i] = new GameObject(name + (i + 1));
			if (panel != null)
			{
				made[i].transform.parent = panel.transform;
			}
		}
		return made;
	}
}
