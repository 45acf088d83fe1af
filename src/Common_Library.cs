/*
 * Declares shared enumerations for scheduled services, jobs, product editions, page content,
 * link-tree nodes and page issues. None sets explicit values, so each member's number is its
 * position counting from zero, and default(T) is always the first member.
 */
namespace PrilaTix {
    /// <summary>
    /// The default value is FTPDownload, not undefined, because undefined is declared last, so an
    /// unset field reads as FTPDownload.
    /// </summary>
    public enum ScheduledServiceType {
        FTPDownload,
        Ping_Monitor,
        Webpage_Monitor,
        CustomCommand_Monitor,
        ServerFiles_Monitoring,
        undefined
    }
    public enum ScheduledServiceStatus {
        ScheduledAtNextInternal,
        Enabled,
        Disabled,
        Paused
    }
    /// <summary>
    /// An uninitialised JobStatus reads as Working, because Working is the first member.
    /// </summary>
    public enum JobStatus {
        Working,
        Idle,
        Scheduled,
        InActive
    }

    public enum WhoIS_RecordType { domain, nameserver, registrar }
    
    public enum Product_Versions { WebSite_Profiler_09_Beta, WebSite_Profiler_Optimizer_09_Beta, WebSite_Profiler_Optimizer_Monitor_09_Beta };

    /// <summary>
    /// Undefined is declared last, so default(ContentType) is HTML_StaticPage rather than
    /// Undefined.
    /// </summary>
    public enum ContentType { HTML_StaticPage, HTML_DynamicPage, File_CSS, File_JS, IMG, Undefined };

    public enum Link_Profile_LinkTree_NodeType { Domain_Root, External_Links, SelfChild, ExternalChild, Broken_Links, External_Resources_Scripts, External_Resources_Stylesheets, External_Resources_Images, Email_Address, File_Links }

    /// <summary>
    /// Each of these four issue enums puts Unassigned first, so a freshly created value stays
    /// Unassigned until it is set.
    /// </summary>
    public enum Issue_MasterCategory { Unassigned, Performance, Server_Security, DHTML_Security, Generic_Issues }
    public enum Issue_SubCategory { Unassigned, Allowed_InSecure_HTTP_Methods, Critical_Information_Disclosure_By_Extra_Header, Information_Disclosure_By_Extra_Header, Sever_Level_Generic_Info, Page_Level_Generic_Info, SEO_Improvement, Best_Practices, Suspected_Vulnerability}
    public enum Issue_Status { Unassigned, OK, Partial_OK, Failed }
    public enum Issue_Severity { Unassigned, Info, Warning, Alert }

    /// <summary>
    /// Members take integer values by position: 0 for Unassigned, 1 for OPTIONS_Method_Exposed, and
    /// so on. Inserting or reordering members shifts the number of every later rule, so add new
    /// rules at the end wherever their numbers are kept.
    /// </summary>
    public enum Rule_ID
    {
        Unassigned,
        OPTIONS_Method_Exposed,
        Information_Disclosure_By_Extra_Header_SERVER,
        Information_Disclosure_By_Extra_Header_XPoweredBy,
        Information_Disclosure_By_Extra_Header_XASP_Net_Version,
        Proxy_Interception,
        Warning_Issues_By_Server,
        Header_Missing_Content_Type,
        CharSet_Not_UTF_8,
        Cache_Control_Not_Defined,
        Cache_Control_Mis_Configuration,
        Content_Generator_Version_Exposed,
        No_Email_Meta_Tag_Missing,
        Rating_Meta_Tag_Missing,
        Keyword_Meta_Tag_Missing,
        Resource_Type_Meta_Tag_Missing,
        Windows_Target_Meta_Tag_Missing,
        Title_Tag_Missing,
        Title_Tag_Too_Long,
        Description_Tag_Missing,
        Description_Too_Long,
        X_Frame_Options_Header_Not_Defined,
        IE_XSS_Protection_Filter_Disabled,
        MIME_Sniffing_Not_Enabled,
        Non_Secure_Authentication_Method,
        MIME_Handling,
        Incorrect_URL_Structure,
        CSP_Policy_Mis_Configuration,
        Alt_Attribute_Missing,
        Meta_Refresh_Tag_Used,
        Too_High_Link_On_Page,
        Robots_File_Missing,
        DOCTYPE_Tag_Not_Defined,
        HTTP_Compression_Not_Enabled,
        Cookie_HTTPOnly_Flag_Missing,
        Cookie_Secure_Flag_Missing,
        Cookie_Domain_Not_Set_Correctly,
        Cross_Domain_Data_Transfer,
        HTTP_FORM_Submission_On_InSecure_Channel,
        Cookie_Path_Not_Set_Correctly,
        Insecure_Scripting_Code,
        HTTP_FORM_InSecure_Attributes
    }
}
