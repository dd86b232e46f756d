/*
 * A mutable value type grouping three strings.
 */
namespace ValueTriples
{
	internal struct ValueTriple
	{
		public string FirstValue;

		public string SecondValue;

		public string ThirdValue;

		/// <summary>
		/// Sets all three fields together; called on a copy, it leaves the original unchanged.
		/// </summary>
		public void SetValues(string first, string second, string third)
		{
			this.FirstValue = first;
			this.SecondValue = second;
			this.ThirdValue = third;
		}
	}
}
