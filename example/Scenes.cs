using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets up the objects and fields that the game's scenes hold, as the editor would; scenes are not
/// written and art is blank, so sprites are named placeholders.
/// </summary>
public static class Scenes
{
	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, Transform parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	public static Sprite[] Sprites(params string[] names)
	{
		Sprite[] sprites = new Sprite[names.Length];
		for (int i = 0; i < names.Length; i++)
			sprites[i] = new Sprite { name = names[i] };
		return sprites;
	}

	/// <summary>
	/// The temple screen: InfoTable with its texts, five stars, bars and info objects, and MapSelect
	/// with its hidden play button.
	/// </summary>
	public static InfoTable TempleScreen()
	{
		InfoTable table = Add<InfoTable>("InfoTable");
		table.lb_temple = Add<Text>("lb_temple", table.transform);
		table.lb_title = Add<Text>("lb_title", table.transform);
		table.lb_solved = Add<Text>("lb_solved", table.transform);
		table.lb_perfect = Add<Text>("lb_perfect", table.transform);
		table.pr_solve = Obj("pr_solve", table.transform).transform;
		table.pr_perfect = Obj("pr_perfect", table.transform).transform;
		table.infoObject = new GameObject[] { Obj("bars", table.transform, false), Obj("stars", table.transform, false) };
		Sprite[] star = Sprites("empty", "full", "half");
		table.lstStar = new StarShow[5];
		for (int i = 0; i < table.lstStar.Length; i++)
		{
			table.lstStar[i] = Add<Image>("star" + i, table.infoObject[1].transform).gameObject.AddComponent<StarShow>();
			table.lstStar[i].lstSprite = star;
		}
		Add<MapSelect>("MapSelect").btn_play = Obj("btn_play", null, false);
		return table;
	}

	/// <summary>
	/// A temple's level list: LevelSelect with its hidden button template, god panel and texts.
	/// </summary>
	public static LevelSelect LevelList()
	{
		LevelSelect select = Add<LevelSelect>("LevelSelect");
		select.medalList = Sprites("medal0", "medal1", "medal2");
		select.lb_godName = Add<Text>("lb_godName", select.transform);
		select.lb_numPuzzle = Add<Text>("lb_numPuzzle", select.transform);
		select.content = (RectTransform)Obj("content", select.transform).transform;
		select.bg = Add<Image>("bg", select.transform);
		select.godPanel = Obj("godPanel", select.transform).transform;
		select.pos = Obj("pos", select.transform).transform;
		LevelBtn btn = Add<LevelBtn>("tempBtn", select.transform);
		btn.lb_stt = Add<Text>("lb_stt", btn.transform);
		btn.img_locked = Obj("img_locked", btn.transform, false);
		btn.img_level = Add<Image>("img_level", btn.transform);
		btn.img_medal = Add<Image>("img_medal", btn.transform);
		btn.img_medal.gameObject.SetActive(false);
		btn.gameObject.SetActive(false);
		select.tempBtn = btn.gameObject;
		return select;
	}

	public static EndPanel WinPanel()
	{
		EndPanel panel = Add<EndPanel>("EndPanel");
		panel.lb_bestSec = Add<Text>("lb_bestSec", panel.transform);
		panel.lb_numMove = Add<Text>("lb_numMove", panel.transform);
		panel.lb_secPlayed = Add<Text>("lb_secPlayed", panel.transform);
		panel.lb_title = Add<Text>("lb_title", panel.transform);
		panel.img_cup = Add<Image>("img_cup", panel.transform);
		panel.lstCup = Sprites("cup0", "cup1", "cup2");
		return panel;
	}

	/// <summary>
	/// The coin shop on a canvas, where its popups go.
	/// </summary>
	public static CoinMaket Shop()
	{
		CoinMaket shop = Add<CoinMaket>("CoinMaket", Obj("Canvas").transform);
		shop.lb_numcoin = Add<Text>("lb_numcoin", shop.transform);
		return shop;
	}
}
