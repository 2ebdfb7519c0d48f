// Stands in for the Saxon.Api library, which no registry here serves:
// it hands the work on to .NET's own XSLT 1.0 engine.
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Saxon.Api
{
	public enum RecoveryPolicy { RecoverWithWarnings }

	public class Processor
	{
		public XsltCompiler NewXsltCompiler() { return new XsltCompiler(); }
		public DocumentBuilder NewDocumentBuilder() { return new DocumentBuilder(); }
	}

	public class DocumentBuilder
	{
		public XdmNode Build(XmlNode node) { return new XdmNode { Node = node }; }
	}

	public class XdmNode
	{
		public XmlNode Node;
	}

	public class XsltCompiler
	{
		public XsltExecutable Compile(XdmNode source)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(source.Node);
			return new XsltExecutable { Xslt = xslt };
		}
	}

	public class XsltExecutable
	{
		public XslCompiledTransform Xslt;
		public XsltTransformer Load() { return new XsltTransformer { Xslt = Xslt }; }
	}

	public class XsltTransformer
	{
		public XslCompiledTransform Xslt;
		public XdmNode InitialContextNode;
		/// <summary>
		/// Run never reads this value, so this stub ignores any recovery setting, unlike Saxon,
		/// whose transformer applies its recovery policy.
		/// </summary>
		public RecoveryPolicy RecoveryPolicy;
		public void Run(Serializer serializer) { Xslt.Transform(InitialContextNode.Node, null, serializer.Stream); }
	}

	public class Serializer
	{
		public Stream Stream;
		public void SetOutputFile(string file) { Stream = File.Create(file); }
		public void Close() { Stream.Close(); }
	}
}
