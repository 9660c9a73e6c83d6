/*
 * Builds a scene, or the game scene for its sound manager, and checks the captured console,
 * GUI.drawn and where the scene places its GUITexture.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void SoundManagerSwitchesLoopingMusicAndPlaysMoansOverIt()
	{
		Play.Game();
		SoundManager soundMan = GameObject.Find("Sound Manager").GetComponent<SoundManager>();
		soundMan.PlayNightMusic();
		soundMan.PlayRandomShortZombieMoan();
		Assert.Equal("night music", soundMan.audio.clip.name);
		Assert.True(soundMan.audio.loop);
		soundMan.PlayDeadMusic();
		Assert.Equal("dead music", soundMan.audio.clip.name);
		// A one-shot moan leaves the looping clip in place, and \r is stripped so the newline in
		// the match holds where WriteLine ends lines with \r\n.
		Assert.Contains("[sound] night music (loop)\n[sound] short moan", Play.output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void EndScreenPlaysDeadMusicAndItsButtonsLoadTheirLevels()
	{
		Play.Scene(Scenes.End);
		// The dead music is printed while the scene is built, before any frame runs.
		Assert.Contains("[sound] dead music (loop)", Play.output.ToString());
		Play.Frames(1);
		Assert.Equal(new[] { "YOU ARE DEAD", "(New Game)", "(Back To Menu)" }, GUI.drawn);
		Play.Click("New Game");
		Assert.Contains("Loading...", GUI.drawn);
		Assert.Contains("[sound] button click", Play.output.ToString());
		Assert.Equal("LoadingScene", Application.loadedLevelName);

		Play.Scene(Scenes.End);
		Play.Click("Back To Menu");
		Assert.DoesNotContain("Loading...", GUI.drawn);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void InstructionsFitEachPictureToTheScreenThenGoToTheMenu()
	{
		Play.Scene(Scenes.Instructions);
		GUITexture picture = Play.Find<GUITexture>();
		Play.Frames(1);
		Assert.Equal(new Rect(0, 0, 1600, 1200), picture.pixelInset);
		Play.Key(KeyCode.T);
		Assert.Equal("instructions 2", picture.texture.name);
		// Each picture keeps its shape and is centred on 1600 by 1200: a 400-high fit leaves (1200
		// - 400) / 2 = 400 below it, a 600-wide fit (1600 - 600) / 2 = 500 beside it.
		Assert.Equal(new Rect(0, 400, 1600, 400), picture.pixelInset);
		Play.Key(KeyCode.Escape);
		// Escape moves to the next picture just as T does.
		Assert.Equal(new Rect(500, 0, 600, 1200), picture.pixelInset);
		Play.Key(KeyCode.T);
		Play.Key(KeyCode.T);
		Assert.Equal("instructions 5", picture.texture.name);
		Assert.Null(Application.loadedLevelName);
		Play.Key(KeyCode.T);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TitleIsCentredNearTheTop()
	{
		Play.Scene(Scenes.Title);
		Play.Frames(1);
		Assert.Equal(new Rect(500, 900, 600, 150), Play.Find<GUITexture>().pixelInset);
	}
}
