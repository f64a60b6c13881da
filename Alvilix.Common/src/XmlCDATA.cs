using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Alvilix.Common
{
  /// <summary>
  /// XmlCData - serializable XmlCData element
  /// </summary>
  [Serializable]
  public sealed class XmlCDATA : IXmlSerializable
  {
    /// <summary>
    /// XmlValue
    /// </summary>
    private string elementValue;

    /// <summary>
    /// Default constructor
    /// </summary>
    public XmlCDATA()
    { }

    /// <summary>
    /// Constructor with value
    /// </summary>
    public XmlCDATA(string aValue)
    {
      elementValue = aValue;
    }

    /// <summary>
    /// To string
    /// </summary>
    public override string ToString()
    {
      return elementValue;
    }

    /// <summary>
    /// Return element value
    /// </summary>
    public string Value { get { return elementValue; } }
    #region IXmlSerializable Members

    /// <summary>
    /// Get schema
    /// </summary>
    public XmlSchema GetSchema()
    {
      return null;
    }

    /// <summary>
    /// Read xml
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
      // Reads the element's text content whether or not it was written as CDATA.
      elementValue = reader.ReadElementString();
    }

    /// <summary>
    /// Write xml
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      // CDATA cannot contain "]]>"; XmlWriter's handling of such text decides whether this writes
      // or fails.
      writer.WriteCData(elementValue);
    }
    #endregion
  }
}
