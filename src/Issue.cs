/*
 * Holds one issue record (ids, category, subcategory, severity, status, rule, ignore flag and
 * listing time) as public fields, marked serializable so whole instances can pass through .NET
 * serialization. The two filling constructors differ only in whether the listing time is supplied.
 */
using System;
using System.Windows.Forms;
namespace PrilaTix
{
    [Serializable]
    public class Issue
    {
        public int IssueId;
        public int LinkID;
        public Issue_MasterCategory MasterCategory;
        public Issue_SubCategory SubCategory;
        public Issue_Severity Severity;
        public Issue_Status Status;
        public Rule_ID RuleId;
        public bool MarkedToIgnore;
        public DateTime ListedOn;
        /// <summary>
        /// The initializer keeps this non-null when the parameterless constructor is used, since
        /// only the other two constructors assign it.
        /// </summary>
        public string VerificationStatusDesc = "";
        public Issue()
        {
        }
        public Issue(int _issueId, int _linkID, Issue_MasterCategory _masterCategory
        , Issue_SubCategory _subCategory, Issue_Severity _Severity, Issue_Status _status, string _verificationStatusDesc
        , bool _markedToIgnore, DateTime _listedOn, Rule_ID _ruleID)
        {
            VerificationStatusDesc = _verificationStatusDesc;
            IssueId = _issueId;
            LinkID = _linkID;
            ListedOn = _listedOn;
            MarkedToIgnore = _markedToIgnore;
            MasterCategory = _masterCategory;
            SubCategory =_subCategory;
            Severity = _Severity;
            Status = _status;
            RuleId = _ruleID;
        }
        /// <summary>
        /// Unlike the constructor above, this one never sets ListedOn, so it stays at
        /// default(DateTime), which is DateTime.MinValue, unless the caller assigns it afterwards.
        /// MarkedToIgnore is false when omitted.
        /// </summary>
        public Issue(int _issueId, int _linkID, Issue_MasterCategory _masterCategory
        , Issue_SubCategory _subCategory, Issue_Severity _Severity, Issue_Status _status, string _verificationStatusDesc
        , Rule_ID _ruleID, bool _markedToIgnore = false)
        {
            VerificationStatusDesc = _verificationStatusDesc;
            IssueId = _issueId;
            LinkID = _linkID;
            MarkedToIgnore = _markedToIgnore;
            MasterCategory = _masterCategory;
            SubCategory = _subCategory;
            Severity = _Severity;
            Status = _status;
            RuleId = _ruleID;
        }
    }
}
