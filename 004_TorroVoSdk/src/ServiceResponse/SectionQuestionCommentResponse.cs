/*
 * Holds a page of assessment question comments and a MorePages flag. It has no base error state
 * and no contract attributes.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceResponse
{
    public class SectionQuestionCommentResponse

    {
        public SectionQuestionCommentResponse()
        {
            CommentCollection = new List<AssessmentSectionQuestionComment>(); 
        }
        public List<AssessmentSectionQuestionComment> CommentCollection { get; set; }
        public bool MorePages { get; set; }
    }
}
