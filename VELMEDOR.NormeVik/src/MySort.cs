/*
 * Orders DetailRow objects for IComparer-based sorts, using two app settings that are read again
 * on every comparison. In SumSortItem, digits 1 to 8 pick keys in priority order from a fixed list
 * of property getters. In SumSortDesc, the digit at the same position sets that key's direction.
 * Key values are fetched by reflection and compared as text, decimal or int, and RowNo decides
 * whenever the chosen keys all tie.
 */
using VELMEDOR.NCFrameWork;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace VELMEDOR.NormeVik
{
	public class MySort : IComparer
	{
		private System.Configuration.Configuration _Config;

		private NCPublicFunction PFunc = new NCPublicFunction();

		public MySort(System.Configuration.Configuration Config)
		{
			this._Config = Config;
		}


		int IComparer.Compare(object x, object y)
		{
			// Digit n in SumSortItem selects entry n-1 here; when comment codes tie, the two
			// comment-code keys fall back to the matching entry of sort_item2.
			string[] sort_item = new string[] { "get_KeijyouCD", "get_HantiNo", "get_KeiCD", "get_KyodoCD", "get_LongLength", "get_Honsu", "get_CommentCD", "get_CommentCD2" };
			string[] sort_item2 = new string[] { "get_Comment", "get_Comment2" };

			string SumSortItem = PFunc.GetSettingValue(this._Config.AppSettings.Settings, "SumSortItem");
			string SumSortDesc = PFunc.GetSettingValue(this._Config.AppSettings.Settings, "SumSortDesc");

			// The count is taken before padding, so only the configured digits are walked; the
			// padding keeps indexes into both strings in range for up to eight positions.
			int the_item_num = SumSortItem.Length;
			SumSortItem = SumSortItem.PadRight(8, '0');
			SumSortDesc = SumSortDesc.PadRight(8, '0');

			if ((x == null) || (y == null))
			{
				return 0;
			}

			DetailRow DR_X;
			DetailRow DR_Y;

			DR_X = (DetailRow)x;
			DR_Y = (DetailRow)y;

			Type type_DR_X = DR_X.GetType();
			Type type_DR_Y = DR_Y.GetType();

			string unsorted_item = "12345678"; //ソートしていないアイテム番号
			string sorted_item = ""; // ソートずみのアイテム番号
			int item_num = 0;

			if (the_item_num > 0)
			{
				// An all-zero setting, such as "0" padded to "00000000", keeps the rows in their
				// original RowNo order.
				if (SumSortItem == "00000000")
				{
					return DR_X.RowNo.CompareTo(DR_Y.RowNo);
				}
				for (int i = 0; i < the_item_num; i++)
				{
					item_num = PFunc.ObjectToInt(SumSortItem[i]);
					// Digits outside 1 to 8 or already used are skipped, so "3313" sorts by key 3
					// and then key 1.
					if ((item_num >= 1) && (item_num <= 8) && (sorted_item.IndexOf(item_num.ToString()) < 0))
					{
						sorted_item += item_num.ToString();
						unsorted_item = unsorted_item.Replace(item_num.ToString(), "");
						string GetMethodName = sort_item[item_num - 1];
						int sort_kind = 1;
						string value_X2 = string.Empty;

						// Values are compared y against x, which gives descending order; a
						// SumSortDesc digit of 1 keeps that, and any other digit, including a
						// padding '0', flips the key to ascending.
						if (PFunc.ObjectToInt(SumSortDesc[i]) != 1)
						{
							sort_kind *= (-1);
						}
						string value_X = type_DR_X.GetMethod(GetMethodName).Invoke(DR_X, null).ToString();
						value_X2 = type_DR_Y.GetMethod(GetMethodName).Invoke(DR_Y, null).ToString();
						// On a tie the loop moves on to the next key, except at the last
						// configured position, where RowNo gives a stable order.
						if (value_X2.CompareTo(value_X) == 0)
						{
							if (GetMethodName == "get_CommentCD")
							{
								GetMethodName = sort_item2[0];
								value_X = type_DR_X.GetMethod(GetMethodName).Invoke(DR_X, null).ToString();
								value_X2 = type_DR_Y.GetMethod(GetMethodName).Invoke(DR_Y, null).ToString();
								if (value_X2.CompareTo(value_X) == 0)
								{
									if (i == (the_item_num - 1))
									{
										return DR_X.RowNo.CompareTo(DR_Y.RowNo);
									}
								}
								else
								{
									return sort_kind * value_X2.CompareTo(value_X);
								}
							}
							else if (GetMethodName == "get_CommentCD2")
							{
								GetMethodName = sort_item2[1];
								value_X = type_DR_X.GetMethod(GetMethodName).Invoke(DR_X, null).ToString();
								value_X2 = type_DR_Y.GetMethod(GetMethodName).Invoke(DR_Y, null).ToString();
								if (value_X2.CompareTo(value_X) == 0)
								{
									if (i == (the_item_num - 1))
									{
										return DR_X.RowNo.CompareTo(DR_Y.RowNo);
									}
								}
								else
								{
									return sort_kind * value_X2.CompareTo(value_X);
								}
							}
							else
							{
								if (i == (the_item_num - 1))
								{
									return DR_X.RowNo.CompareTo(DR_Y.RowNo);
								}
							}
						}
						else if ((GetMethodName == "get_LongLength") || (GetMethodName == "get_Honsu"))
						{
							if (PFunc.ObjectToDecimal(value_X2).CompareTo(PFunc.ObjectToDecimal(value_X)) != 0)
							{
								return sort_kind * PFunc.ObjectToDecimal(value_X2).CompareTo(PFunc.ObjectToDecimal(value_X));
							}
							if (i == (the_item_num - 1))
							{
								return DR_X.RowNo.CompareTo(DR_Y.RowNo);
							}
						}
						else if (GetMethodName == "get_HantiNo")
						{
							if (PFunc.ObjectToInt(value_X2).CompareTo(PFunc.ObjectToInt(value_X)) != 0)
							{
								return sort_kind * PFunc.ObjectToInt(value_X2).CompareTo(PFunc.ObjectToInt(value_X));
							}
							if (i == (the_item_num - 1))
							{
								return DR_X.RowNo.CompareTo(DR_Y.RowNo);
							}
						}
						else
						{
							return sort_kind * value_X2.CompareTo(value_X);
						}


					}

				}
			}
			else
			{
				return DR_X.RowNo.CompareTo(DR_Y.RowNo);
			}

			// Reached when the loop ends without returning, for example when the last configured
			// digit was skipped.
			return 0;

		}
	}
}
