/*
 * Runs one Saxon XSLT transformation: it loads a stylesheet and an input XML file from a "Saxonica
 * Resources" folder beside the running assembly, compiles the stylesheet, applies it to the input
 * and writes the result to an HTML file in that folder, printing any exception's message instead.
 */
using System;
using Saxon.Api;
using System.Xml;
using System.Reflection;
using System.IO;

namespace SaxonicaXSLTTransformer
{
	class Program
	{
		static void Main(string[] args)
		{
			try
			{
				Saxon.Api.Processor processor = new Saxon.Api.Processor();
				XdmNode source = null;
				XsltCompiler compiler = processor.NewXsltCompiler();
				XsltExecutable executable = null;
				XsltTransformer transform = null;
				XmlDocument xsltDoc = new XmlDocument();
				// A null resolver keeps XmlDocument from fetching external DTDs or entities while
				// loading.
				xsltDoc.XmlResolver = null;
				XmlDocument inputDoc = new XmlDocument();
				inputDoc.XmlResolver = null;
				Serializer serializer = new Serializer();

				string location = Assembly.GetExecutingAssembly().Location;

				// Paths are built from the assembly's folder, so the current working directory
				// does not matter.
				string xsltFile = Path.Combine(Path.GetDirectoryName(location), "Saxonica Resources", "XSLT file.xslt");
				string inputFile = Path.Combine(Path.GetDirectoryName(location), "Saxonica Resources", "Input XML.xml");
				string outputFile = Path.Combine(Path.GetDirectoryName(location), "Saxonica Resources", "HTML Output.html");

				xsltDoc.Load(xsltFile);

				// Generating Source
				source = processor.NewDocumentBuilder().Build(xsltDoc);

				executable = compiler.Compile(source);

				transform = executable.Load();

				inputDoc.Load(inputFile);
				// The transformation starts with the input document node as its context node.
				transform.InitialContextNode = processor.NewDocumentBuilder().Build(inputDoc);

				// Serialize
				serializer.SetOutputFile(outputFile);
				// Recoverable dynamic errors are reported as warnings and the run continues.
				transform.RecoveryPolicy = Saxon.Api.RecoveryPolicy.RecoverWithWarnings;

				// Run Transformation
				try
				{
					transform.Run(serializer);
				}
				finally
				{
					// Closing in finally releases the output file even when Run throws; the
					// exception then reaches the outer catch.
					serializer.Close();
				}
				Console.WriteLine("Please check for the errors present in: " + outputFile);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			// Waits for Enter on both success and failure so the console stays open.
			Console.ReadLine();
		}
	}
}
