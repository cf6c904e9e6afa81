/*
 * Plain data holders for the UI: a list wrapper and one function-block specification record whose
 * fields are all strings.
 */
using System.Collections.Generic;

namespace MotionFBManager.UI
{
	public class FBLibrariesList
	{
		public FBLibrariesList()
		{
			// Item starts as an empty list rather than null, so callers can add entries at once.
			// The setter can still replace it or set it to null.
			Item = new System.Collections.Generic.List<FBSpecificationData>();
		}
		public List<FBSpecificationData> Item
		{
			get;set;
		}
	}

	public class FBSpecificationData
	{
		/// <summary>
		/// Every field starts empty rather than null, so readers need no null checks unless a
		/// caller assigns null later.
		/// </summary>
		public FBSpecificationData()
		{
			FBName = string.Empty ;
			LibraryName = string.Empty ;
			StepCount = string.Empty ;
			UserFbSize = string.Empty ;
			FBType = string.Empty ;
			FBKind = string.Empty ;
			Function = string.Empty ;
			Discription = string.Empty ;
		}
		public string FBName
		{
			get;set;
		}
		public string LibraryName
		{
			get;set;
		}
		public string StepCount
		{
			get;set;
		}
		public string UserFbSize
		{
			get;set;
		}
		public string FBType
		{
			get;set;
		}
		public string FBKind
		{
			get;set;
		}
		public string Function
		{
			get;set;
		}
		public string Discription
		{
			get;set;
		}
	}
}
