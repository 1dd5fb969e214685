using UnityEngine.UI;
using Xunit;

public class TitleTests : Game
{
	[Fact]
	public void StartButtonWaitsThenFadesIntoTheTownWithSavedValues ()
	{
		Run ("wait 0.9");
		Assert.False (Get<Button> ("StartButton").interactable);
		Run ("wait 0.2");
		Assert.True (Get<Button> ("StartButton").interactable);
		Run ("press Title LoadMainScene", "wait 1");
		Assert.Equal ("Title", UnityEngine.Engine.SceneName);
		Run ("wait 0.6");
		Assert.Equal ("Main", UnityEngine.Engine.SceneName);
		Assert.Equal ("0", TextOf ("GoldText"));
		Assert.Equal ("0", TextOf ("GemText"));
	}
}
