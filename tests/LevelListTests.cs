using UnityEngine;
using Xunit;

/// <summary>The set and level lists.</summary>
public class LevelListTests
{
	[Fact]
	public void ASetsTilesShowTheirOwnLevelsStars()
	{
		Play.Start("UnlockNow", 1, "WinLevel", 30, "Star21", 3);
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel2", "wait 0.5");
		Assert.Equal(1f, Play.Get<UIProgressBar>("Level2/#0/myUIProgressBar").Value);
		Assert.Equal(0f, Play.Get<UIProgressBar>("Level2/#1/myUIProgressBar").Value);
	}
}
