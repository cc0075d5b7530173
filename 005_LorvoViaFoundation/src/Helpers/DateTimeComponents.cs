namespace LorvoVia.Foundation.Helpers
{
	/// <summary>
	/// Parts of the difference between two date-times, as filled by DateHelper.GetDateTimeDifference.
	/// </summary>
	public class DateTimeComponents
	{
		public int Years { get; set; }
		public int Months { get; set; }
		public int Weeks { get; set; }
		public int Days { get; set; }
		public int Hours { get; set; }
		public int Minutes { get; set; }
	}
}
