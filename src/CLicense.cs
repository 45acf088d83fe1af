using System;
using System.Collections.Generic;
using System.Security;

namespace PrilaTix
{
    /// <summary>
    /// Client of the maker's usage service: each event is posted as a comment on the product
    /// events page through the XML-RPC endpoint named in SSFeatures. Failures are logged by
    /// Util.Make_XMLRPC_MethodCall and otherwise ignored.
    /// </summary>
    public class CLicense
    {
        /// <summary>
        /// Posts one usage event, with optional data such as the site domain.
        /// </summary>
        /// <returns>The service's answer, or "" when the call failed</returns>
        public string PostUsageEventEx(string _eventName, string _eventData = "")
        {
            string _content = SecurityElement.Escape(_eventName + (_eventData.Length > 0 ? " : " + _eventData : "") + " [" + SSFeatures.CodeName.ToString() + "]");
            List<object> _parameters = new List<object>();
            _parameters.Add(SSFeatures.BlogID_CalveNor);
            _parameters.Add(SSFeatures.UserDetails_SGGuestPost_UserID);
            _parameters.Add(SSFeatures.UserDetails_SGGuestPost_Password);
            _parameters.Add(SSFeatures.PostID_ProductEventsCapturePage);
            _parameters.Add("<struct><member><name>content</name><value><string>" + _content + "</string></value></member></struct>");
            return Util.Make_XMLRPC_MethodCall(SSFeatures.URL_XML_RPC, "wp.newComment", _parameters);
        }

        /// <summary>
        /// Posts that an operation was carried out for a site.
        /// </summary>
        public string PostUsageEvent_SuspendedOperation(string _operation, string _siteDomain)
        {
            return PostUsageEventEx("SuspendedOperation_" + _operation, Util.N2S(_siteDomain));
        }
    }
}
