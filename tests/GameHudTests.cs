using UnityEngine;
using Xunit;

public class GameHudTests
{
	const string firstTip = "[Tip: Your character runs slower when running backwards, but can outrun most zombies when running forwards.\n\nPress 't' to show/close tips]";
	const string lastTip = "[Tip: When you use the Nuke, be prepared to defend yourself.\n\nPress 't' to show/close tips]";

	[Fact]
	public void StatusShowsThePlayersCountsTheGunAndTheDefenseItem()
	{
		Play.Game();
		Play.Frames(1);
		// Pairs of icon and value: survivors, zombies killed, health, the active gun (the pistol
		// shows "--"), the defense item's count, then the day label and number.
		Assert.Equal(new[] { "<survivor>", "2", "<zombie>", "0", "<health>", "100", "<pistol>", "--", "<wall>", "3", "Day", "0" },
		             GUI.drawn.GetRange(0, 12));

		PlayerStatus status = Play.Find<PlayerStatus>();
		string[] guns = { "--", "Shotgun", "Sniper", "AK-47", "Rocket" };
		for (int gun = 1; gun < 5; gun++)
		{
			status.SetActiveGun(gun);
			Play.Frames(1);
			// Slot 7 holds the active gun's name, read on the frame after SetActiveGun.
			Assert.Equal(guns[gun], GUI.drawn[7]);
		}
		string[] defenses = { "<wall>", "<barrel>", "<turret>", "<gas can>", "<decoy>", "<nuke>" };
		string[] counts = { "3", "1", "0", "0", "2", "0" };
		for (int defense = 0; defense < 6; defense++)
		{
			status.SetActiveDefense(defense);
			Play.Frames(1);
			// Slots 8 and 9 change together to the chosen defense's icon and its inventory count;
			// the nuke counts 0 until ownsNuke is set, then 1.
			Assert.Equal(new[] { defenses[defense], counts[defense] }, GUI.drawn.GetRange(8, 2));
		}
		status.ownsNuke = true;
		Play.Frames(1);
		Assert.Equal("1", GUI.drawn[9]);
	}

	[Fact]
	public void TipsWrapBothWaysAndTHidesThem()
	{
		Play.Game();
		Play.Frames(1);
		Assert.Contains(firstTip, GUI.drawn);
		Play.Click("Previous Tip");
		Play.Frames(1);
		// Previous from the first tip wraps to the last, and Next from the last wraps back to the
		// first.
		Assert.Contains(lastTip, GUI.drawn);
		Play.Click("Next Tip");
		Play.Frames(1);
		Assert.Contains(firstTip, GUI.drawn);

		Play.Key(KeyCode.T);
		// T hides the tip box together with its buttons, and a second T brings back the same tip.
		Assert.DoesNotContain(firstTip, GUI.drawn);
		Assert.DoesNotContain("(Next Tip)", GUI.drawn);
		Play.Key(KeyCode.T);
		Assert.Contains(firstTip, GUI.drawn);
	}

	[Fact]
	public void EscapeAsksToQuitAndHidesTheTips()
	{
		Play.Game();
		Play.Key(KeyCode.Escape);
		Assert.Contains("[Are you sure you want to quit?]", GUI.drawn);
		Assert.DoesNotContain(firstTip, GUI.drawn);
		Play.Click("No");
		Assert.DoesNotContain("[Are you sure you want to quit?]", GUI.drawn);
		Assert.Null(Application.loadedLevelName);

		Play.Key(KeyCode.Escape);
		Play.Click("Yes");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsWrapTheDefenseItemAndSkipGunsNotOwned()
	{
		Play.Game();
		PlayerStatus status = Play.Find<PlayerStatus>();
		Play.Key(KeyCode.LeftArrow);
		Assert.Equal(5, status.GetActiveDefense());
		Play.Key(KeyCode.RightArrow);
		Assert.Equal(0, status.GetActiveDefense());

		int[] up = { 1, 3, 0 };			// the scene's player owns the pistol, the shotgun and the AK-47
		foreach (int gun in up)
		{
			// Up from the pistol (0) goes to 1, then 3, then wraps to 0, skipping the unowned
			// sniper (2) and rocket (4); Down walks back through 3 and 1.
			Play.Key(KeyCode.UpArrow);
			Assert.Equal(gun, status.GetActiveGun());
		}
		Play.Key(KeyCode.DownArrow);
		Assert.Equal(3, status.GetActiveGun());
		Play.Key(KeyCode.DownArrow);
		Assert.Equal(1, status.GetActiveGun());
	}

	[Fact]
	public void NukeCountsDownFrom300ThenLoadsTheNukeScene()
	{
		Play.Game();
		Play.Find<PlayerStatus>().nukeIsUsed = true;
		Play.Frames(1);
		Assert.Equal(new[] { "Countdown:", "300" }, GUI.drawn.GetRange(6, 2));
		// Play.Wait runs a single frame of that length, and the two waits straddle the end of the
		// countdown, so only the second one loads the nuke scene.
		Play.Wait(299.8f);
		Assert.Null(Application.loadedLevelName);
		Play.Wait(0.2f);
		Assert.Equal("Nuke Scene", Application.loadedLevelName);
	}
}
