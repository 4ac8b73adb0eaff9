using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class Scratch
{
	readonly ITestOutputHelper log;
	public Scratch(ITestOutputHelper log) { this.log = log; }

	[Fact]
	public void Explore()
	{
		for (int seed = 1; seed < 4; seed++)
		{
		using Play p = new Play();
		UnityEngine.Random.seed = seed;
		p.Wait(3.1);
		p.Click("vscNormal");
		p.Click("textarea");
		p.Do("type Alice");
		p.Click("OK");
		p.Click("OK");
		string s = "seed " + seed;
		for (int game = 0; game < 3 && !p.Shows("Try Again"); game++)
		{
			p.Bowl(30, true);
			s += " " + LevelScore.totalScore + ":" + Player2Score.totalScore;
			if (p.Shows("Continue")) { p.Click("Continue"); s += " C"; }
		}
		log.WriteLine(s + " " + Game.players[0].sceneUnlock + " " + Time.time);
		}
	}
}
