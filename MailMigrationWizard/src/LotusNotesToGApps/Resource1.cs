namespace LotusNotesToGApps
{
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode()]
    internal class Resource1
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resource1()
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("LotusNotesToGApps.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }
        internal static string FRM_ADV_SETTING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_ADV_SETTING", resourceCulture);
            }
        }
        internal static string FRM_CAL_DATE_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_CAL_DATE_FILTER", resourceCulture);
            }
        }
        internal static string FRM_CONNECTING_TO_DOMINO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_CONNECTING_TO_DOMINO", resourceCulture);
            }
        }
        internal static string FRM_DUPLICATE_CONTACT_FIELDS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_DUPLICATE_CONTACT_FIELDS", resourceCulture);
            }
        }
        internal static string FRM_EXPORT_REPORT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_EXPORT_REPORT", resourceCulture);
            }
        }
        internal static string FRM_JOURNAL_DATE_FILTERS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_JOURNAL_DATE_FILTERS", resourceCulture);
            }
        }
        internal static string FRM_MAIL_DATE_FILTERS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_MAIL_DATE_FILTERS", resourceCulture);
            }
        }
        internal static string FRM_MAIN_FORM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_MAIN_FORM", resourceCulture);
            }
        }
        internal static string FRM_TASK_DATE_FILTERS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("FRM_TASK_DATE_FILTERS", resourceCulture);
            }
        }
        internal static string MSG_APPLY_DATE_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_APPLY_DATE_FILTER", resourceCulture);
            }
        }
        internal static string MSG_APPLY_EMAIL_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_APPLY_EMAIL_FILTER", resourceCulture);
            }
        }
        internal static string MSG_APPLY_JOURNAL_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_APPLY_JOURNAL_FILTER", resourceCulture);
            }
        }
        internal static string MSG_APPLY_TASK_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_APPLY_TASK_FILTER", resourceCulture);
            }
        }
        internal static string MSG_CLOSE_APPLICATION
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_CLOSE_APPLICATION", resourceCulture);
            }
        }
        internal static string MSG_DO_YOU_WANT_TO_CONTINUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_DO_YOU_WANT_TO_CONTINUE", resourceCulture);
            }
        }
        internal static string MSG_ENTER_CHANGED_FOLDER_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_CHANGED_FOLDER_NAME", resourceCulture);
            }
        }
        internal static string MSG_ENTER_DOMAIN_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_DOMAIN_NAME", resourceCulture);
            }
        }
        internal static string MSG_ENTER_PASSWORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_PASSWORD", resourceCulture);
            }
        }
        internal static string MSG_ENTER_SEARCHING_TEXT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_SEARCHING_TEXT", resourceCulture);
            }
        }
        internal static string MSG_ENTER_SERVER_NAME
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_SERVER_NAME", resourceCulture);
            }
        }
        internal static string MSG_ENTER_VALID_DOMAIN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_VALID_DOMAIN", resourceCulture);
            }
        }
        internal static string MSG_ENTER_VALID_SERVER_PASSWORD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_ENTER_VALID_SERVER_PASSWORD", resourceCulture);
            }
        }
        internal static string MSG_MAPPING_SUCCESSFULL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_MAPPING_SUCCESSFULL", resourceCulture);
            }
        }
        internal static string MSG_NSF_ALREADY_PRESENT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_NSF_ALREADY_PRESENT", resourceCulture);
            }
        }
        internal static string MSG_SELECT_DOMINO_MAILBOX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_DOMINO_MAILBOX", resourceCulture);
            }
        }
        internal static string MSG_SELECT_MAPPING_FOLDER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_MAPPING_FOLDER", resourceCulture);
            }
        }
        internal static string MSG_SELECT_NSF_FILE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_NSF_FILE", resourceCulture);
            }
        }
        internal static string MSG_SELECT_PROPERTY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_PROPERTY", resourceCulture);
            }
        }
        internal static string MSG_SELECT_SMTP_FORMAT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_SMTP_FORMAT", resourceCulture);
            }
        }
        internal static string MSG_SELECT_VALID_CSV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_VALID_CSV", resourceCulture);
            }
        }
        internal static string MSG_SELECT_VALID_FILEPATH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("MSG_SELECT_VALID_FILEPATH", resourceCulture);
            }
        }
    }
}
