using Xunit;

public class StartTests {

	[Fact]
	public void ShortDriveFromTheMenuEndsWithTheLevelCompletePanel () {
		string output = Start.Play ("click MainMenu.Play\nload Level 1\ndrive 0.5 0.8 Right\nwait 0.5\nenter Lane 1\nenter Parking\n");
		Assert.Contains ("ad asked for: AppLovin", output);
		Assert.Contains ("hint: Correct Use Of Indicator", output);
		Assert.Contains ("  CanLevelUp\n  SmisTxt: 0\n", Start.Last (output));
	}
}
