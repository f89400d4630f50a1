using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the scene and the prefs file, run one at a time.
public class GameTests
{
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Program.Build();
	}

	private static string Run(params string[] inLines)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string line in inLines)
		{
			Program.Frame(line);
		}
		return output.ToString();
	}

	[Fact]
	public void TapLeadsToTheLicenceUntilItIsAgreed()
	{
		Assert.Contains("screen: licence", Run("tap"));
		Assert.Contains("screen: scores", Run("press Agree", ""));
		Program.Build();
		Assert.Contains("screen: scores", Run("tap"));
	}

	[Fact]
	public void LicenceShowsItsTextAndARefusalQuits()
	{
		string shown = Run("tap");
		Assert.Contains("End User Licence Agreement", shown);
		Assert.Contains("You may not copy, sell or change it.", shown);
		Assert.Contains("[Disagree] [Agree]", shown);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("tap\npress Disagree\ntap\n"));
		Program.Main();
		Assert.Equal(2, output.ToString().Split("screen:").Length - 1);
		Assert.False(EULASetting.Accepted);
		Program.Build();
		Assert.Contains("screen: licence", Run("tap"));
	}

	[Fact]
	public void TiltSpeedsTheBallUp()
	{
		Rigidbody ball = Program._Ball.rigidbody;
		Assert.Equal(0, ball.velocity.y);
		Assert.Equal(7, ball.velocity.magnitude, 3);
		Run("tilt 1.2 0.3");
		Assert.Equal(8, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(4, 0, 0);
		Run("tilt 1 0.5");
		Assert.Equal(5, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(0.1f, 0, 0);
		Run("tilt 0.5 0.5");
		Assert.Equal(0.2, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(3, 0, 0);
		Run("");
		Assert.Equal(3, ball.velocity.magnitude, 3);
	}
}
