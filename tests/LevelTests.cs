using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests {

	const string Level = "load Level 1\n";

	static RCC_CarControllerV3 Car { get { return Start.Find<RCC_CarControllerV3> (); } }

	[Fact]
	public void LevelStartRegistersTheHudAndTurnsOnTheCarsAids () {
		string output = Start.Play (Level);
		Assert.Contains ("ad asked for: Chartboost", output);
		Assert.Same (Start.Find<PopWindows> (), PopWindows.ins);
		Assert.True (Car.ABS && Car.TCS && Car.ESP);
	}

	[Fact]
	public void TimerCountsDownAndFailsTheLevelAtZero () {
		Start.Play (Level);
		PopWindows.ins.myTimer = 150.02f;
		Host.Frame (0.02f);
		Assert.Equal ("2:30", PopWindows.ins.TimerText.text);
		string end = Start.Last (Level + "wait 150\n");
		Assert.Contains ("TimerText: 00:00", end);
		Assert.Contains ("CanLevelfail", end);
	}

	[Fact]
	public void EngineHintShowsOnGasWithTheEngineOff () {
		Assert.Contains ("engineimg", Start.Last (Level + "drive 0.3 0 Off\n"));
		Assert.DoesNotContain ("engineimg", Start.Last (Level + "drive 0.3 0 Off\nengine on\n"));
	}

	static PopWindows Lane (string commands) {
		Start.Play (Level + commands);
		return PopWindows.ins;
	}

	[Fact]
	public void LaneChangesAreJudgedByIndicatorAndSteer () {
		Assert.Equal (1, Lane ("drive 0 0.8 Right\nenter Lane 1\n").points);
		Assert.Equal (1, Lane ("drive 0 -0.8 Left\nenter Lane 2\n").points);
		PopWindows straight = Lane ("drive 0 0.05 Off\nenter Lane 1\n");
		Assert.Equal ((0, 0), (straight.points, straight.Mistakes));
		PopWindows wrong = Lane ("drive 0 0.3 Off\nenter Lane 2\n");
		Assert.Equal ((0, 1), (wrong.points, wrong.Mistakes));
		Assert.Contains ("hint: No Use Of Indicator", Start.Last (Level + "drive 0 0.3 Off\nenter Lane 2\nwait 0.96\n"));
		Assert.DoesNotContain ("hint", Start.Last (Level + "drive 0 0.3 Off\nenter Lane 2\nwait 1\n"));
	}

	[Fact]
	public void IllegalCrossingStopsLaneJudgingForOneSecond () {
		// The first Lane 1 is not judged; the second, once the message has gone, is a mistake.
		string output = Start.Play (Level + "enter Lane 3\ndrive 0 0.3 Off\nenter Lane 1\nwait 1\nenter Lane 1\n");
		Assert.Contains ("Illegal: Illegal Crossing", output);
		Assert.DoesNotContain ("Illegal", Start.Tail (output));
		Assert.Equal (2, PopWindows.ins.Mistakes);
	}

	[Fact]
	public void LightsAreJudgedByColour () {
		string output = Start.Play (Level + "enter Red Halo\nenter Green Halo\nenter Yellow Halo\n");
		Assert.Contains ("hint: Red Light Crossing", output);
		Assert.Contains ("hint: Green Light Crossing", output);
		Assert.Contains ("hint: Yellow Light Crossing", Start.Tail (output));
		Assert.Equal ((1, 1), (PopWindows.ins.points, PopWindows.ins.Mistakes));
	}

	[Fact]
	public void CheckpointsShowOneAfterAnother () {
		string second = Start.Last (Level + "enter CheckPoint 1\n");
		Assert.Contains ("  CheckPoint 2\n", second);
		Assert.DoesNotContain ("  CheckPoint 1", second);
		Assert.DoesNotContain ("  CheckPoint", Start.Last (Level + "enter CheckPoint 1\nenter CheckPoint 2\nenter CheckPoint 3\n"));
	}

	[Fact]
	public void ParkingCompletesTheLevelOnceWithOneAd () {
		int score = PlayerPrefs.GetInt ("PlayerScore");
		string output = Start.Play (Level + "enter Red Halo\nenter Parking\nwait 1\n");
		Assert.Contains ("  CanLevelUp\n  SmisTxt: 1\n  SSisTxt: " + score + "\n", Start.Tail (output));
		Assert.Equal (score + 1200, PlayerPrefs.GetInt ("PlayerScore"));
		Assert.True (!Car.canControl && Car.brakeInput == 500);
		Assert.Single (Regex.Matches (output, "Unity/AppLovin"));
	}

	[Fact]
	public void TheThirtyThirdMistakeFailsTheLevelOnceWithOneAd () {
		string mistakes = string.Concat (Enumerable.Repeat ("enter Red Halo\n", 32));
		Assert.DoesNotContain ("CanLevelfail", Start.Last (Level + mistakes));
		string output = Start.Play (Level + mistakes + "enter Red Halo\nwait 1\n");
		Assert.Contains ("  CanLevelfail\n  FmisTxt: 33\n  FSTxt: " + PlayerPrefs.GetInt ("PlayerScore") + "\n", Start.Tail (output));
		Assert.True (!Car.canControl && Car.brakeInput == 500);
		Assert.Single (Regex.Matches (output, "Unity/AdMob"));
	}

	[Fact]
	public void PauseFreezesTheLevelAndResumeUndoesIt () {
		string paused = Start.Last (Level + "enter Red Halo\nclick PopWindows.Pause\nwait 2\n");
		Assert.Contains ("TimerText: 2:29", paused);
		Assert.Contains ("  CanPause\n  PmisTxt: 1\n  PSisTxt: " + PlayerPrefs.GetInt ("PlayerScore") + "\n", paused);
		Assert.Equal (RigidbodyConstraints.FreezeAll, Car.GetComponent<Rigidbody> ().constraints);
		string resumed = Start.Last (Level + "click PopWindows.Pause\nclick PopWindows.Resume\nwait 2\n");
		Assert.Contains ("TimerText: 2:27", resumed);
		Assert.DoesNotContain ("CanPause", resumed);
		Assert.Equal (RigidbodyConstraints.None, Car.GetComponent<Rigidbody> ().constraints);
	}

	[Fact]
	public void NextMarksTheLevelAndLoadsTheNextAfterADelay () {
		Assert.Contains ("scene: Level 1", Start.Last (Level + "click PopWindows.Next\nwait 2.1\n"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level 1 completed"));
		Assert.Contains ("scene: Level 2", Start.Last (Level + "click PopWindows.Next\nwait 2.2\n"));
		Assert.Contains ("scene: Level Select", Start.Last ("load Level 2\nclick PopWindows.Next\nwait 2.2\n"));
	}

	[Fact]
	public void BackAndRestartLoadTheirScenes () {
		Assert.Contains ("scene: MainMenu", Start.Last (Level + "click PopWindows.Back\n"));
		string restarted = Start.Last (Level + "enter Red Halo\nclick PopWindows.Restart\n");
		Assert.Contains ("scene: Level 1", restarted);
		Assert.Contains ("misTxt: 0", restarted);
		Assert.Same (Start.Find<PopWindows> (), PopWindows.ins);
		Assert.Same (Start.Find<GameController> (), GameController.ins);
	}

	[Fact]
	public void PanelLinksOpenTheirPages () {
		string output = Start.Play (Level + "click PopWindows.Rate\nclick PopWindows.MonsterVS\nclick PopWindows.SpiderBoy\nclick PopWindows.SkullHero\n");
		foreach (string page in new[] { "driving.school", "monster.heroes", "spider.boy", "skullhero" })
			Assert.Contains (page + "\n", output);
	}

	[Fact]
	public void HudShowsMistakesAndTotalScore () {
		Assert.Contains ("TotalScore: " + PlayerPrefs.GetInt ("PlayerScore") + "\n  misTxt: 1\n", Start.Last (Level + "enter Red Halo\n"));
	}
}
