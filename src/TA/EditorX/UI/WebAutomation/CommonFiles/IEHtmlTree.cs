/*
 * Holds public fields describing a root element, two parallel sets of sub-element and extract-data
 * fields, a status, and a nested instance of the same type. It has no methods, so callers set and
 * read the fields directly.
 */
using System.ComponentModel;
using Licensing;
namespace TA.EditorX.UI.WebAutomation.CommonFiles
{
	[LicenseProvider(typeof(LicenseKeyProvider))]
	public class IEHtmlTree
	{
		public string StrRootElementTagName;

		public string StrRootElementClassName;

		public string StrRootElementId;

		public string StrRootElementName;

		public string StrRootElementSourceIndex;

		public string StrSubElementTagName;

		public string StrSubElementClassName;

		public long LngSubElementChildIndexNo;

		public string StrExtractDataElementTagName;

		public string StrExtractDataElementClassName;

		public long LngExtractDataElementIndexNo;

		/// <summary>
		/// Second set of sub-element and extract-data fields, parallel to the first set.
		/// </summary>
		public string StrSubElementTagName2;

		public string StrSubElementClassName2;

		public long LngSubElementChildIndexNo2;

		public string StrExtractDataElementTagName2;

		public string StrExtractDataElementClassName2;

		public long LngExtractDataElementIndexNo2;

		public HtmlPathStatus StrElementStatus;

		/// <summary>
		/// Links to another instance, so instances can form a chain; nothing here assigns it, so it
		/// starts null.
		/// </summary>
		public IEHtmlTree objHTMLTree_Sub;
	}
}
