// Stand-in for the outside library "Connection": its helpers for the demo program.
using System;
using System.Collections;
using System.Reflection;
using System.Text;

namespace Connection
{
    public static class GlobalFunction
    {
        /// <summary>
        /// Whether BLE can be used. This stand-in is the BLE API, so it always can.
        /// </summary>
        public static bool WinRT_API_Support => true;

        /// <summary>
        /// Writes each public property and field of obj as "name: value" on its own line, indented
        /// by level. Other objects are written member by member, collections item by item, or only
        /// as their count when countOnly.
        /// </summary>
        public static void PrintAllProperties(object obj, ref StringBuilder sb, string name = null, int level = 0, bool countOnly = false)
        {
            string indent = new string(' ', level * 2);
            Type type = obj?.GetType();
            if (obj == null || type.IsPrimitive || type.IsEnum || obj is string || obj is decimal || obj is DateTime || obj is DateTimeOffset || obj is TimeSpan)
            {
                sb.AppendLine($"{indent}{name}: {obj}");
                return;
            }
            if (obj is IEnumerable items)
            {
                int count = 0;
                foreach (object item in items)
                {
                    if (!countOnly)
                    {
                        PrintAllProperties(item, ref sb, $"{name}[{count}]", level, countOnly);
                    }
                    count++;
                }
                if (countOnly)
                {
                    sb.AppendLine($"{indent}{name}: Count = {count}");
                }
                return;
            }
            if (name != null)
            {
                sb.AppendLine($"{indent}{name}:");
                level++;
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0)
                {
                    PrintAllProperties(property.GetValue(obj), ref sb, property.Name, level, countOnly);
                }
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                PrintAllProperties(field.GetValue(obj), ref sb, field.Name, level, countOnly);
            }
        }
    }
}
