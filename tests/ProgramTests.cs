/*
 * Runs the SaxonicaXSLTTransformer entry point with the console redirected, then checks what it
 * prints and the HTML report in the Saxonica Resources folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

public class ProgramTests
{
	static string folder = Path.Combine(AppContext.BaseDirectory, "Saxonica Resources");

	static string Run()
	{
		StringWriter output = new StringWriter();
		// Empty input makes any console read end at once instead of waiting.
		Console.SetIn(new StringReader(""));
		Console.SetOut(output);
		Assembly.Load("SaxonicaXSLTTransformer").EntryPoint.Invoke(null, new object[] { new string[0] });
		return output.ToString();
	}

	[Fact]
	public void WritesReportFromInput()
	{
		string report = Path.Combine(folder, "HTML Output.html");
		Assert.Contains(report, Run());
		string html = File.ReadAllText(report);
		XmlDocument input = new XmlDocument();
		input.Load(Path.Combine(folder, "Input XML.xml"));
		// Each error element's text from the input must appear in the report.
		foreach (XmlNode error in input.SelectNodes("//error"))
			Assert.Contains(error.InnerText, html);
	}

	[Fact]
	public void ReportsMissingInput()
	{
		string input = Path.Combine(folder, "Input XML.xml");
		// Renaming the input away forces the missing-file path; finally renames it back so the
		// other test still finds it.
		File.Move(input, input + ".away");
		try
		{
			Assert.Contains("Could not find file", Run());
		}
		finally
		{
			File.Move(input + ".away", input);
		}
	}
}
