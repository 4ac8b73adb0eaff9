using System;
using System.IO;
using Xunit;
using Xunit.Abstractions;

public class Scratch
{
	readonly ITestOutputHelper log;
	public Scratch(ITestOutputHelper log) { this.log = log; }

	[Fact]
	public void Explore()
	{
		using Play p = new Play();
		p.Wait(3.1);
		p.Click("singlePlayerNormal");
		p.Click("textarea");
		p.Do("type Alice");
		p.Click("OK");
		p.Click("OK");
		p.Wait(0.5);
		log.WriteLine("rolls " + p.Bowl());
		p.Do("show");
		log.WriteLine(p.Output.ToString());
		log.WriteLine(File.ReadAllText("bowling.sav"));
	}
}
