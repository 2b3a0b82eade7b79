using Xunit;

public class EffectTests {

	const string OneSecond = "load Level 1\nwait 0.98\n";

	[Fact]
	public void GroundTurnsAboutUpAtItsSpeed () {
		Assert.Contains ("Ground turned (0.0, 10.0, 0.0)", Start.Last (OneSecond));
	}

	[Fact]
	public void MoveByAndRotateMoveAndTurnTheirObjectBySecond () {
		string shown = Start.Last (OneSecond);
		Assert.Contains ("MoveBy at (0.0, 0.0, 2.0)", shown);
		Assert.Contains ("Rotate turned (0.0, 45.0, 0.0)", shown);
	}

	[Fact]
	public void FlyOutPlaysItsAnimationAndGoesTwoSecondsLater () {
		string shown = Start.Last ("load Level 1\nclick SOMobileFXFlyOutGUI.FlyOutEnded\nwait 1.9\n");
		Assert.Contains ("FlyOutAnim playing\n  FlyOut\n", shown);
		Assert.DoesNotContain ("FlyOut\n", Start.Last ("load Level 1\nclick SOMobileFXFlyOutGUI.FlyOutEnded\nwait 2\n"));
	}
}
