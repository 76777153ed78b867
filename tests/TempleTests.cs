/*
 * Tests the temple screen, its level list, the win panel and where Continue leads. Temple builds
 * the temple screen, runs one frame and loads a temple with a star count. LevelList does that,
 * then switches to LevelSelect and builds the list, so the map the temple screen puts in
 * GamePlay.mapSelected decides the buttons. Tests mark a level solved by storing a medal in
 * PlayerPrefs under the level's id.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TempleTests : SceneTest
{
	static void StoreMedal(string level, int medal)
	{
		// The key is the level's id plus "_medal"; any stored medal marks the level solved, and
		// medal 0 counts as perfect.
		PlayerPrefs.SetInt(DataLoader.GetId(level) + "_medal", medal);
	}

	static InfoTable Temple(string temple, int stars)
	{
		InfoTable table = Scenes.TempleScreen();
		Host.Frame(0.02f);
		table.LoadInfo(temple, stars);
		return table;
	}

	static LevelBtn[] LevelList(string temple, int stars)
	{
		Temple(temple, stars);
		// The level list reads the map chosen on the temple screen, so the temple must be loaded
		// first.
		Application.LoadLevel("LevelSelect");
		Scenes.LevelList();
		Host.Frame(0.02f);
		return Object.FindObjectsOfType<LevelBtn>();
	}

	static string[] Stars(InfoTable table)
	{
		return table.lstStar.Select(s => s.GetComponent<Image>().sprite.name).ToArray();
	}

	[Fact]
	public void TempleScreenShowsTheTemplesLevelsAndMedals()
	{
		StoreMedal("tulip", 0);
		StoreMedal("daisy", 1);
		InfoTable table = Temple("Flora", 2);
		Assert.Equal("Temple of", table.lb_temple.text);
		Assert.Equal("Flora", table.lb_title.text);
		// Each star image covers two stars: 2 gives one full image, 5 gives two full and a half,
		// and 10 fills all five.
		Assert.Equal(new[] { "full", "empty", "empty", "empty", "empty" }, Stars(table));
		// tulip and daisy have medals, so 2 of 4 are solved, and only tulip's medal 0 is perfect,
		// so 1 of 4 is perfect; the bars scale to 2/4 = 0.5 and 1/4 = 0.25.
		Assert.Equal("Solved 2/4", table.lb_solved.text);
		Assert.Equal("Perfect 1/4", table.lb_perfect.text);
		Assert.Equal(0.5f, table.pr_solve.localScale.x);
		Assert.Equal(0.25f, table.pr_perfect.localScale.x);
		Assert.True(table.infoObject.All(o => o.activeSelf) && MapSelect.Instance.btn_play.activeSelf);
		Assert.Equal(new[] { "tulip", "daisy", "rose", "strawberry" }, GamePlay.mapSelected.lstLevel);
		Assert.Equal(1, GamePlay.mapId);

		// Loading another temple and then Flora again must reuse the same Map object.
		Map cached = GamePlay.mapSelected;
		table.LoadInfo("Jupiter", 10);
		table.LoadInfo("Flora", 2);
		Assert.Same(cached, GamePlay.mapSelected);
	}

	[Fact]
	public void OddStarCountsShowAHalfStarAndEachBlockEndsAtTheNextTemple()
	{
		Assert.Equal(new[] { "full", "full", "half", "empty", "empty" }, Stars(Temple("Venus", 5)));
		Assert.Equal(new[] { "mirror", "pearl", "dove", "triskell" }, GamePlay.mapSelected.lstLevel);
		Assert.Equal(new[] { "full", "full", "full", "full", "full" }, Stars(Temple("Jupiter", 10)));
		Assert.Equal(new[] { "eagle", "thunder", "crown", "parchment_b" }, GamePlay.mapSelected.lstLevel);
		Assert.Equal(9, GamePlay.mapId);
	}

	[Fact]
	public void LevelListShowsOneButtonALevelWithItsMedal()
	{
		StoreMedal("tulip", 0);
		StoreMedal("daisy", 1);
		LevelBtn[] buttons = LevelList("Flora", 2);
		LevelSelect select = LevelSelect.Instance;
		Assert.Equal(new[] { "1", "2", "3", "4" }, buttons.Select(b => b.lb_stt.text));
		Assert.Equal(new[] { "tulip", "daisy", "rose", "strawberry" }, buttons.Select(b => b.img_level.sprite.name));
		Assert.Equal(new[] { "medal0", "medal1" }, buttons.Where(b => b.img_medal.gameObject.activeSelf).Select(b => b.img_medal.sprite.name));
		// The last level stays locked until the other three are solved; rose is unsolved here.
		Assert.Equal(new[] { false, false, false, true }, buttons.Select(b => b.isLocked));
		Assert.True(buttons[3].img_locked.activeSelf);
		Assert.Equal("2 puzzles left unsolved!", select.lb_numPuzzle.text);
		Assert.Equal(400f, select.content.sizeDelta.y);
		Assert.Equal("Flora", select.lb_godName.text);
		Assert.Equal("God1", Object.FindObjectsOfType<Transform>().Single(t => t.parent == select.godPanel).name);
		Assert.Equal(0.54901963f, select.bg.color.g);
		Assert.Equal(new[] { "Pixelus_Temple_Screen_Loop_v01", "Pixelus_Inside_Temple_v01", "Pixelus_Temple_Screen_v01" }, Host.played);
	}

	[Fact]
	public void LastLevelOpensWhenTheOthersAreSolvedAndAllPerfectMarksTheMap()
	{
		StoreMedal("tulip", 0);
		StoreMedal("daisy", 1);
		StoreMedal("rose", 0);
		// With tulip, daisy and rose solved, the fourth button opens and one puzzle remains.
		Assert.False(LevelList("Flora", 2)[3].isLocked);
		Assert.Equal("1 puzzles left unsolved!", LevelSelect.Instance.lb_numPuzzle.text);

		StoreMedal("strawberry", 0);
		LevelList("Flora", 2);
		Assert.Equal("No puzzles left unsolved!", LevelSelect.Instance.lb_numPuzzle.text);
		// With all four solved but daisy at medal 1 the map state is 0, and once every medal is 0
		// it becomes 2.
		Assert.Equal(0, UserInfo.Instance.GetMapComplete(1));

		StoreMedal("daisy", 0);
		LevelList("Flora", 2);
		Assert.Equal(2, UserInfo.Instance.GetMapComplete(1));
	}

	[Fact]
	public void BackAndEscapeLoadTheMapScreenWithAClick()
	{
		LevelList("Tutorial", 1);
		Host.Press(KeyCode.Escape);
		Host.Frame(0.02f);
		Assert.Equal("SelectMap", Application.loadedLevelName);
		Assert.Equal("UI_General_Click_02", Host.played.Last());
	}

	[Fact]
	public void ClickingALevelPlaysItUnlessItIsLocked()
	{
		LevelBtn[] buttons = LevelList("Neptune", 4);
		// Reset so the test can see that a click on the locked fourth button neither loads a scene
		// nor sets loadLevel.
		GamePlay.loadLevel = 0;
		buttons[3].ClickMe();
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Assert.Equal(0, GamePlay.loadLevel);

		// The game is paused first, to show that clicking a level sets it back to playing.
		GamePlay.UpdateGameStatus(GamePlay.GAME_PAUSE);
		buttons[1].ClickMe();
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal("wave", GamePlay.levelPlay);
		Assert.True(GamePlay.isGamePlaying());
		Assert.Equal(1, GamePlay.loadLevel);
		Assert.Equal("UI_General_Click_02", Host.played.Last());
	}

	[Fact]
	public void DataLoaderReadsTheLevelFile()
	{
		Level l = DataLoader.LoadLevel("stars");
		Assert.Equal("a1068cec-d968-410d-a8f8-c98008242517", l.id);
		Assert.Equal(l.id, DataLoader.GetId("stars"));
		Assert.Equal("stars", l.name);
		Assert.Equal("Stars", l.title);
		Assert.Equal(4, l.dificult);
		Assert.Equal(new[] { "02002", "00402", "10300", "20100" }, l.mapData);
		Assert.Equal(8, l.numTile);
	}

	[Fact]
	public void WinPanelShowsTheTimesMovesAndCup()
	{
		EndPanel panel = Scenes.WinPanel();
		Level l = DataLoader.LoadLevel("stars");
		l.bestTime = 125;
		l.medal = 1;
		// 125 seconds show as 2:05 (2 × 60 + 5), and medal 1 shows cup1.
		panel.LoadWinInfo(l, 83, 125);
		Assert.Equal("2:05", panel.lb_bestSec.text);
		Assert.Equal("\"Stars\"", panel.lb_title.text);
		Assert.Equal("83", panel.lb_numMove.text);
		Assert.Equal("Your Time: 2:05 seconds", panel.lb_secPlayed.text);
		Assert.Equal("cup1", panel.img_cup.sprite.name);
		Assert.True(panel.img_cup.enabled);
	}

	[Fact]
	public void WinPanelWithoutBestOrMedalShowsNAndNoCup()
	{
		EndPanel panel = Scenes.WinPanel();
		// A fresh level has no best time or medal, so the best time shows #N and the cup is
		// hidden; 610 s shows as 10:10.
		panel.LoadWinInfo(DataLoader.LoadLevel("stars"), 7, 610);
		Assert.Equal("#N", panel.lb_bestSec.text);
		Assert.Equal("Your Time: 10:10 seconds", panel.lb_secPlayed.text);
		Assert.False(panel.img_cup.enabled);
	}

	[Fact]
	public void ContinueGoesBackToTheLevelList()
	{
		PlayerPrefs.SetInt("MapSolved", 5);
		GamePlay.levelPlay = "tulip";
		Scenes.WinPanel().Continue();
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		// After a level that is not the temple's last, Continue returns to LevelSelect and sets
		// loadLevel to 2.
		Assert.Equal(2, GamePlay.loadLevel);
	}

	[Fact]
	public void ContinueMeetsATempleLevelOnceAndOpensANewTempleWithCoins()
	{
		// strawberry is Flora's last level, so the first Continue shows WinTemple and sets map 1's
		// state to 1.
		GamePlay.mapId = 1;
		GamePlay.levelPlay = "strawberry";
		Scenes.WinPanel().Continue();
		Assert.Equal("WinTemple", Application.loadedLevelName);
		Assert.Equal(1, UserInfo.Instance.GetMapComplete(1));

		PlayerPrefs.SetInt("Coin", 5);
		PlayerPrefs.SetInt("MapSolved", 9);
		// The temple is met only once, so this Continue skips WinTemple, opens the story with
		// nextId 1 and adds 20 coins, taking 5 to 25.
		Scenes.WinPanel().Continue();
		Assert.Equal("StoryScene", Application.loadedLevelName);
		Assert.Equal(1, GamePlay.nextId);
		Assert.Equal(25, UserInfo.Instance.Coin);

		// With CurentMapId already at 1, the story is skipped and the level list comes back.
		PlayerPrefs.SetInt("CurentMapId", 1);
		Scenes.WinPanel().Continue();
		Assert.Equal("LevelSelect", Application.loadedLevelName);

		// With MapSolved at 174, the story opens for map 9 instead.
		PlayerPrefs.SetInt("MapSolved", 174);
		Scenes.WinPanel().Continue();
		Assert.Equal("StoryScene", Application.loadedLevelName);
		Assert.Equal(9, GamePlay.nextId);
	}
}
