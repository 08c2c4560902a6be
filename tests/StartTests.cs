/*
 * Covers boot routing and the first-run screens. A fresh save goes through the loading scene into
 * the intro comic, while the Tutorial preference sends boot to the lobby instead. The comic
 * advances on timers or can be skipped, and the tutorial comic pages with arrows before it
 * finishes into the lobby. The host's replies to malformed commands are checked as well.
 */
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void FirstRunBootsIntoTheIntroComic()
	{
		Start();
		Assert.Contains("scene: 0_Loading_main", Type("show"));
		Type("wait 3.1");
		Assert.Equal(Scenes.Comic, Application.loadedLevelName);
	}

	[Fact]
	public void AfterTheTutorialBootGoesToTheLobby()
	{
		Start(("Tutorial", 1));
		Type("wait 3.1");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void AWaitOrKeyWithoutItsArgumentIsAnsweredAndTheGameGoesOn()
	{
		Start(("Tutorial", 1));
		// Type adds a newline after each reply: the bad wait, the unknown key, and an empty reply
		// from the valid wait.
		Assert.Equal("bad wait argument: \nbad key argument: Foo\n\n", Type("wait", "key Foo", "wait 3.1"));
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(2, true)]
	public void TitleLabelFollowsLanguage(int language, bool shown)
	{
		Start(("Language", language));
		Assert.Equal(shown, Active("UI_LABEL_GAMENAME"));
	}

	[Fact]
	public void IntroComicPagesOnTimersThenDarkensIntoTheTutorial()
	{
		Start();
		Type("wait 3.1");
		Assert.True(Active("Comic_1"));
		Type("wait 3");
		Assert.True(Active("Comic_2"));
		Assert.False(Active("Comic_1"));
		Type("wait 6");
		Assert.True(Active("Comic_4"));
		Type("wait 3");
		// Three seconds after the last page the black overlay gets its TODARK trigger, and 1.5 s
		// later the tutorial scene is loaded.
		Assert.Contains("TODARK", Shell.Find("Black_Ani").GetComponent<Animator>().triggers);
		Type("wait 1.5");
		Assert.Equal(Scenes.Tutorial, Application.loadedLevelName);
	}

	[Fact]
	public void IntroComicSkips()
	{
		Start();
		Type("wait 3.1", "tap BTN_END");
		Assert.Equal(Scenes.Tutorial, Application.loadedLevelName);
	}

	[Fact]
	public void TutorialComicPagesWithItsButtons()
	{
		Start();
		Type("wait 3.1", "tap BTN_END");
		Assert.Contains("Label_Number: ( 1 / 4 )", Type("show"));
		// There is no left arrow on page 1 and no right arrow on the last page.
		Assert.False(Active("BTN_LEFT"));
		Assert.Contains("Label_Number: ( 2 / 4 )", Type("tap BTN_RIGHT", "show"));
		Assert.True(Active("BTN_LEFT"));
		Assert.Contains("Label_Number: ( 1 / 4 )", Type("tap BTN_LEFT", "show"));
		Type("tap BTN_RIGHT", "tap BTN_RIGHT", "tap BTN_RIGHT");
		Assert.True(Active("Tutorial_4"));
		Assert.False(Active("BTN_RIGHT"));
		Type("tap BTN_END");
		Assert.Equal("Gameplay", Application.loadedLevelName);
		// Finishing the tutorial records it, so a restart with no preferences set still goes to
		// the lobby.
		Start();	// the tutorial is seen: the next start goes to the lobby
		Type("wait 3.1");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}
}
