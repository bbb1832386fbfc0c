/*
 * Plain data holders with no logic. Common carries product identity strings, lists of Sub_product,
 * StrongTable, KindTable and ObjectTable entries, and one FlorTable. Sub_product nests a Hinshu
 * and FlorTable nests a list of Data. Every scalar value is a string, so numbers, dates and flags
 * are stored as text and nothing is checked on assignment. Group is not referenced by the other
 * classes here.
 */
using VELMEDOR.NCFrameWork;
using System;
using System.Collections.Generic;

namespace VELMEDOR.NormeVik
{
	public class Common
	{

		#region Properties
		public string ProductCode { get; set; }
		public string ProductName { get; set; }
		public string GeneconName { get; set; }
		public string SubconName { get; set; }
		public string Version { get; set; }
		public string Date { get; set; }
		public string Comment { get; set; }
		public string SubTotalViewAtCover { get; set; }

		/// <summary>
		/// None of these lists is created by the class, so each one stays null until a caller
		/// assigns it, and anyone reading them must allow for that.
		/// </summary>
		public List<Sub_product> Sub_productList { get; set; }

		public List<StrongTable> StrongTableList { get; set; }

		public List<KindTable> KindTableList { get; set; }

		public List<ObjectTable> ObjectTableList { get; set; }

		/// <summary>
		/// Common holds a single FlorTable rather than a list, and it is also null until it is set.
		/// </summary>
		public FlorTable FlorTable { get; set; }
		#endregion
	}

	public class Sub_product
	{
		#region Properties

		public string groupName { get; set; }
		public string code { get; set; }
		public string name { get; set; }
		public string kanzan { get; set; }
		/// <summary>
		/// Each Sub_product holds at most one Hinshu, which stays null until it is assigned.
		/// </summary>
		public Hinshu Hinshu { get; set; }

		#endregion
	}

	public class Hinshu
	{
		#region Properties
		public string neji { get; set; }
		public string koukyoudo { get; set; }
		public string yousetsu { get; set; }
		#endregion
	}

	public class StrongTable
	{
		#region Properties
		public string Strong { get; set; }
		public string Dm { get; set; }
		public string Enable { get; set; }
		#endregion
	}

	public class KindTable
	{
		#region Properties
		public string Strong { get; set; }
		public string StrongValue { get; set; }
		public string StrongName { get; set; }
		public string Name { get; set; }
		#endregion
	}

	public class ObjectTable
	{
		#region Properties
		public string ObjectName { get; set; }
		public string Name { get; set; }
		public string ViewShift { get; set; }
		#endregion
	}

	public class Group
	{
		#region Properties
		public string symbol { get; set; }
		public string name { get; set; }
		public List<string> objectNameList { get; set; }
		#endregion
	}

	public class FlorTable
	{
		#region Properties
		public string UpperFlor { get; set; }
		public string UnderFlor { get; set; }
		public string UpperMiddleFlor { get; set; }
		public string UnderMiddleFlor { get; set; }
		public string Flor { get; set; }
		public string Foundation { get; set; }
		public string Chikakai { get; set; }
		public List<Data> Datas { get; set; }
		#endregion
	}

	public class Data
	{
		#region Properties
		public string SumFlor { get; set; }
		public string Name { get; set; }
		public string MFlor { get; set; }
		public string NameHold { get; set; }
		#endregion
	}
}
