/*
 * Checks that the start button stays off until about a second has passed, and that pressing it
 * fades into Main within 1.6 seconds, where the saved gold of 1500 and 7 gems show as 1.50 K and
 * 7.
 */
using UnityEngine.UI;
using Xunit;

public class TitleTests : Game
{
	[Fact]
	public void StartButtonWaitsThenFadesIntoTheTownWithSavedValues ()
	{
		ES2.Save<double> (1500, "Gold");
		ES2.Save<int> (7, "Gem");
		Run ("wait 0.9");
		Assert.False (Get<Button> ("StartButton").interactable);
		Run ("wait 0.2");
		Assert.True (Get<Button> ("StartButton").interactable);
		Run ("press StartButton", "wait 1");
		Assert.Equal ("Title", UnityEngine.Engine.SceneName);
		Run ("wait 0.6");
		Assert.Equal ("Main", UnityEngine.Engine.SceneName);
		Assert.Equal ("1.50 K", TextOf ("GoldText"));
		Assert.Equal ("7", TextOf ("GemText"));
	}
}
