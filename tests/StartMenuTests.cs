/*
 * Checks the start menu's buttons and the single Game Music object. That object survives scene
 * changes, plays the hero music on the hero screen and the menu music back on the menus.
 */
using UnityEngine;
using Xunit;

public class StartMenuTests : GameTest {
	[Fact]
	public void PlayGameOpensTheHeroScreen () {
		string screen = Do ("click Play Game");
		Assert.StartsWith ("scene: CharacterGeneration\n", screen);
		Assert.Contains ("label: Points Left:  5\n", screen);
	}

	[Fact]
	public void OptionsClicksDeckBuilderOpensTheDecksQuitGameQuits () {
		string screen = Do ("click Options");
		Assert.StartsWith ("scene: Start Menu\n", screen);
		Assert.Contains ("sound: click\n", screen);
		Assert.StartsWith ("scene: Deck Select Menu\n", Do ("click Deck Builder"));
		Do ("click Back", "click Quit Game");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void OneGameMusicPlaysAcrossScenesAndSwitchesItsClip () {
		GameObject music = GameObject.Find ("Game Music");
		AudioSource source = music.GetComponent<AudioSource> ();
		Assert.Equal ("menu music", source.clip.name);
		Assert.Contains ("sound: hero music\n", Do ("click Play Game"));
		Assert.Same (music, GameObject.Find ("Game Music"));
		// Uses Object's ==, so a destroyed Game Music object would compare equal to null here.
		Assert.False (music == null);
		Assert.Contains ("sound: menu music\n", Do ("click Return"));
		// Moving between menu scenes keeps the menu clip and plays no new music.
		Assert.DoesNotContain ("music", Do ("click Deck Builder", "click Back"));
		// The singleton's instance carries the same AudioSource as the object found by name.
		Assert.Same (source, MyUnitySingleton.GetInstance ().GetComponent<AudioSource> ());
	}
}
