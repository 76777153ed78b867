/*
 * Runs the program with the argument "Jupiter", capturing console output, and checks the printed
 * trace of the screens it walks through.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests : SceneTest
{
	[Fact]
	public void TheStartPlaysTheScreensThrough()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			Assert.Equal(0, Program.Main(new[] { "Jupiter" }));
		}
		finally
		{
			// Restored in finally so that a throwing Main cannot leave later tests writing into
			// this buffer.
			Console.SetOut(console);
		}
		string printed = output.ToString();
		Assert.Contains("Temple of Jupiter", printed);
		Assert.Contains("popup: Failed: Buy Coins failed!; coins 0", printed);
		Assert.Contains("4 parchment_b locked", printed);
		Assert.Contains("scene after the locked level: LevelSelect", printed);
		Assert.Contains("scene: GamePlay, level eagle", printed);
		Assert.Contains("\"Eagle\" best #N, moves 83, Your Time: 2:05 seconds, cup none", printed);
		Assert.Contains("Escape, scene: SelectMap", printed);
	}
}
