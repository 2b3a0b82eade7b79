using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class EffectTests {

	[Fact]
	public void MoveByAndRotateMoveAndTurnTheirObjectBySecond () {
		GameObject fx = new GameObject ("fx");
		fx.AddComponent<SOmobileFX_MoveBy> ().moveby = new Vector3 (0, 2, 0);
		fx.AddComponent<SOmobileFX_Rotate> ().rotation = new Vector3 (0, 0, 90);
		for (int i = 0; i < 50; i++)
			Host.Frame (0.02f);
		Assert.Equal ("(0.0, 2.0, 0.0)", fx.transform.position.ToString ());
		Assert.Equal ("(0.0, 0.0, 90.0)", fx.transform.eulerAngles.ToString ());
	}
}
