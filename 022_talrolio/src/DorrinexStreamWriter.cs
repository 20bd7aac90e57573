/*
 * Writes text to a file while rewriting German umlauts, ß and the euro sign as XML numeric
 * character references, and the name "Windows-1252" as "ISO-8859-1". The file is opened with
 * Encoding.Default and overwrites any existing file. The class also carries XmlWriterSettings for
 * callers that build an XmlWriter on this stream.
 */
using System;
using System.Text;

using System.Xml;
using System.IO;

namespace talrolio
{
  public class DorrinexStreamWriter : System.IO.StreamWriter
  {
    /// <summary>
    /// Nothing in this class applies these settings itself; they are only stored and exposed
    /// through Settings.
    /// </summary>
    protected XmlWriterSettings _writerSettings;
    public virtual XmlWriterSettings Settings
    {
      get
      {
        return _writerSettings;
      }
      set
      {
        _writerSettings = value;
      }
    }

    /// <summary>
    /// With CloseOutput true, an XmlWriter built from these settings closes this stream when the
    /// writer is closed.
    /// </summary>
    public DorrinexStreamWriter(string path)
    : base(path, false, System.Text.Encoding.Default)
    {
      try
      {
        _writerSettings = new XmlWriterSettings();
        _writerSettings.CloseOutput = true;
        _writerSettings.Encoding = System.Text.Encoding.Default;
        _writerSettings.Indent = true;
        _writerSettings.IndentChars = "  ";

        GC.KeepAlive(this);
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }
    public override void Write(char[] buffer, int index, int count)
    {
      // Only the count characters starting at index are escaped. The count is recomputed because
      // each replacement lengthens the text: "Maß" (3 characters) becomes "Ma&#223;" (8
      // characters).
      if (count > 0)
      {
        // The whole buffer is turned into a string first, and Substring then picks out the
        // requested range.
        string sTmp = new String(buffer);
        sTmp = sTmp.Substring(index, count);
        sTmp = sTmp.Replace("Ä", "&#196;");
        sTmp = sTmp.Replace("Ö", "&#214;");
        sTmp = sTmp.Replace("Ü", "&#220;");
        sTmp = sTmp.Replace("ß", "&#223;");
        sTmp = sTmp.Replace("ä", "&#228;");
        sTmp = sTmp.Replace("ö", "&#246;");
        sTmp = sTmp.Replace("ü", "&#252;");
        sTmp = sTmp.Replace("€", "&#8364;");
        // Replaces the encoding name wherever it appears in the written text, for example inside
        // an XML declaration.
        sTmp = sTmp.Replace("Windows-1252", "ISO-8859-1");
        char[] chOut = sTmp.ToCharArray();
        count = sTmp.Length;
        base.Write(chOut, 0, count);
      }
    }

  }
}
