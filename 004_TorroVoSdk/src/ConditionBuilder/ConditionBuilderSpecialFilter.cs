using System;

namespace TorroVo.Sdk.ConditionBuilder
{
    /// <summary>
    /// Fixed ids of the builder fields that stand for no business object field. They are saved
    /// with the rules, so keep the values fixed.
    /// </summary>
    public static class ConditionBuilderSpecialFilter
    {
        public static readonly Guid AnyRecordFilter = new Guid("ee71d6f3-c768-4943-bbb1-5debf8759859");

        public static readonly Guid FormMode = new Guid("804cfb71-805f-447a-8774-82458d220bfe");

        public static readonly Guid DefaultTeamBusinessUnit = new Guid("ed8b10fe-68ee-4a92-bd66-e7c72bc3dacd");
    }
}
