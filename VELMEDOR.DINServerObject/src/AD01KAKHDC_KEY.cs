/*
 * Serializable pair linking a string Key to one AD01KAKHDC Value.
 */
using System;

namespace VELMEDOR.DINServerObject
{
	[Serializable]
	public class AD01KAKHDC_KEY
	{
		public string Key { get;set; }
		public AD01KAKHDC Value { get;set; }
	}
}
