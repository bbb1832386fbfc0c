/*
 * Holds the three string values AM24001–AM24003 in a serializable CMObjectDC subclass. Unlike
 * AM12OPERDC, it overrides no update, delete or existence method and builds no SQL.
 */
using System;
using Npgsql;
using VELMEDOR.NCFrameWork;

namespace VELMEDOR.DINServerObject
{
	#region AM24KAIMDC
	/// <summary>
	/// Database class for AM24KAIM.
	/// </summary>
	[Serializable]
	public class AM24KAIMDC : CMObjectDC
	{
		#region Definition field
			
		private string _AM24001;
		private string _AM24002;
		private string _AM24003;
		public string AM24001
		{
			get{ return _AM24001;}
			set{ _AM24001 = value;}
		}
		public string AM24002
		{
			get{ return _AM24002;}
			set{ _AM24002 = value;}
		}
		public string AM24003
		{
			get{ return _AM24003;}
			set{ _AM24003 = value;}
		}
		#endregion
		
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public AM24KAIMDC()
		{
		}
		#endregion

	}
	#endregion
}
