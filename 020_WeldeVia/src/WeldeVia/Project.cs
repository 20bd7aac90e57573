/*
 * Holds a ProjektSachgebiet value and an integer exposed as Veranlagungsjahr, both as plain
 * managed values. No native object is involved, so the dispose routine has nothing to release.
 * ProjektName and ProjektKuerzel come from ConvertName and ConvertKuerzel on each read.
 */
using System;
using WeldeVia.Helper;
using Interop.dorrinexfastobjects;

using WeldeVia.Definitions;

namespace weldevia
{
	public partial class Project : DorrinexConnectObject, WeldeVia.Definitions.IProject
	{
		protected WeldeVia.Definitions.ProjektSachgebiet m_prj;
		protected int m_vj;
		
		public Project(WeldeVia.Definitions.ProjektSachgebiet prj, int vj)
		{
			try {
				
				m_prj = prj;
				m_vj = vj;
			}
			catch
			{
				// Release resources already allocated
				base.Dispose(true);
				throw;
			}
		}
		
		private void Project_Dispose_Impl(global::System.Boolean bForce)
		{
		}
		
		private void Project_Dispose_Override(global::System.Boolean disposing)
		{
			Project_Dispose_Impl(disposing);
		}
		
		public virtual global::System.Boolean IsAbstract
		{
			get
			{
				return true;
			}
			
		}
		
		public virtual global::System.String ProjektName
		{
			get
			{
				return ConvertName();
			}
			
		}
		
		public virtual global::System.String ProjektKuerzel
		{
			get
			{
				return ConvertKuerzel();
			}
		}
		
		public virtual WeldeVia.Definitions.ProjektSachgebiet ProjectID
		{
			get
			{
				return m_prj;	
			}
			
		}
		
		public virtual global::System.Int32 Veranlagungsjahr
		{
			get
			{
				return m_vj;	
			}
			
		}
	
	
		/// <summary>
		/// Ignores all three arguments and returns true without loading anything.
		/// </summary>
		public virtual global::System.Boolean LoadMandant(WeldeVia.Definitions.IMandant	mandant , global::System.Int32 	prj , global::System.Int32 	vj)
		{
			bool rc = true;
			return rc;
		}

				
		/// <summary>
		/// Both branches call the empty project routine and then base.Dispose in a finally block.
		/// </summary>
		protected override void Dispose (global::System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					Project_Dispose_Override(true);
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
					Project_Dispose_Override(false);
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
