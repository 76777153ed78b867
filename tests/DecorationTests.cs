/*
 * Tests the decorative behaviours one at a time. Each test builds only the objects and fields a
 * behaviour reads, then advances time with Host.Frame or the base class's Run. It then checks
 * texts, alpha values, positions, animator states and what Host logged as played or opened. Where
 * the behaviour picks at random, the assertions accept any allowed result or run frames up to a
 * limit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DecorationTests : SceneTest
{
	static Dialog StoryBubble(int temple, int loadLevel, out string[] lines)
	{
		GamePlay.mapId = temple;
		GamePlay.loadLevel = loadLevel;
		// Each expected dialog text must be one of these lines, read from the temple's story file
		// and split on newlines.
		lines = ((TextAsset)Resources.Load("story/god" + temple)).text.Split('\n');
		Dialog dialog = Scenes.Add<Dialog>("Dialog");
		dialog.lb_dialog = Scenes.Add<Text>("lb_dialog", dialog.transform);
		dialog.img = Scenes.Add<Image>("buble", dialog.transform);
		dialog.buble = dialog.img.gameObject;
		return dialog;
	}

	[Fact]
	public void StoryBubbleFadesInStaysFadesOutAndComesBack()
	{
		string[] lines;
		Dialog dialog = StoryBubble(0, 0, out lines);
		// The Run calls add up, so the checks fall at 1, 5, 12, 16 and 18 seconds: half faded in,
		// label full, bubble gone, a new line, bubble full again.
		Run(1);
		Assert.Equal(lines[0], dialog.lb_dialog.text);
		Assert.InRange(dialog.img.color.a, 0.3f, 0.7f);
		Run(4);
		Assert.Equal(1, dialog.lb_dialog.color.a);
		Run(7);
		Assert.Equal(0, dialog.img.color.a);
		Run(4);
		Assert.NotEqual(lines[0], dialog.lb_dialog.text);
		Assert.Contains(dialog.lb_dialog.text, lines);
		Run(2);
		Assert.Equal(1, dialog.img.color.a);
	}

	[Fact]
	public void StoryBubbleOnALaterVisitShowsAnotherLine()
	{
		string[] lines;
		Dialog dialog = StoryBubble(9, 2, out lines);
		Host.Frame(0.02f);
		Assert.Contains(dialog.lb_dialog.text, lines.Skip(1));
	}

	static HintPanel Hints()
	{
		HintPanel panel = Scenes.Add<HintPanel>("HintPanel");
		panel.lstBubble = new HintBubble[4];
		for (int i = 0; i < 4; i++)
		{
			panel.lstBubble[i] = Scenes.Add<HintBubble>("bubble" + i, panel.transform);
			panel.lstBubble[i].lb_hint = Scenes.Add<Text>("lb_hint", panel.lstBubble[i].transform);
			panel.lstBubble[i].gameObject.SetActive(false);
		}
		return panel;
	}

	static int Shown(HintPanel panel, int x, int y, int code)
	{
		foreach (HintBubble b in panel.lstBubble)
			b.gameObject.SetActive(false);
		panel.ShowHint(new Myvec2 { X = x, Y = y }, Vector3.zero, code);
		// All bubbles are hidden first, so the index returned is the one ShowHint turned on, or -1
		// if none.
		return System.Array.FindIndex(panel.lstBubble, b => b.gameObject.activeSelf);
	}

	[Fact]
	public void HintShowsOnItsBubbleForTwoSeconds()
	{
		HintPanel panel = Hints();
		panel.ShowHint(new Myvec2 { X = 7, Y = 2 }, new Vector3(10, 20, 0), 1);
		HintBubble bubble = panel.lstBubble[0];
		Assert.Equal("This tile can't be removed because it is a fixed tile.", bubble.lb_hint.text);
		Assert.Equal("(10.0, 20.0, 0.0)", bubble.transform.position.ToString());
		Run(1.5f);
		Assert.True(bubble.gameObject.activeSelf);
		Run(1);
		Assert.False(bubble.gameObject.activeSelf);
	}

	[Fact]
	public void HintBubbleFollowsTheCellsQuarterButCodeThreeUsesTheFirst()
	{
		HintPanel panel = Hints();
		// Cell (7, 13) uses bubble 1, (2, 2) uses bubble 2 and (2, 13) uses bubble 3, but code 3
		// at that same cell uses bubble 0.
		Assert.Equal(1, Shown(panel, 7, 13, 0));
		Assert.Equal(2, Shown(panel, 2, 2, 0));
		Assert.Equal(3, Shown(panel, 2, 13, 2));
		Assert.Equal(0, Shown(panel, 2, 13, 3));
		Assert.Equal("There're no more tiles left on the bench", panel.lstBubble[0].lb_hint.text);
	}

	static ArrowDirect Arrow()
	{
		ArrowDirect arrow = Scenes.Add<ArrowDirect>("arrow");
		arrow.transform.localPosition = new Vector3(100, 50, 0);
		Host.Frame(0.02f);
		return arrow;
	}

	[Fact]
	public void ArrowBobsWhileTheGamePlaysAndHides()
	{
		ArrowDirect arrow = Arrow();
		arrow.ShowDirect(1);
		Assert.Equal(0, arrow.transform.localEulerAngles.z);
		float far = 0;
		for (int i = 0; i < 42; i++)
		{
			Host.Frame(0.02f);
			far = System.Math.Max(far, arrow.transform.localPosition.x);
		}
		// 42 frames of 0.02 s cover 0.84 s, one trip out and back. The peak is 10.5 past the start
		// at 0.42 s, which is 25 units per second.
		Assert.Equal(110.5f, far);
		Assert.Equal(100, arrow.transform.localPosition.x);
		Assert.Equal(50, arrow.transform.localPosition.y);
		Run(0.1f);
		GamePlay.UpdateGameStatus(GamePlay.GAME_PAUSE);
		Run(0.1f);
		// 0.1 s at 25 units per second gives 2.5 of travel. x then stays at 102.5 while the status
		// is paused.
		Assert.Equal(102.5f, arrow.transform.localPosition.x);
		arrow.HideArrow();
		Assert.False(arrow.gameObject.activeSelf);
	}

	[Fact]
	public void ArrowTurnsForEachDirectionAndComesBack()
	{
		ArrowDirect arrow = Arrow();
		// Direction 0 is up at 90°, 1 is right at 0°, 2 is down at -90° and 3 is left at 180°.
		// Each goes 10.5 out by 0.42 s and is back by 0.84 s.
		float[] angles = { 90, 0, -90, 180 };
		Vector3[] outward = { new Vector3(100, 60.5f, 0), new Vector3(110.5f, 50, 0), new Vector3(100, 39.5f, 0), new Vector3(89.5f, 50, 0) };
		for (int d = 0; d < 4; d++)
		{
			arrow.ShowDirect(d);
			Assert.Equal(angles[d], arrow.transform.localEulerAngles.z);
			Run(0.42f);
			Assert.Equal(outward[d].ToString(), arrow.transform.localPosition.ToString());
			Run(0.42f);
			Assert.Equal("(100.0, 50.0, 0.0)", arrow.transform.localPosition.ToString());
		}
	}

	[Fact]
	public void BirdsDriftInsideTheirBoxAndReRollTheirAnimations()
	{
		BirdGroup group = Scenes.Add<BirdGroup>("birds");
		group.lstBirds = new Bird[2];
		for (int i = 0; i < 2; i++)
		{
			group.lstBirds[i] = Scenes.Add<Bird>("bird" + i, group.transform);
			group.lstBirds[i].anim = group.lstBirds[i].gameObject.AddComponent<Animator>();
		}
		group.transform.localPosition = new Vector3(790, 540, 0);
		Run(60);
		Vector3 pos = group.transform.localPosition;
		Assert.True(System.Math.Abs(pos.x) < 800 && System.Math.Abs(pos.y) < 550, pos.ToString());
		Assert.NotEqual(new Vector3(790, 540, 0), pos);
		Assert.All(group.lstBirds, b => Assert.Contains(b.anim.state, new[] { "birdFly", "BirdIdle", "BirdIdle1" }));

		group.transform.localPosition = new Vector3(798, 0, 0);
		// Two units inside the 800 limit and heading right, one frame must leave x at 798 and
		// change the velocity instead.
		group.V = new Vector3(1, 0, 0);
		Host.Frame(0.02f);
		Assert.Equal(798, group.transform.localPosition.x);
		Assert.NotEqual(new Vector3(1, 0, 0), group.V);
	}

	[Fact]
	public void JupiterThrowsABoltThatFliesOffAndHides()
	{
		JupiterArm arm = Scenes.Add<JupiterArm>("arm");
		arm.control = arm.gameObject.AddComponent<Animator>();
		arm.l = Scenes.Add<JupiterLighting>("bolt");
		arm.l.gameObject.SetActive(false);
		arm.up = Scenes.Obj("up").transform;
		arm.up.position = new Vector3(990, 100, 0);
		arm.down = Scenes.Obj("down").transform;
		arm.down.position = new Vector3(990, -100, 0);
		// The throw comes at a random moment, so up to 350 frames (7 s) run. throw2 starts the
		// bolt at the upper hand (y 100) and throw1 at the lower hand (y -100).
		for (int i = 0; i < 350 && arm.control.state == null; i++)
			Host.Frame(0.02f);
		Assert.Contains(arm.control.state, new[] { "throw1", "throw2" });
		Assert.True(arm.l.gameObject.activeSelf);
		Assert.Equal(arm.control.state == "throw2" ? 100 : -100, arm.l.transform.position.y);
		Run(1.2f);
		Assert.False(arm.l.gameObject.activeSelf);
	}

	[Fact]
	public void BoltFromEitherHandFliesRightAndHidesPastThousand()
	{
		JupiterLighting bolt = Scenes.Add<JupiterLighting>("bolt");
		foreach (bool up in new[] { true, false })
		{
			bolt.FlyMe(new Vector3(999, 0, 0), up);
			Host.Frame(0.02f);
			// One 0.02 s frame moves the bolt 0.2 on each axis, which is 10 units per second. By
			// 0.2 s later it is past x 1000 and hidden, and the same bolt then flies again.
			Assert.Equal(up ? "(999.2, 0.2, 0.0)" : "(999.2, -0.2, 0.0)", bolt.transform.position.ToString());
			Run(0.2f);
			Assert.False(bolt.gameObject.activeSelf);
			Assert.True(bolt.transform.position.x > 1000 && bolt.transform.position.x < 1000.5f);
		}
	}

	[Fact]
	public void LightningFlashesWithThunderAndHidesAfterATenth()
	{
		Lighting flash = Scenes.Add<Lighting>("flash");
		flash.img = flash.gameObject.AddComponent<Image>();
		flash.lightSprite = Scenes.Sprites("flash0", "flash1", "flash2");
		Host.Frame(0.02f);
		Assert.Equal(0, flash.img.color.a);
		Run(2.9f);
		Assert.Empty(Host.played);
		// The flash comes soon after 2.9 s, so up to ten more frames run. It holds at full alpha
		// at 0.06 s and clears by 0.12 s, with one thunder clip logged.
		for (int i = 0; i < 10 && flash.img.color.a == 0; i++)
			Host.Frame(0.02f);
		Assert.Equal(1, flash.img.color.a);
		Assert.Contains(flash.img.sprite, flash.lightSprite);
		Assert.Contains(Host.played.Single(), new[] { "Island___Lightning_02c", "Island___Lightning_03d" });
		Run(0.06f);
		Assert.Equal(1, flash.img.color.a);
		Run(0.06f);
		Assert.Equal(0, flash.img.color.a);
	}

	[Fact]
	public void LightShowsAndLabelFadesIn()
	{
		LightShow show = Scenes.Add<LightShow>("light");
		show.img = show.gameObject.AddComponent<Image>();
		show.gameObject.SetActive(false);
		show.ShowMe(Vector3.zero);
		Assert.True(show.gameObject.activeSelf);
		Assert.Equal(0, show.img.color.a);
		show.ChangeTrans(0.4f);
		Assert.Equal(0.4f, show.img.color.a);

		Text label = Scenes.Add<Text>("label");
		LabelFade fade = label.gameObject.AddComponent<LabelFade>();
		Host.Frame(0.02f);
		fade.ShowLabel("Well done");
		Assert.Equal("Well done", label.text);
		Run(0.36f);
		Assert.InRange(label.color.a, 0.3f, 0.7f);
		Run(0.36f);
		Assert.Equal(1, label.color.a);
	}

	[Fact]
	public void SmallBehavioursHideLetRaysThroughAndOpenThePromo()
	{
		Hide hide = Scenes.Add<Hide>("hide");
		hide.HideMe();
		Assert.False(hide.gameObject.activeSelf);
		Assert.False(Scenes.Add<GraphicIgnoreRaycast>("overlay").IsRaycastLocationValid(new Vector2(5, 5), null));
		Host.opened.Clear();
		Scenes.Add<Dynomite>("promo").LoadDynomite();
		Assert.Equal(new[] { "http://promo.example/php/open.php?id=72" }, Host.opened);
	}
}
