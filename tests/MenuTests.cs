using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void PlayLoadsInAppPurchaseAndAsksForAppLovin () {
		string shown = Start.Last ("click MainMenu.Play\n");
		Assert.Contains ("ad asked for: AppLovin", shown);
		Assert.Contains ("scene: InAppPurchase", shown);
	}

	[Fact]
	public void LinksOpenTheirPages () {
		string output = Start.Play ("click MainMenu.MoreGames\nclick MainMenu.RateUs\nclick MainMenu.Twitter\n");
		Assert.Contains ("open https://play.google.com/store/apps/developer", output);
		Assert.Contains ("open https://play.google.com/store/apps/details", output);
		Assert.Contains ("open https://twitter.com/", output);
	}

	[Fact]
	public void SettingsSaveTheControlsAndClose () {
		Assert.Contains ("  settings", Start.Last ("click MainMenu.Settings\n"));
		foreach (var (button, control) in new[] { ("Steering", "Steer"), ("Tilt", "Tilt"), ("Touch", "Touch") }) {
			Assert.DoesNotContain ("  settings", Start.Last ("click MainMenu.Settings\nclick MainMenu." + button + "\n"));
			Assert.Equal (control, PlayerPrefs.GetString ("Controls"));
		}
		Assert.DoesNotContain ("  settings", Start.Last ("click MainMenu.Settings\nclick MainMenu.CloseSettings\n"));
	}

	[Fact]
	public void ExitGoesThroughTheRatePromptEitherWay () {
		string now = Start.Last ("click MainMenu.ExitBtn\nclick MainMenu.NowRate\n");
		Assert.Contains ("open https://play.google.com/store/apps/details", now);
		Assert.DoesNotContain ("  rate", now);
		Assert.DoesNotContain ("  exit", now);
		string later = Start.Last ("click MainMenu.ExitBtn\nclick MainMenu.LaterRate\n");
		Assert.Contains ("  exit\n", later);
		Assert.DoesNotContain ("  rate", later);
		Assert.DoesNotContain ("  exit", Start.Last ("click MainMenu.ExitBtn\nclick MainMenu.LaterRate\nclick MainMenu.NoExitBtn\n"));
		string quit = Start.Play ("click MainMenu.ExitBtn\nclick MainMenu.LaterRate\nclick MainMenu.YesExitBtn\nclick MainMenu.Play\n");
		Assert.EndsWith ("the game quits\n", quit);
	}

	[Fact]
	public void VolumeMutesThenUnmutes () {
		Assert.Contains ("Volume: VolOff", Start.Last ("click MainMenu.VolumeTrigger\n"));
		Assert.Equal (0, AudioListener.volume);
		// The menu comes back muted: the icon shows it and one press unmutes.
		Assert.Contains ("Volume: VolOff", Start.Play (""));
		Assert.Contains ("Volume: VolOn", Start.Last ("click MainMenu.VolumeTrigger\n"));
		Assert.Equal (1, AudioListener.volume);
	}
}
