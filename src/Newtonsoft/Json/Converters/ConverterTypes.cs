using System.Collections.Generic;
using System.Xml;

namespace Newtonsoft.Json.Converters
{
    /// <summary>
    /// The package keeps its IXmlNode internal, so the fragment's node interfaces extend this copy.
    /// </summary>
    internal interface IXmlNode
    {
        XmlNodeType NodeType { get; }

        string LocalName { get; }

        IList<IXmlNode> ChildNodes { get; }

        IList<IXmlNode> Attributes { get; }

        IXmlNode ParentNode { get; }

        string Value { get; set; }

        IXmlNode AppendChild(IXmlNode newChild);

        string NamespaceUri { get; }

        object WrappedNode { get; }
    }

    internal interface IXmlDeclaration : IXmlNode
    {
        string Version { get; }

        string Encoding { get; set; }

        string Standalone { get; set; }
    }

    internal interface IXmlElement : IXmlNode
    {
        void SetAttributeNode(IXmlNode attribute);

        string GetPrefixOfNamespace(string namespaceURI);
    }

    /// <summary>
    /// Local is 0, so an unset mode means Local. RoundtripKind is 3.
    /// </summary>
    public enum JsonDateTimeSerializationMode
    {
        Local = 0,
        Utc = 1,
        Unspecified = 2,
        RoundtripKind = 3,
    }
}
