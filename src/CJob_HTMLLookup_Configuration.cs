using System.Collections.Generic;
using System.Linq;

namespace PrilaTix
{
    /// <summary>Contains configuration settings for an HTMLLookup job.</summary>
    public class CJob_HTMLLookup_Configuration
    {

        /// <summary>Contains configuration settings for an HTMLLookup job.</summary>
        public CJob_HTMLLookup_Configuration()
        {
        }
        // ---------------- SUCCESS CRITERIA ----------------

        // Verify is the URL (MAIN) responds within this # of seconds (s)
        private bool _successCriteria_Verify_MaxResponseTime = true;
        // Verify the URL (MAIN) response code is 200 (OK)
        private bool _successCriteria_Verify_StatusCode_Is_200 = true;
        // Maximum allowed response time
        private int _successCriteria_MaxResponseTime = 60;

        // ---------------- INTERNAL CRITERIA ----------------

        // Obtain an HTMLLookup instance for the main URL
        private string _URL = string.Empty;

        /// <summary>(String) Job URL</summary>
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        // ---------------- DIRECT VERIFICATIONS (FOR MAIN CRITERIA) ----------------

        // On the obtained GET response, verify expected response text (Success Path)
        private string _successCriteria_Verify_ResponseText = string.Empty;

        // On the obtained GET response, verify UNEXPECTED response text (Failure Path)
        private string _failureCriteria_Verify_ResponseText = string.Empty;

        // ---------------- SECONDARY OPTIONS ----------------

        // Should scan for Abusing Words
        private bool _failureCriteria_ScanForAbusingWords = false;
        // Should scan for Spam Words
        private bool _failureCriteria_ScanForSpamWords = false;

        // ---------------- PROPERTIES ----------------

        /// <summary>(Boolean) Verifies if the URL response time is less or equal to settings value</summary>
        public bool SuccessCriteria_Verify_MaxResponseTime
        {
            get { return _successCriteria_Verify_MaxResponseTime; }
            set { _successCriteria_Verify_MaxResponseTime = value; }
        }

        /// <summary>(Boolean) Verifies if the URL response status code is 200</summary>
        public bool SuccessCriteria_Verify_StatusCode_Is_200
        {
            get { return _successCriteria_Verify_StatusCode_Is_200; }
            set { _successCriteria_Verify_StatusCode_Is_200 = value; }
        }

        /// <summary>(String) Verifies that the specified string of text is on the URL response</summary>
        public string SuccessCriteria_Verify_ResponseText
        {
            // Empty by default. Callers decide how an empty string is treated, since no check on
            // it is made here.
            get { return _successCriteria_Verify_ResponseText; }
            set { _successCriteria_Verify_ResponseText = value; }
        }

        /// <summary>(String) Verifies that the specified string of text is not on the URL response</summary>
        public string FailureCriteria_Verify_ResponseText
        {
            get { return _failureCriteria_Verify_ResponseText; }
            set { _failureCriteria_Verify_ResponseText = value; }
        }

        /// <summary>(Boolean) Scans for abusing words on the response. The scanned dictionary can be altered.</summary>
        public bool FailureCriteria_ScanForAbusingWords
        {
            get { return _failureCriteria_ScanForAbusingWords; }
            set { _failureCriteria_ScanForAbusingWords = value; }
        }

        /// <summary>(Boolean) Scans for spam words on the response. The scanned dictionary can be altered.</summary>
        public bool FailureCriteria_ScanForSpamWords
        {
            get { return _failureCriteria_ScanForSpamWords; }
            set { _failureCriteria_ScanForSpamWords = value; }
        }

        /// <summary>(Integer) Maximum allowed response time for the URL</summary>
        public int SuccessCriteria_MaxResponseTime
        {
            // Value is in seconds and defaults to 60. It is only used when
            // SuccessCriteria_Verify_MaxResponseTime is true.
            get { return _successCriteria_MaxResponseTime; }
            set { _successCriteria_MaxResponseTime = value; }
        }

        /// <summary>Copies the configuration to a target HTMLLookup configuration</summary>
        /// <param name="_HTMLLookup_Configuration">A reference to the target HTMLLookup configuration</param>
        public void CopyTo(ref CJob_HTMLLookup_Configuration _HTMLLookup_Configuration)
        {
            // Create the instance if needed
            if (_HTMLLookup_Configuration == null) _HTMLLookup_Configuration = new CJob_HTMLLookup_Configuration();
            // Make required changes to destination
            _HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime = SuccessCriteria_MaxResponseTime;
            _HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime = SuccessCriteria_Verify_MaxResponseTime;
            _HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText = SuccessCriteria_Verify_ResponseText;
            _HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200 = SuccessCriteria_Verify_StatusCode_Is_200;
            _HTMLLookup_Configuration.URL = URL;
            _HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText = FailureCriteria_Verify_ResponseText;
            _HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords = FailureCriteria_ScanForAbusingWords;
            _HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords = FailureCriteria_ScanForSpamWords;
        }

        /// <summary>
        /// Rebuilds the shared variant list from scratch, so edits to DS.list_AbusingWords take
        /// effect only after this runs again. With no enabled words the list ends up empty.
        /// </summary>
        public static void UpdateList_AbusingWords_Variations()
        {
            // Sized for exactly 11 variants per enabled word, matching the eleven Add calls below;
            // if a pattern is added or removed, change the multiplier too.
            AbusingWords_Variations = new List<string>(DS.list_AbusingWords.Count(p => p.Value == true) * 11);

            // Only entries whose value is true are used; a word present but disabled produces no
            // variants. ToDictionary throws if two entries share a key.
            List<string> badWords = DS.list_AbusingWords.Where(p => p.Value == true).ToDictionary(p => p.Key, p => p.Value).Keys.ToList();

            // Add variations

            foreach (string badWord in badWords)
            {
                // Each word is wrapped in delimiters so that matching finds it as a whole token
                // rather than inside a longer word. For the word "abc", this block yields " abc ",
                // " abc.", "*abc*", ">abc<" and seven more.
                AbusingWords_Variations.Add(" " + badWord + " ");
                AbusingWords_Variations.Add(" " + badWord + ".");
                AbusingWords_Variations.Add(" " + badWord + "!");
                AbusingWords_Variations.Add(" " + badWord + "?");
                AbusingWords_Variations.Add(" " + badWord + "*");
                // The asterisk forms catch words that are partly masked or starred in page text.
                AbusingWords_Variations.Add("*" + badWord + " ");
                AbusingWords_Variations.Add("*" + badWord + "*");
                AbusingWords_Variations.Add("-" + badWord + "-");
                // The ">" and "<" forms catch a word sitting directly between HTML tags, as in
                // "<b>abc</b>", where no spaces surround it.
                AbusingWords_Variations.Add(">" + badWord + "<");
                AbusingWords_Variations.Add(" " + badWord + "<");
                AbusingWords_Variations.Add(">" + badWord + " ");
            }
        }

        /// <summary>
        /// The list is static, so it is shared by every configuration instance and is not copied by
        /// CopyTo. It starts empty until UpdateList_AbusingWords_Variations runs.
        /// </summary>
        public static List<string> AbusingWords_Variations = new List<string>();
    }



}
