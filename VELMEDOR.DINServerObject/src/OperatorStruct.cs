/*
 * Serializable holder for operator values, with one get/set property per private field and no
 * logic of its own.
 */
using System;

namespace VELMEDOR.DINServerObject
{
	/// <summary>
	/// OperatorStruct의 요약 설명입니다.
	/// </summary>
	[Serializable]
	public class OperatorStruct
	{
		public string OperatorCD{get{return _operatorCD;}set{_operatorCD = value;}}
		public string OperatorUseID { get { return _operatorUseID; } set { _operatorUseID = value; } }
		public string Name{get{return _name;}set{_name = value;}}
		public string Password{get{return _password;}set{_password = value;}}
		public DateTime LoginDate{get{return _loginDate;}set{_loginDate = value;}}
		public int Second{get{return _second;}set{_second = value;}}
		public int FromDate{get{return _FromDate;}set{_FromDate = value;}}
		public int ToDate{get{return _ToDate;}set{_ToDate = value;}}
		public int MaxGenbCount{get{return _maxGenbCount;}set{_maxGenbCount = value;}}
		public int AtsFlag{get{return _atsFlag;}set{_atsFlag = value;}}
		public string OperatorCompany { get { return _operatorCompany; } set { _operatorCompany = value; } }
		public string OperatorHome { get { return _operatorHome; } set { _operatorHome = value; } }
		public string OperatorTel { get { return _operatorTel; } set { _operatorTel = value; } }

		/// <summary>
		/// Name and Password have no initializer and start as null, while the string fields set to
		/// "" start empty. The int fields start at 0 and _loginDate at DateTime.MinValue, so a
		/// caller must not read an unset Name as an empty string.
		/// </summary>
		private string _name;
		private string _password;
		private DateTime _loginDate;
		private int _second;
		private int _FromDate;
		private int _ToDate;
		private int _maxGenbCount;
		private int _atsFlag;
		private string _operatorCD = "";
		private string _operatorUseID = "";
		private string _operatorCompany = "" ;
		private string _operatorHome = "" ;
		private string _operatorTel = "" ;
		public OperatorStruct()
		{
		}
	}
}
