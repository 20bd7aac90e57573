/*
 * Static helpers: one maps an order status to a number, and one writes an XML document through a
 * DorrinexStreamWriter.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using WeldeVia.Definitions.Enums;

namespace talrolio
{
	public class OffenlegungUtils
	{
	   /// <summary>
	   /// Initial, Processing and unlisted statuses give 0; ProcessingError and FilesInTransfer
	   /// give 1; ProcessingSuccessful gives 4; 32 gives -1.
	   /// </summary>
	   public static int GetNumFromStatus(WeldeVia.Definitions.Enums.AuftragStatus status)
		{
		   if (status == AuftragStatus.Initial)
				return 0;
		   else if (status == AuftragStatus.Processing)
				return 0;
		   else if (status == AuftragStatus.ProcessingError)
				return 1;
			else if (status == AuftragStatus.ProcessingSuccessful)
				return 4;
			else if ((int)status == 32)
				return -1;
			else if (status == AuftragStatus.FilesInTransfer)
				return 1;
			else
				return 0;
		}

		public static void SaveXmlFile(string filepath, XDocument xDoc)
		{
		  // An empty path or a null document writes nothing, and a null path throws on Length.
		  if (filepath.Length > 0 && xDoc != null)
		  {
		  var sw = new DorrinexStreamWriter(filepath);

		  // The writer uses the stream's own settings, so encoding and formatting come from
		  // DorrinexStreamWriter.
		  var xw = XmlWriter.Create(sw, sw.Settings);
		  
		  xDoc.Save(xw); 

		  xw.Flush();
		  xw.Close();

		  sw.Close();

		  }
		}
	}
}
