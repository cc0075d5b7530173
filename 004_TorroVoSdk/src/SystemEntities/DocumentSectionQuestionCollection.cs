/*
 * A named list type for section questions, with no added behaviour.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class DocumentSectionQuestionCollection : List<DocumentSectionQuestion>
    {
    }
}
