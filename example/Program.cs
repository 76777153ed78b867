/*
 * Runs the game's screens one after another from the console. For each screen it builds the
 * objects with Scenes and runs one Host frame so their Start methods run. It then calls the
 * screen's own method and prints the texts, sprites, flags and scene names that result. The temple
 * argument sets the star count for the temple screen. Loading LevelSelect destroys everything
 * built before the level list, and the win panel is filled for GamePlay.levelPlay as it stands
 * after the first level button is clicked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part, building each screen as its scene would and playing it through.
/// The argument is a temple's name, the Tutorial when none is given.
/// </summary>
public static class Program
{
	static readonly string[] temples = { "Tutorial", "Flora", "Cupid", "Neptune", "Venus", "Bacchus", "Vulcan", "Diana", "Proserpina", "Jupiter" };

	public static int Main(string[] args)
	{
		string temple = args.Length > 0 ? args[0] : temples[0];
		// IndexOf gives -1 for an unknown name, so stars is 0 only then; "Flora", at index 1,
		// gives 2, and the default "Tutorial" gives 1.
		int stars = System.Array.IndexOf(temples, temple) + 1;
		if (stars == 0)
		{
			System.Console.WriteLine("No temple " + temple + "; the temples are " + string.Join(", ", temples));
			return 1;
		}

		System.Console.WriteLine("== Temple screen");
		InfoTable table = Scenes.TempleScreen();
		// A frame before LoadInfo lets Start run on the new components first, so Start cannot
		// overwrite what LoadInfo sets.
		Host.Frame(0.02f);
		table.LoadInfo(temple, stars);
		System.Console.WriteLine(table.lb_temple.text + " " + table.lb_title.text);
		System.Console.WriteLine("stars: " + string.Join(" ", table.lstStar.Select(s => s.GetComponent<Image>().sprite)));
		System.Console.WriteLine(table.lb_solved.text + ", bar " + table.pr_solve.localScale.x);
		System.Console.WriteLine(table.lb_perfect.text + ", bar " + table.pr_perfect.localScale.x);
		System.Console.WriteLine("info shown: " + table.infoObject.All(o => o.activeSelf) + ", play shown: " + MapSelect.Instance.btn_play.activeSelf);

		System.Console.WriteLine("== Coin shop");
		CoinMaket shop = Scenes.Shop();
		Host.Frame(0.02f);
		shop.BuyItem1();
		PopupOkScript popup = Object.FindObjectOfType<PopupOkScript>();
		System.Console.WriteLine("popup: " + popup.lb_title.text + ": " + popup.lb_content.text + "; coins " + shop.lb_numcoin.text);
		popup.close();

		// Loading the scene destroys every object made so far. Clearing played next keeps only the
		// sounds of the level list for the sounds line printed below.
		Application.LoadLevel("LevelSelect");
		Host.played.Clear();
		System.Console.WriteLine("== Level list");
		LevelSelect select = Scenes.LevelList();
		Host.Frame(0.02f);
		LevelBtn[] buttons = Object.FindObjectsOfType<LevelBtn>();
		foreach (LevelBtn b in buttons)
			System.Console.WriteLine(b.lb_stt.text + " " + b.img_level.sprite + (b.img_medal.gameObject.activeSelf ? " " + b.img_medal.sprite : string.Empty) + (b.isLocked ? " locked" : string.Empty));
		System.Console.WriteLine(select.lb_numPuzzle.text);
		System.Console.WriteLine(select.lb_godName.text + ", god " + Object.FindObjectsOfType<Transform>().First(t => t.parent == select.godPanel).name + ", bg " + Colour(select.bg.color));
		System.Console.WriteLine("sounds: " + string.Join(", ", Host.played));
		// The last button found is the one the output calls the locked level; the scene name
		// printed afterwards shows whether clicking it loaded anything.
		buttons[buttons.Length - 1].ClickMe();
		System.Console.WriteLine("scene after the locked level: " + Application.loadedLevelName);
		buttons[0].ClickMe();
		System.Console.WriteLine("scene: " + Application.loadedLevelName + ", level " + GamePlay.levelPlay);

		System.Console.WriteLine("== Win panel");
		EndPanel panel = Scenes.WinPanel();
		Host.Frame(0.02f);
		panel.LoadWinInfo(DataLoader.LoadLevel(GamePlay.levelPlay), 83, 125);
		System.Console.WriteLine(panel.lb_title.text + " best " + panel.lb_bestSec.text + ", moves " + panel.lb_numMove.text + ", " + panel.lb_secPlayed.text + ", cup " + (panel.img_cup.enabled ? panel.img_cup.sprite.name : "none"));
		panel.Continue();
		System.Console.WriteLine("scene: " + Application.loadedLevelName);

		// The list is rebuilt because loading destroyed the old one. Press only takes effect in
		// the frame after it, so one frame runs Start and the next sees Escape down.
		if (Application.loadedLevelName == "LevelSelect")
		{
			Scenes.LevelList();
			Host.Frame(0.02f);
			Host.Press(KeyCode.Escape);
			Host.Frame(0.02f);
			System.Console.WriteLine("Escape, scene: " + Application.loadedLevelName);
		}
		return 0;
	}

	/// <summary>
	/// Prints only r, g and b to two decimals; alpha is left out.
	/// </summary>
	static string Colour(Color c)
	{
		return string.Format("({0:F2}, {1:F2}, {2:F2})", c.r, c.g, c.b);
	}
}
