/*
 * Carries one submitted answer for a question, keyed by QuestionIdentifier and, for grid rows,
 * also by RowId. Each answer kind has its own field, and multi-select choices travel as a list of
 * pairs of option id and checked flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class PortalDocumentAnswer
    {
        [DataMember]
        public Guid QuestionIdentifier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TextAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? IdAnswer { get; set; }

        /// <summary>
        /// Unlike the nullable answer fields, BooleanAnswer cannot be null; false is left out on
        /// serialization and reads back as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool BooleanAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DateAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DateAndTimeAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TimeAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? NumericAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal? DecimalAnswer { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public int? RowId { get; set; }

        /// <summary>
        /// This list has no EmitDefaultValue setting, so it is written even when null.
        /// </summary>
        [DataMember]
        public List<PortalMultiResponseAnswer> MultiResponseAnswers { get; set; }
    }

}
