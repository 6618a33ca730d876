/*
 * Reflection helpers. GetValues copies an object's public readable properties into a dictionary
 * keyed by name, and SetValues writes such a dictionary back with type conversion, so the two can
 * be paired to move values between objects by property name. There are also an inheritance check
 * and a lookup for the entry assembly's title or version.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace XFrame.Util
{
    /// <summary>
    /// 类与反射工具
    /// </summary>
    public static class ClassUtil
    {
        /// <summary>
        /// 程序集信息类型
        /// </summary>
        public enum AssemblyTypeEnum
        {
            Title = 0,

            Version = 1
        }

        /// <summary>
        /// type是否为baseType或继承（实现）自baseType
        /// </summary>
        public static bool CheckInherit(Type type, Type baseType)
        {
            // True when type equals baseType, derives from it, or implements it as an interface.
            return baseType.IsAssignableFrom(type);
        }

        /// <summary>
        /// 读取对象的公共属性，属性名为键
        /// </summary>
        public static Dictionary<string, object> GetValues(object obj)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped, since they need arguments to read.
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    values[property.Name] = property.GetValue(obj, null);
                }
            }
            return values;
        }

        /// <summary>
        /// 按属性名写入对象的公共属性，值转换为属性的类型；空值写入可为空的属性，其他属性保持不变
        /// </summary>
        public static void SetValues(object obj, Dictionary<string, object> values)
        {
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || !values.ContainsKey(property.Name))
                {
                    continue;
                }
                object value = values[property.Name];
                // Nullable properties convert to their underlying type; for example, int? converts
                // as int.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // Values that are already of the target type are assigned as they are.
                if (value != null && type.IsInstanceOfType(value))
                {
                    property.SetValue(obj, value, null);
                }
                else if (_v.IsEmpty(value) && type != typeof(string))
                {
                    // Empty values become null only for reference types and nullable value types,
                    // so a plain int property keeps its value. Strings are excluded here, so a
                    // null value for a string property reaches the last branch and is written as
                    // "".
                    if (!property.PropertyType.IsValueType || type != property.PropertyType)
                    {
                        property.SetValue(obj, null, null);
                    }
                }
                else if (type.IsEnum)
                {
                    // Enums parse from the value's text, which may be a name or a number; an
                    // unknown name throws.
                    property.SetValue(obj, Enum.Parse(type, _c.IfNull(value)), null);
                }
                else
                {
                    // Other types go through Convert.ChangeType; for example, "12" to int gives
                    // 12, while text that doesn't parse throws.
                    property.SetValue(obj, Convert.ChangeType(_v.IsNull(value) ? "" : value, type), null);
                }
            }
        }

        /// <summary>
        /// 入口程序集的标题或版本
        /// </summary>
        public static string GetAssemblyInfo(AssemblyTypeEnum type)
        {
            // Falls back to this library's assembly when there is no entry assembly.
            Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(ClassUtil).Assembly;
            if (type == AssemblyTypeEnum.Version)
            {
                return assembly.GetName().Version.ToString();
            }
            AssemblyTitleAttribute title = Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute)) as AssemblyTitleAttribute;
            // Without a title attribute that has a non-empty title, the assembly's simple name is
            // returned.
            return title != null && _v.IsNotEmpty(title.Title) ? title.Title : assembly.GetName().Name;
        }
    }
}
