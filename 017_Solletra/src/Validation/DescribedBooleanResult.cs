/*
 * Holds a true/false outcome with an optional long and short description. Every constructor and
 * static factory funnels into the three-argument constructor, and the read-write properties let
 * callers change the outcome or its texts after creation.
 */
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;

namespace Solletra.Validation
{
	/// <summary>
	/// A result of describing a case with two descriptions, one short one and one longer.
	/// </summary>
	public class DescribedBooleanResult {
		private bool _value;
		private string _longDescription;
		private string _shortDescription;
		public DescribedBooleanResult (bool value, string longDescription, string shortDescription)
		{
			_value=value;
			_longDescription=longDescription;
			_shortDescription=shortDescription;
		}
		public DescribedBooleanResult (bool value, string longDescription) : this (value, longDescription, null)
		{
		}
		public DescribedBooleanResult (bool b) : this (b, null, null)
		{
		}
		/// <summary>
		/// With no arguments the result counts as a success, so new DescribedBooleanResult().Value
		/// is true and both descriptions are null.
		/// </summary>
		public DescribedBooleanResult() : this (true, null, null)
		{
		}
		public bool Value
		{
			get {return _value;}
			set {_value = value;}
		}
		public string LongDescription
		{
			get {return _longDescription;}
			set {_longDescription = value;}
		}
		public string ShortDescription
		{
			get {return _shortDescription;}
			set {_shortDescription = value;}
		}


		public static DescribedBooleanResult CreateSuccessNullDescriptions ()
		{
			return new DescribedBooleanResult (true, null, null);
		}
		public static DescribedBooleanResult CreateSuccess (string longDescription)
		{
			return new DescribedBooleanResult (true, longDescription, null);
		}
		/// <summary>
		/// A failure built here carries only the long description, and ShortDescription stays null.
		/// </summary>
		public static DescribedBooleanResult CreateFailure (string longDescription)
		{
			return new DescribedBooleanResult (false, longDescription);
		}

	}
	


}
