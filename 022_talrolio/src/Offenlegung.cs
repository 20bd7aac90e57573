/*
 * Serves order data from a native BOXMLBerichtsFile and from a webservice.xml metadata file that
 * sits next to the content.xml definition file. The metadata root is loaded on first use and
 * cached. AuftragDatum and PeriodeVon read their dates from its metadata element. Most order
 * setters throw NotImplementedException and several getters return fixed values. Save writes the
 * native file back, and disposal releases native state before running base disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.IO;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using DWTSLE;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using weldevia;

namespace talrolio
{
    public unsafe partial class Offenlegung : DorrinexConnectObject, IOffenlegung
	{
	
	  protected string _definitionFile;
	  protected BOXMLBerichtsFile* m_pDefinitionFile = null;

	  //only read webservice.xml once in metadata
	  protected XElement _xWebservice = null;

	  /// <summary>
	  /// Loads only while nothing is cached. A missing file or a rootless document is therefore
	  /// retried on every call, but once a root is cached the file is never reread. Returns null
	  /// when nothing is cached or the root has no metadata child. Malformed XML makes
	  /// XDocument.Load throw out of the caller.
	  /// </summary>
	  protected XElement GetMetadata()
	  {     
		if(_xWebservice == null)
		{
		 
		  if(File.Exists(MetadataFilePath))
		  {
		    XDocument xDoc = XDocument.Load(MetadataFilePath);
		    XElement weberviceroot = xDoc.Root;         
		    if (weberviceroot != null)
		    {
				_xWebservice = weberviceroot;
            }
		  } 
		}

		if(_xWebservice != null)
		{
		   XElement weberviceroot = _xWebservice;
		   XElement metaData = weberviceroot.Element("metadata");
		   GC.KeepAlive(this);
		   return metaData;
		}

		GC.KeepAlive(this);
		return null;
	  }   
	
	  private void DisposeManaged()
	  {
		ReleaseNative();
	  }

	  #region IAuftrag
		public virtual string MessageId
		{
		  get
		  {
			return string.Empty;
		  }		  
		}
		
		public virtual uint AuftragForm
		{
		  get
		  {
			return 1012;
		  }		  
		}
		public virtual string Auftragsname
		{
		  get
		  {
			// Reads the name directly from the native definition file, so m_pDefinitionFile must
			// be non-null before this getter runs.
			string auftragsname = DWTObject.Clone<StringConvert, PtString>(&(m_pDefinitionFile->Auftragsname));
			GC.KeepAlive(this);
			return auftragsname;
		  }
		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual string Auftraggeber
		{
		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual DateTime Termin
		{
		  set
		  {
			throw new NotImplementedException();
		  }
		}

		public virtual AuftragsZeitraum Zeitraum
		{
		  get
		  {
			return AuftragsZeitraum.Jahr;
		  }		  
		}

		/// <summary>
		/// Returns DateTime.MinValue when the metadata, the wjend element or a parsable value is
		/// missing. TryParse uses the current culture. PeriodeVon does the same with wjbegin.
		/// </summary>
		public virtual DateTime AuftragDatum
		{
		  get
		  {
			DateTime dt = DateTime.MinValue;
			XElement xmeta = GetMetadata();
			if (xmeta != null)
			{
			  XElement xElem = xmeta.Element("wjend");
			  if (xElem != null)
			  {
				if (!DateTime.TryParse(xElem.Value, out dt))
				{
				  dt = DateTime.MinValue;
				}
			  }
			}
			GC.KeepAlive(this);
			return dt;
		  }

		  set
		  {
			throw new NotImplementedException();
		  }
		}

		public virtual DateTime PeriodeVon
		{
		  get
		  {
			DateTime dt = DateTime.MinValue;
			XElement xmeta = GetMetadata();
			if (xmeta != null)
			{
			  XElement xElem = xmeta.Element("wjbegin");
			  if (xElem != null)
			  {
				if (!DateTime.TryParse(xElem.Value, out dt))
				{
				  dt = DateTime.MinValue;
				}
			  }
			}
			GC.KeepAlive(this);
			return dt;
		  }

		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual string MandantKurz
		{
		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual IDictionary<uint, String> DataString
		{
		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual IDictionary<uint, double> DataDouble
		{   
		  get
		  {
			return new Dictionary<uint, double>();
		  }		  
		}
		public virtual IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData
		{
		  set
		  {
			throw new NotImplementedException();
		  }
		}
		public virtual Tuple<byte[], byte[]> GetVerarbAuftragDataOnDemand(int A_0)
		{
		  throw new NotImplementedException();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanDelete()
		{
		  return true;
		}
		public virtual ProjektSachgebiet Projekt
		{
		  get
		  {
			return ProjektSachgebiet.Jahresabschluss; //26;
		  }		  
		}
		public virtual byte[] AuftragDat
		{  
		  get
		  {
			return null;
		  }
		  set
		  {}
		}
		public virtual List<IBescheid> Bescheide
		{   
		  get
		  {
			return null;
		  }		  
		}
		#endregion

		#region IOffenlegung
		public virtual string DefinitionFilePath
		{
		  get
		  {
			return _definitionFile;
		  }		  
		}
		
		public virtual string XBRLFilePath
		{
		  get
		  {
			// Replaces every separator-plus-content.xml sequence, so dir/content.xml becomes
			// dir/xbrl.xml with the platform separator. A path without that sequence comes back
			// unchanged, and a null definition path throws NullReferenceException.
			string xbrlFilePath = _definitionFile.Replace(Path.DirectorySeparatorChar + "content.xml", Path.DirectorySeparatorChar + "xbrl.xml");
			GC.KeepAlive(this);
			return xbrlFilePath;
		  }		  
		}
		public virtual string MetadataFilePath
		{
		  get
		  {
			// Same substitution as XBRLFilePath, with webservice.xml. GetMetadata and
			// CheckRegisterData read the file at this path.
			string xbrlFilePath = _definitionFile.Replace(Path.DirectorySeparatorChar + "content.xml", Path.DirectorySeparatorChar + "webservice.xml");
			GC.KeepAlive(this);
			return xbrlFilePath;
		  }		  
		}
		public virtual string ExtensionSchemaFilePath
		{
		  get
		  {
			return "";
		  }		  
		}
		public virtual string ExtensionLabelFilePath
		{
		  get
		  {
			return "";
		  }		  
		}
		public virtual string Warning
		{
		  get
		  {
			return "";
		  }		  
		}
		public virtual string Error
		{
		  get 
		  {
			return "";
		  }		  
		}
		
		//write updates
		public void Save()
		{
		  // Persists through the native definition file, so it needs the same non-null
		  // m_pDefinitionFile as Auftragsname.
		  m_pDefinitionFile->Save();
		  GC.KeepAlive(this);
		}
		#endregion
		
		#region DorrinexConnectObject							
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
		#endregion
		}
}
