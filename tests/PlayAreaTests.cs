using UnityEngine;
using Xunit;

public class PlayAreaTests : Launch
{
	[Fact]
	public void PassedEnvironmentIsHiddenOnceThePlayerIsMoreThan33Past ()
	{
		GameObject player = new GameObject ("player") { tag = "Player" };
		destroyenvironment piece = Add<destroyenvironment> ("Environment(Clone)");
		piece.transform.position = new Vector3 (-43.04f, 0, 0);
		Engine.Frame (0.1f);
		Assert.True (piece.gameObject.activeSelf);
		player.transform.position = new Vector3 (-80, 0, 0);
		Engine.Frame (0.1f);
		Assert.False (piece.gameObject.activeSelf);
	}
}
