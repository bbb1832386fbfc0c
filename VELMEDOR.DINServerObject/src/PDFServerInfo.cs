/*
 * Serializable holder for a server type, login values and a set of directory paths. Each value is
 * exposed through a get/set property over a private field, with no checks or logic. Every string
 * field starts as String.Empty, so a property reads null only if a caller assigns null.
 */
using System;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// PDFServerInfo에 대한 요약 설명입니다.
	/// </summary>
	[Serializable]
	public class PDFServerInfo
	{
        
        /// <summary>
        /// _serverType has no initializer, so it holds the enum's zero value until it is set.
        /// </summary>
        private VELMEDOR.CommonLib.RegistryConst.ServerType	_serverType ;
		public VELMEDOR.CommonLib.RegistryConst.ServerType ServerType 
		{
        
			get{return _serverType;}
			set{_serverType=value;}
		}

        private string _strServer = System.String.Empty;
		public string Server 
		{
        
			get{return _strServer;}
			set{_strServer=value;}
		}
        
        private string _strUserID = System.String.Empty;
		public string UserID 
		{
        
			get{return _strUserID;}
			set{_strUserID=value;}
		}

        private string _strPassword = System.String.Empty;
		public string Password 
		{
        
			get{return _strPassword;}
			set{_strPassword=value;}
		}

        private string _strPDFOutDir = System.String.Empty;
		public string PDFOutDir 
		{
        
			get{return _strPDFOutDir;}
			set{_strPDFOutDir=value;}
		}

        private string _strPDFInDir = System.String.Empty;
		public string PDFInDir 
		{
        
			get{return _strPDFInDir;}
			set{_strPDFInDir=value;}
		}

        private string _strImageDir = System.String.Empty;
		public string ImageDir 
		{
        
			get{return _strImageDir;}
			set{_strImageDir=value;}
		}

        private string _strTempImageDir = System.String.Empty;
		public string TempImageDir 
		{
        
			get{return _strTempImageDir;}
			set{_strTempImageDir=value;}
		}

        private string _strCarDir = System.String.Empty;
		public string CarDir 
		{
        
			get{return _strCarDir;}
			set{_strCarDir=value;}
		}

        private string _strMapDir = System.String.Empty;
		public string MapDir 
		{
        
			get{return _strMapDir;}
			set{_strMapDir=value;}
		}

        /// <summary>
        /// InputDir reads and writes _strInuptDir, the one field whose name differs from its
        /// property's name.
        /// </summary>
        private string _strInuptDir = System.String.Empty;
		public string InputDir 
		{
        
			get{return _strInuptDir;}
			set{_strInuptDir=value;}
		}

		public PDFServerInfo()
		{
			
		}
	}
}
