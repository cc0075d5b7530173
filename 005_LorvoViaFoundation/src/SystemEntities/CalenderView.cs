namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Date: 22 Oct 2019 Defines various views of calender
    /// </summary>
    public enum CalenderView
    {
        /// <summary>
        /// Day View
        /// </summary>
        Day = 1,

        /// <summary>
        /// 7 Days View
        /// </summary>
        Week = 2,

        /// <summary>
        /// Mon - Fri View
        /// </summary>
        WorkWeek = 3,

        /// <summary>
        /// 30 Days View
        /// </summary>
        Month = 4
    }
}
