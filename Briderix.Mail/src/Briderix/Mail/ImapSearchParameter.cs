/*
 * One search key for an IMAP search, pairing a criterion with an optional argument and rendering
 * both as command text. Criteria named with a Not prefix map to the protocol's UN keywords, and
 * all others use their enum name in upper case.
 */
using System;

namespace Briderix.Mail
{
        public class ImapSearchParameter
        {
                public ImapSearchParameter()
                {
                }

                public ImapSearchParameter(ImapCriterion criterion, string parameter)
                {
                        this.Criterion = criterion;
                        this.Parameter = parameter;
                }

                public ImapCriterion Criterion
                {
                        get;
                        set;
                }

                public string Parameter
                {
                        get;
                        set;
                }

                /// <summary>
                /// The argument is appended after one space exactly as given, with no quoting, so
                /// it must already be valid command text. A null or empty parameter renders the
                /// keyword alone, so NotSeen with no parameter gives UNSEEN.
                /// </summary>
                public override string ToString()
                {
                        string text = CriterionToString(null);
                        text = text.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        if (Parameter != null && Parameter.Length > 0)
                        {
                                text = text + " " + Parameter;
                        }
                        return text;
                }

                /// <summary>
                /// Builds the same text as ToString(), because the keyword from CriterionToString
                /// is already upper case, so the extra upper-casing there changes nothing.
                /// </summary>
                public virtual string ToString(IFormatProvider provider)
                {
                        string text = CriterionToString(provider);
                        if (Parameter != null && Parameter.Length > 0)
                        {
                                text = text + " " + Parameter;
                        }
                        return text;
                }

                /// <summary>
                /// Only the six negated criteria need explicit text, because their protocol keyword
                /// differs from their enum name; any other member renders as its own name
                /// upper-cased.
                /// </summary>
                private string CriterionToString(IFormatProvider provider)
                {
                        switch (Criterion)
                        {
                        case ImapCriterion.NotAnswered:
                                return "UNANSWERED";
                        case ImapCriterion.NotDeleted:
                                return "UNDELETED";
                        case ImapCriterion.NotDraft:
                                return "UNDRAFT";
                        case ImapCriterion.NotFlagged:
                                return "UNFLAGGED";
                        case ImapCriterion.NotKeyword:
                                return "UNKEYWORD";
                        case ImapCriterion.NotSeen:
                                return "UNSEEN";
                        default:
                                return Criterion.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                        }
                }
        }
}
