/*
 * Checks two things. SimpleJSON.JSON.Parse must return a node whose ToString is compact JSON and
 * must throw a JsonException on cut-off text. GetOrAddComponent must return a component that is
 * already there, or else add one.
 */
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildTests : SceneTest
{
	[Fact]
	public void ParseGivesTheNodeAndThrowsOnMalformedText()
	{
		Assert.Equal("{\"a\":[1,2],\"b\":\"x\"}", SimpleJSON.JSON.Parse("{ \"a\": [1, 2], \"b\": \"x\" }").ToString());
		Assert.ThrowsAny<JsonException>(() => SimpleJSON.JSON.Parse("{\"a\": "));
	}

	[Fact]
	public void GetOrAddComponentFindsOrAdds()
	{
		Text text = Scenes.Add<Text>("label");
		Assert.Same(text, text.GetOrAddComponent<Text>());
		Image image = text.GetOrAddComponent<Image>();
		Assert.Same(image, text.GetComponent<Image>());
	}
}
