namespace Newtonsoft.Json.Converters
{
    /// <summary>
    /// The package keeps its IXmlNode internal, so the fragment's node interfaces extend this one; nothing here calls its members.
    /// </summary>
    internal interface IXmlNode
    {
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
