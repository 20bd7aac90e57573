/*
 * Holds helpers that rewrite order metadata and XBRL documents, while its own order-list methods
 * throw NotImplementedException. UpdateMetadata strips files and currency from a webservice
 * document, turns a commentfile reference into inline comment text and reports the size.
 * UpdateXBRL uses that size to rename a schema reference. CheckRegisterData stamps a registerdata
 * marker into each order's metadata file. No native state is held, so disposal only forwards to
 * the base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Linq;
using System.IO;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System.Text;
using System.Xml.Linq;
using DWTSLE;
using weldevia;

namespace talrolio
{
    public partial class OffenlegungContainer : DorrinexConnectObject, IOffenlegungContainer
	{   
		/// <summary>
		/// Compared by value with the size read from metadata. Only this exact text triggers the
		/// schema rename in UpdateXBRL.
		/// </summary>
		protected string SIZE_VERYSMALL = "smallest";

		public OffenlegungContainer()
		{
		}

		private void ReleaseNative()
		{
		}

		private void DisposeManaged()
		{
		  ReleaseNative();
		}

	  #region IOffenlegungContainer
	  public virtual IAuftrag AddNewAuftrag(ProjektSachgebiet sachgebiet, int A_1, int A_2, int A_3)
	  {
		throw new NotImplementedException("OffenlegungContainer::AddNewAuftrag");
	  }

	  public virtual int SaveAuftrag(IAuftrag auftrag)
	  {  
		throw new NotImplementedException("OffenlegungContainer::SaveAuftrag");
	  }

	  public virtual int RepairAuftrag(IAuftrag auftrag, int A_1)
	  {	
		throw new NotImplementedException("OffenlegungContainer::RepairAuftrag");
	  }

	  public virtual int GetAuftragsBeschreibung(IAuftrag auftrag, ref string beschreibung)
	  {	
		throw new NotImplementedException("OffenlegungContainer::GetAuftragsBeschreibung");
	  }

	  public virtual IList<IAuftrag> GetAuftraege(IDictionary<string,string> variablen)
	  {	
		throw new NotImplementedException("OffenlegungContainer::GetAuftraege");
	  }
	  
	  public virtual uint GetCount() 
	  {
		throw new NotImplementedException("OffenlegungContainer::GetCount");
	  }

	  /// <summary>
	  /// Changes xWebservice in place and returns true in every case. sSize keeps its incoming
	  /// value when metadata or size is missing.
	  /// </summary>
	  [return: MarshalAs(UnmanagedType.U1)]
	  protected bool UpdateMetadata(XElement xWebservice, ref string sSize)
	  {
		XElement xFiles = xWebservice.Element("files");
		if (xFiles != null)
		{
			xFiles.Remove();
		}

		XElement xMetaData = xWebservice.Element("metadata");
		if (xMetaData != null)
		{
			XElement xSize = xMetaData.Element("size");
			if (xSize != null)
			{
				sSize = xSize.Value;
			}

			//remove currency
			XElement xCurrency = xMetaData.Element("currency");
			if (xCurrency != null)
			{
				xCurrency.Remove();	
			}

			//Kommentar als Text wieder hinzufügen wie wenn es über UIControls geschehen währe
			string strComment = "";
			XElement xComment = xMetaData.Element("commentfile");
			if (xComment != null)
			{
		        strComment = xComment.Value;
				xComment.Remove();
			}

			// A comment element is added on every call that finds metadata. It stays empty when no
			// commentfile was named or the named file does not exist.
			XElement xTextComment = new XElement("comment");
			if (!string.IsNullOrEmpty(strComment) && File.Exists(strComment))
			{
				// Read as code page 1252 text, not UTF-8.
				string strText = File.ReadAllText(strComment, Encoding.GetEncoding(1252));
				xTextComment.Value = strText;
			}  
		  
			xMetaData.Add(xTextComment);  
		}

		GC.KeepAlive(this);
		return true;
   }

   [return: MarshalAs(UnmanagedType.U1)]
   protected bool UpdateXBRL(XElement xXBRL, string sSize)
	{
		// Only the first link:schemaRef whose href lacks de-gcd is rewritten, and every .xsd in
		// its value becomes -microbilg.xsd. References to de-gcd schemas are skipped. A missing
		// link or xlink prefix falls back to unqualified names.
		if (sSize == SIZE_VERYSMALL)
		{
			//es kann max. nur einen xsdschemaRef geben, finden und ersetzen
			XNamespace xLinkNs = xXBRL.GetNamespaceOfPrefix("link") ?? XNamespace.None;
			XNamespace xXLinkNs = xXBRL.GetNamespaceOfPrefix("xlink") ?? XNamespace.None;
			foreach (XElement xschemaRef in xXBRL.Elements(xLinkNs + "schemaRef"))
			{
				XAttribute xHRef = xschemaRef.Attribute(xXLinkNs + "href");
				if (xHRef != null)
				{
					const string NULLSCHEMA = "de-gcd";
					if (!xHRef.Value.Contains(NULLSCHEMA))
					{
						xHRef.Value = xHRef.Value.Replace(".xsd", "-microbilg.xsd");
						break;
					}
				}
			} 
		}

		GC.KeepAlive(this);
		return true;
	}

	/// <summary>
	/// Sets the href of the first link:schemaRef that does not contain de-gcd- to sSchemaFile, then
	/// stops. Nothing changes when the root declares neither prefix or only one of them.
	/// </summary>
	protected void ReplaceSchemaRef(XDocument xDocXBRL, string sSchemaFile)
	{ 
		XElement xroot = xDocXBRL.Root;
		XNamespace xLinkNamespace = xroot.GetNamespaceOfPrefix("link");
		XNamespace xXLiknNamespace = xDocXBRL.Root.GetNamespaceOfPrefix("xlink");
		if(xLinkNamespace != null && xXLiknNamespace != null)	    
		{
			const string NULLSCHEMA = "de-gcd-";
			XName xschemaRef = xLinkNamespace + "schemaRef";
			foreach (XElement xschemaRef1 in xDocXBRL.Root.Elements(xschemaRef))
			{ 
				XAttribute xHRef = xschemaRef1.Attribute(xXLiknNamespace + "href");
				if (xHRef != null)
				{
					if (!xHRef.Value.Contains(NULLSCHEMA))
					{
						xHRef.Value = sSchemaFile;	
						break;
					}
				}
			}	
		}

		GC.KeepAlive(this);
	}

	//we need to determinate if the server work with an "old" or with an "updated" XBRL schema
	//we can write such a info here if we place here an element <registerdata> with the value
	//"updateregisterdata" or "oldregisterdata" (we must only add this element)
	[return: MarshalAs(UnmanagedType.U1)]
	protected bool CheckRegisterData(IList<IAuftrag> auftraege)
	{			
	   bool retVal = true;
		
	   foreach(IAuftrag auftrag in auftraege)
	   {
		if (auftrag is IOffenlegung offenlegung)
		{
		  //read a complete document (xml-file)
		  XDocument xDoc = XDocument.Load(offenlegung.MetadataFilePath);
		  XElement xRoot = xDoc.Root;
		  
		  if (xRoot != null)
		  {
			XElement xMetadata = xRoot.Element("metadata");

			if (xMetadata != null)
			{
			  //<revision>true</revision>
			  XElement xRevision = xMetadata.Element("revision");

			  if (xRevision != null)
			  {
				XElement xRegisterdata = xMetadata.Element("registerdata");

				//create if not exist
				if (xRegisterdata == null )
				{
				  xRegisterdata = new XElement("registerdata", "");
				  xMetadata.Add(xRegisterdata);
				}

				if(String.IsNullOrEmpty(xRegisterdata.Value))	//hat noch keinen Wert, dann setzen
				{
					const string boolsrt = "true";				
        			if (xRevision.Value == boolsrt)  
					{
			  			xRegisterdata.Value = "oldregisterdata";
					}
					else
					{
			  			xRegisterdata.Value = "updateregisterdata";
					}
			
			  		//save              
			  		xDoc.Save(offenlegung.MetadataFilePath);	//webservice.xml
				} 
			  }
			}
		  }
		}
	  }
	 
	  GC.KeepAlive(this);
	  return retVal;
	}
  
	/// <summary>
	/// Writes the result through the caller's pointer. Initial and unlisted statuses map to
	/// Empfangen; Processing, ProcessingError and 32 map to Fehler; ProcessingSuccessful maps to
	/// Abgeschlossen.
	/// </summary>
	protected unsafe void MapAuftragStatusToMAStatus(WeldeVia.Definitions.Enums.AuftragStatus eAuftragStatus, MandantenanalyseStatus* eMAStatus)
	{
		switch(eAuftragStatus)
		{
		  case AuftragStatus.Initial :
			*eMAStatus = MandantenanalyseStatus.Empfangen;
			break;
		  case AuftragStatus.Processing :
		  case AuftragStatus.ProcessingError :
		  case (AuftragStatus)32 :
			*eMAStatus = MandantenanalyseStatus.Fehler;
			break;			
		  case AuftragStatus.ProcessingSuccessful:
			*eMAStatus = MandantenanalyseStatus.Abgeschlossen;
			break;
		  default:
			*eMAStatus = MandantenanalyseStatus.Empfangen;
			break;
		}
	}
  
	#endregion

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
		  try
		  {
			DisposeManaged();
		  }
		  finally
		  {
			base.Dispose(true);
		  }
		}
		else
		{
		  try
		  {
			ReleaseNative();
		  }
		  finally
		  {
			base.Dispose(false);
		  }
		}
	}
	}
}
