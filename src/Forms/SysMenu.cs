/*
 * Holds one menu entry read from an XML element's attributes: name, form, assembly, class, code,
 * mode, closebox and parameter, each left as empty text or false when missing. FrmMain builds one
 * entry per tree node. It loads Class from Assembly, chooses how to open the form by Mode, and
 * uses ID to find a window that is already open.
 */
using System.Xml;
using XFrame.Util;

namespace XFrame.Win.Forms
{
    /// <summary>
    /// 用户菜单
    /// </summary>
    public class SysMenu
    {
        private string _name = "", _form = "", _assembly = "", _class = "", _code = "", _mode="", _parameter = "";
        private bool _closeBox = false;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 窗体名称
        /// </summary>
        public string Form
        {
            get { return _form; }
            set { _form = value; }
        }

        /// <summary>
        /// 程序集名称
        /// </summary>
        public string Assembly
        {
            get { return _assembly; }
            set { _assembly = value; }
        }

        /// <summary>
        /// 类名
        /// </summary>
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }


        /// <summary>
        /// 代码
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }


        /// <summary>
        /// 打开方式
        /// </summary>
        public string Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        public string Parameter
        {
            get
            {
                return _parameter;
            }
            set
            {
                _parameter = value;
            }
        }

        public bool CloseBox
        {
            get
            {
                return _closeBox;
            }
            set
            {
                _closeBox = value;
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            // Recomputed on every read by joining Name, Assembly, Class and Parameter with no
            // separator and passing the result to Coder.EncryptByMD5; for example, Name Orders,
            // Class Shell.FrmOrder, and empty Assembly and Parameter join to OrdersShell.FrmOrder.
            // Entries that differ only in Parameter therefore open separate windows.
            get { return Coder.EncryptByMD5(string.Format("{0}{1}{2}{3}",Name, Assembly, Class,Parameter)); }
        }

        public SysMenu()
        {
        }

        public SysMenu(XmlNode node)
        {
            _name = GetAttributes(node, "name");
            _form = GetAttributes(node, "form");
            _assembly = GetAttributes(node, "assembly");
            _class = GetAttributes(node, "class");
            _code = GetAttributes(node, "code");
            _mode = GetAttributes(node, "mode");
            // closebox is the only attribute converted, through _c.ToBoolean; the others are kept
            // as raw text.
            _closeBox = _c.ToBoolean(GetAttributes(node, "closebox"));
            _parameter = GetAttributes(node, "parameter");
        }


        protected string GetAttributes(XmlNode node, string attrName)
        {
            if (_v.IsEmpty(node.Attributes[attrName]))
            {
                return "";
            }
            else
            {
                return node.Attributes[attrName].Value;
            }
        }
    }
}
