/*
 * Merges changed answers into a document's full answer list. A changed answer with no Id takes the
 * Id of the first existing answer with the same match id, ignoring case, and with the same grid
 * row when it has one; its checklist items take matching Ids too. The result holds every changed
 * answer, then each existing answer that none of them matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities {

	public class DocumentAnswerCollection : List<DocumentAnswer> {

		public static DocumentAnswerCollection Merge(DocumentAnswerCollection allAnswers, DocumentAnswerCollection changedAnswers) {
			// A null full list gives an empty result, and the changes are dropped; no changes
			// return the same list instance.
			if (allAnswers == null) return new DocumentAnswerCollection();
			if (changedAnswers == null || changedAnswers.Count == 0) return allAnswers;

			foreach (var answer in changedAnswers) {
				DocumentAnswer foundMatchingAnswer;
				if (!answer.Id.HasValue && (foundMatchingAnswer = allAnswers.FirstOrDefault(x =>
							x.DocumentAnswerMatchId.Equals(answer.DocumentAnswerMatchId, StringComparison.InvariantCultureIgnoreCase) &&
							(!answer.GridRowId.HasValue || x.GridRowId.GetValueOrDefault() == answer.GridRowId.GetValueOrDefault())
						)) != null) {
					answer.Id = foundMatchingAnswer.Id;

					if (answer.CheckListAnswers != null) {
						foreach (var item in answer.CheckListAnswers) {
							item.DocumentAnswerId = answer.Id;
							var foundCheckListMatchingAnswers = foundMatchingAnswer.CheckListAnswers.FirstOrDefault(x => x.CheckListAnswerId == item.CheckListAnswerId);
							if (foundCheckListMatchingAnswers != null) {
								item.Id = foundCheckListMatchingAnswers.Id;
								if (foundCheckListMatchingAnswers.Checked == item.Checked) item.Save = false;
							}
						}
					}
				}
			}
			// Example: existing q1 row 1 and q1 row 2, plus a change Q1 row 2, gives the change
			// followed by q1 row 1.
			var saveAnswers = allAnswers.Where(x => !FoundAnswer(x, changedAnswers)).ToList();
			var returnedAnswers = new DocumentAnswerCollection();
			returnedAnswers.AddRange(changedAnswers);
			returnedAnswers.AddRange(saveAnswers);
			return returnedAnswers;
		}

		private static bool FoundAnswer(DocumentAnswer answer, DocumentAnswerCollection documentAnswerCollection) {
			return documentAnswerCollection.FirstOrDefault(x =>
				x.DocumentAnswerMatchId.Equals(answer.DocumentAnswerMatchId, StringComparison.InvariantCultureIgnoreCase) &&
				(!x.GridRowId.HasValue || x.GridRowId.GetValueOrDefault() == answer.GridRowId.GetValueOrDefault())
			) != null;
		}
	}
}
