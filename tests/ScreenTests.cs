/*
 * Checks the character and level selection screens by loading each scene and clicking its buttons
 * by name. Character selection pages through characters 0 to 4 and shows lock, price and unlock
 * controls for a character that is not owned. Buying a character spends the cash stored under
 * StaticVariables.Cash and marks ownership under CharPrefs plus the index. Level selection shows
 * locks from the unlocked count in LevelPrefs and loads GamePlayNew only for an unlocked level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void BrowseCharacters()
	{
		Do("load CharacterSelection");
		// The first character has no previous button, and because it is owned no lock shows.
		Assert.False(Active("Previous"));
		Assert.False(Active("Lock"));
		Do("click NextButtonPressed");
		Assert.Equal("Marco", Text("CharachterName"));
		Assert.True(Active("Charachter1") && !Active("Charachter0"));
		Assert.True(Active("Lock") && Active("PriceTag") && Active("UnlockButton") && Active("Previous"));
		// Three more clicks reach index 4, the last, where Next hides, and four clicks back return
		// to index 0.
		Do("click NextButtonPressed", "click NextButtonPressed", "click NextButtonPressed");
		Assert.False(Active("Next"));
		Assert.Equal(Scenes.CharachterNames[4], Text("CharachterName"));
		Do("click PreviousButtonPressed", "click PreviousButtonPressed", "click PreviousButtonPressed", "click PreviousButtonPressed");
		Assert.False(Active("Previous") || Active("Lock"));
		Assert.True(Active("Next"));
	}

	[Fact]
	public void BuyCharacterWithAndWithoutCash()
	{
		Do("load CharacterSelection", "click NextButtonPressed", "click BuyButtonPressed");
		Assert.True(Active("NotEnoughCashInst"));
		// The not-enough-cash message hides the play, pause and watch video buttons until it is
		// OKed.
		Assert.False(Active("PlayButton") || Active("PauseButton") || Active("UpperWatchVideoButton"));
		Do("click NotEnoughCashInstOkPressed");
		Assert.True(Active("PlayButton") && Active("PauseButton") && Active("UpperWatchVideoButton"));
		Assert.False(Active("NotEnoughCashInst"));

		// Character 1 costs 500, so 600 cash leaves 100. Buying again leaves 100, so an owned
		// character is not charged twice.
		PlayerPrefs.SetInt(StaticVariables.Cash, 600);
		Do("click BuyButtonPressed");
		Assert.Equal(100, PlayerPrefs.GetInt(StaticVariables.Cash));
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.CharPrefs + 1));
		Assert.False(Active("Lock"));
		Do("click BuyButtonPressed");
		Assert.Equal(100, PlayerPrefs.GetInt(StaticVariables.Cash));
	}

	[Fact]
	public void PlayOrGoBack()
	{
		Do("load CharacterSelection", "click NextButtonPressed", "click PlayButtonPressed");
		Assert.True(Active("CharcterLockedInst"));
		Do("click OkButtonCharLockedInstPressed");
		Assert.False(Active("CharcterLockedInst"));
		Get<CharachterSelectionUI>().BackButtonPressed();
		Assert.Equal("MainMenu", SceneManager.requested);
		SceneManager.requested = null;
		// Playing as the owned character 0 leads to a scene with a LevelLockControl.
		Do("click PreviousButtonPressed", "click PlayButtonPressed");
		Assert.NotNull(Get<LevelLockControl>());
	}

	[Fact]
	public void ChooseLevel()
	{
		// With 3 unlocked, levels 1 to 3 show no lock and level 4 does. Choosing level 4 requests
		// no scene, while choosing level 3 sets levelId and loads GamePlayNew.
		PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 3);
		Do("load LevelSelection");
		Assert.False(Active("Lock1") || Active("Lock3"));
		Assert.True(Active("Lock4"));
		Assert.Equal("Mission 10", Text("LevelName10"));
		var ui = Get<LevelSelectionUI>();
		ui.Level4();
		Assert.Null(SceneManager.requested);
		ui.Level3();
		Assert.Equal(3, StaticVariables.levelId);
		Assert.Equal("GamePlayNew", SceneManager.requested);
	}

	[Fact]
	public void NewPlayerOwnsCharacterZeroAndLevelOne()
	{
		// A fresh player is given character 0 and level 1. A stored 5 survives reloading level
		// selection rather than being reset.
		Do("load CharacterSelection", "click PlayButtonPressed");
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.CharPrefs + 0));
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
		Assert.False(Active("Lock1"));
		Assert.True(Active("Lock2"));

		PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 5);
		Do("load LevelSelection");
		Assert.Equal(5, PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
	}
}
