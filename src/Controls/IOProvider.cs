/*
 * Extends the controls on a form with an IOProperty that binds each control to a named value, then
 * copies values between a control tree and a dictionary or object. Properties are kept per control
 * in a dictionary; GetIOProperty creates one on first read, and FindMatchProperty filters them by
 * Enabled, a non-empty Name and an optional group. SetValues and GetValues walk the child controls
 * depth-first, and their object overloads convert through ClassUtil. Check boxes and radio buttons
 * are mapped between their CheckedValue/UncheckedValue and the Y/N form used with IOUtil. A name
 * containing commas spreads one control across several keys by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using XFrame.Win.Util;

namespace XFrame.Win.Controls {
    /// <summary>
    /// The designer shows an IO setting on every control CanExtend accepts, read and written
    /// through the GetIOProperty/SetIOProperty pair.
    /// </summary>
    [ProvideProperty("IOProperty", typeof(Control))]
    public class IOProvider : Component, IExtenderProvider {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        public IOProvider() {
            InitializeComponent();
        }
        public IOProvider(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }
        private ErrorProvider m_errorProvider = null;
        public ErrorProvider ErrorProvider {
            get {
                // The lookup runs against the container this component is sited in; with several
                // ErrorProviders the last one in the loop is kept, and with no container or no
                // match it stays null, so the next call searches again.
                if (XFrame.Util._v.IsNull(m_errorProvider) && XFrame.Util._v.IsNotNull(Container)) {
                    foreach (Component component in Container.Components) {
                        if (component is ErrorProvider) {
                            m_errorProvider = component as ErrorProvider;
                        }
                    }
                }
                return m_errorProvider;
            }
        }
        /// <summary>
        /// Holds the IOProperty of each extended control, keyed by the control itself.
        /// </summary>
        private Dictionary<Control, IOProperty> m_properties = new Dictionary<Control, IOProperty>();

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DisplayName("IO设定"), Description("读取或设定输入输出规则")]
        public IOProperty GetIOProperty(Control control) {
            IOProperty property = null;
            if (m_properties.ContainsKey(control)) {
                property = m_properties[control];
            }
            // A missing or null entry is replaced by a new IOProperty and stored, so this method
            // always returns a property the designer can edit.
            if (XFrame.Util._v.IsNull(property)) {
                property = new IOProperty();
                SetIOProperty(control, property);
            }
            return property;
        }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DisplayName("IO设定"), Description("读取或设定输入输出规则")]
        public void SetIOProperty(Control control, IOProperty property) {
            // Removing first lets Add act as an overwrite, replacing any earlier property of the
            // same control.
            if (m_properties.ContainsKey(control)) {
                m_properties.Remove(control);
            }
            m_properties.Add(control, property);
        }

        private IOProperty FindMatchProperty(Control control, string group) {
            if (!m_properties.ContainsKey(control)) return null;
            IOProperty property = m_properties[control];
            // Disabled or unnamed properties take no part in value transfer.
            if (XFrame.Util._v.IsNull(property) || !property.Enabled || XFrame.Util._v.IsEmpty(property.Name)) return null;
            // An empty group matches every group; otherwise the group must be equal, e.g. group
            // "A" skips a property whose group is "B" or empty.
            if (XFrame.Util._v.IsNotEmpty(group) && group != property.Group) return null;
            return property;
        }
        /// <summary>
        /// Returns the first control in dictionary order with the exact name and group; here an
        /// empty group does not match other groups.
        /// </summary>
        private Control FindMatchControl(string propertyName, string group) {
            if (XFrame.Util._v.IsEmpty(propertyName)) return null;
            Control control = null;
            foreach (KeyValuePair<Control, IOProperty> kvp in m_properties) {
                if (kvp.Value.Name == propertyName && kvp.Value.Group == group) {
                    control = kvp.Key;
                    break;
                }
            }
            return control;
        }

        #region IExtenderProvider 成员
        /// <summary>
        /// Forms and IOProviders are not offered the IO setting; every other control is.
        /// </summary>
        public bool CanExtend(object extendee) {
            if (extendee is Control && !(extendee is IOProvider) && !(extendee is Form)) return true;
            else return false;
        }
        #endregion
        #region SetValues
        /// <summary>
        /// Every child is visited and then recursed into, even without a matching property, so
        /// controls nested in panels or group boxes are reached.
        /// </summary>
        public void SetValues(Control parent, string group, Dictionary<string, object> values) {
            foreach (Control control in parent.Controls) {
                IOProperty property = FindMatchProperty(control, group);
                if (XFrame.Util._v.IsNotNull(property)) {
                    object value = "";
                    bool hasValue = false;
                    // A comma-separated name builds a list aligned with its names, with null for
                    // blank or absent keys; e.g. Name "A, B" with only B in values gives [null,
                    // values["B"]] and still counts as having a value.
                    if (property.Name.IndexOf(",") >= 0) {
                        string[] arr = property.Name.Split(',');
                        List<object> objs = new List<object>();
                        for (int i = 0; i < arr.Length; i++) {
                            string key = arr[i].Trim();
                            if (XFrame.Util._v.IsNotEmpty(key) && values.ContainsKey(key)) {
                                objs.Add(values[key]);
                                hasValue = true;
                            }
                            else {
                                objs.Add(null);
                            }
                        }
                        value = objs;
                    }
                    else {
                        // An absent key leaves the control untouched rather than clearing it.
                        if (values.ContainsKey(property.Name)) {
                            value = XFrame.Util._c.IfNull(values[property.Name]);
                            hasValue = true;
                        }
                    }
                    if (hasValue) {
                        // The value is split on commas and each part compared with CheckedValue
                        // and UncheckedValue, so a joined value such as "R,G" from GetValues
                        // checks a box whose CheckedValue is "G"; parts that match neither leave
                        // the box unchanged.
                        if (control is RadioButton || control is CheckBox) {
                            foreach (string val in XFrame.Util._c.IfNull(value).Split(',')) {
                                if (val == property.CheckedValue) {
                                    IOUtil.SetValue(control, "Y");
                                }
                                if (val == property.UncheckedValue) {
                                    IOUtil.SetValue(control, "N");
                                }
                            }
                        }
                        else {
                            IOUtil.SetValue(control, value);
                        }
                    }
                }
                SetValues(control, group, values);
            }
        }
        public void SetValues(Control parent, string group, object obj) {
            Dictionary<string, object> values = XFrame.Util.ClassUtil.GetValues(obj);
            SetValues(parent, group, values);
        }
        public void SetValues(Control parent, object obj) {
            SetValues(parent, "", obj);
        }
        public void SetValues(Control parent, Dictionary<string, object> values) {
            SetValues(parent, "", values);
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Fills the caller's dictionary in control order; a repeated name keeps its first value,
        /// except between check boxes and radio buttons, whose values are merged.
        /// </summary>
        private void GetValues(Control parent, string group, Dictionary<string, object> values) {
            foreach (Control control in parent.Controls) {
                IOProperty property = FindMatchProperty(control, group);
                if (XFrame.Util._v.IsNotNull(property)) {
                    object value = IOUtil.GetValue(control);
                    string valueString = XFrame.Util._c.IfNull(value);
                    if (control is RadioButton || control is CheckBox) {
                        // An IOUtil value of "1", or "Y" in any case, counts as checked.
                        if (valueString == "1" || valueString.ToUpper() == "Y") {
                            value = property.CheckedValue;
                        }
                        else {
                            value = property.UncheckedValue;
                        }
                        valueString = XFrame.Util._c.IfNull(value);
                        // Check boxes and radio buttons sharing a name join their values: with two
                        // checked boxes named "Color" whose CheckedValues are "R" and "G", the
                        // first stores "R", the second builds "R,G", removes the key and re-adds
                        // it below without raising the duplicate error.
                        if (values.ContainsKey(property.Name)) {
                            string val2 = XFrame.Util._c.IfNull(values[property.Name]);
                            if (XFrame.Util._v.IsNotEmpty(val2)) {
                                if (XFrame.Util._v.IsEmpty(value)) {
                                    value = val2;
                                }
                                else {
                                    value = val2 + "," + valueString;
                                }
                            }
                            values.Remove(property.Name);
                        }
                    }
                    // The positional split only applies when the control returned a List<object>;
                    // otherwise the whole value is stored under the name as written, commas
                    // included.
                    if (property.Name.IndexOf(",") >= 0 && value is List<object>) {
                        string[] arr = property.Name.Split(',');
                        List<object> objs = (List<object>)value;
                        for (int i = 0; i < arr.Length; i++) {
                            string key = arr[i].Trim();
                            if (XFrame.Util._v.IsNotEmpty(key) && i < objs.Count && XFrame.Util._v.IsNotNull(objs[i])) {
                                // As for other controls, a key already present keeps its first
                                // value and flags this control.
                                if (!values.ContainsKey(key)) {
                                    values.Add(key, objs[i]);
                                }
                                else if (XFrame.Util._v.IsNotNull(ErrorProvider)) {
                                    ErrorProvider.SetError(control, "有相同的属性名称存在");
                                }
                            }
                        }
                    }
                    else {
                        if (!values.ContainsKey(property.Name)) {
                            values.Add(property.Name, value);
                        }
                        else if (XFrame.Util._v.IsNotNull(ErrorProvider)) {
                            // For other controls, a repeated name keeps the first value and flags
                            // this control on the ErrorProvider, when the container holds one.
                            ErrorProvider.SetError(control, "有相同的属性名称存在");
                        }
                    }
                }
                GetValues(control, group, values);
            }
        }
        public Dictionary<string, object> GetValues(Control parent, string group) {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            GetValues(parent, group, dictionary);
            return dictionary;
        }
        public Dictionary<string, object> GetValues(Control parent) {
            return GetValues(parent, "");
        }
        /// <summary>
        /// Collects into a new dictionary, then hands it to ClassUtil.SetValues to copy onto obj.
        /// </summary>
        public void GetValues(Control parent, string group, object obj) {
            Dictionary<string, object> values = GetValues(parent, group);
            XFrame.Util.ClassUtil.SetValues(obj, values);
        }
        public void GetValues(Control parent, object obj) {
            GetValues(parent, "", obj);
        }
        #endregion
    }
}
