/*
 * Holds the settings of one input/output binding: whether it is enabled, a group, a name, a title,
 * and the strings that stand for the checked and unchecked states of a check or radio box. The
 * properties are plain wrappers over private fields, and the attributes let a property grid show
 * them. ToString builds a display label from Name and Title.
 */
using System.ComponentModel;
namespace XFrame.Win.Controls
{
    public class IOProperty
    {
        /// <summary>
        /// Each DefaultValue matches the initializer of its backing field below, so a property grid
        /// treats an untouched instance as default. Keep the two in step when changing either.
        /// </summary>
        [Category("UI设定")]
        [DefaultValue(true)]
        [Description("读取或设定IO读写是否有效")]
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }
        [DefaultValue("")]
        [Category("UI设定")]
        [Description("读取或设定IO读写分组")]
        public string Group
        {
            get { return m_group; }
            set { m_group = value; }
        }
        [DefaultValue("")]
        [Category("UI设定")]
        [Description("读取或设定IO读写属性名称")]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        [Category("UI设定")]
        [DefaultValue("")]
        [Description("读取或设定IO读写栏位标题")]
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }
        
        [Category("UI设定")]
        [Description("读取或设定选项勾选时对应值，用于checkbox、radiobox")]
        [DefaultValue("")]
        public string CheckedValue
        {
            get
            {
                return m_checkedValue;
            }
            set
            {
                m_checkedValue = value;
            }
        }
        [Description("读取或设定选项不勾选时对应值，用于checkbox、radiobox")]
        [Category("UI设定")]
        [DefaultValue("")]
        public string UncheckedValue
        {
            get
            {
                return m_uncheckedValue;
            }
            set
            {
                m_uncheckedValue = value;
            }
        }

        private bool m_enabled = true;
        private string m_group = "";
        private string m_name = "";
        private string m_title = "";
        private string m_checkedValue = "";
        private string m_uncheckedValue = "";

        public IOProperty()
        {
        }
        public IOProperty(string name, string title)
        {
            Name = name;
            Title = title;
        }

        /// <summary>
        /// When _v.IsEmpty reports either part empty, the two are joined with no separator.
        /// Otherwise a colon and space separate them: Name "code" and Title "Code" give "code:
        /// Code".
        /// </summary>
        public override string ToString()
        {
            if (XFrame.Util._v.IsEmpty(Name) || XFrame.Util._v.IsEmpty(Title))
            {
                return string.Format("{0}{1}", Name, Title);
            }
            else
                return string.Format("{0}: {1}", Name, Title);
        }
    }
}
