/*
 * Limits which types may be created when a fault tree file is deserialized. For each type name the
 * formatter asks about, BindToType resolves the type and throws SerializationException unless
 * IsAllowed accepts it. IsAllowed checks an array through its element type, and a generic type
 * through its definition and every type argument. Any other type passes only if it is primitive,
 * comes from this program's assembly, or appears in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace TalroTor
{
    /// <summary>
    /// 打开事故树文件时只放行事故树自身保存的类型（本程序的类、它们的列表和集合、颜色、字体、坐标等），
    /// 文件中的其他类型一律拒绝，免得一个文件构造出任意的对象。
    /// </summary>
    class FtaSerializationBinder : SerializationBinder
    {
        #region fields

        /// <summary>
        /// Generic entries are open definitions and are compared against GetGenericTypeDefinition;
        /// the other entries must match exactly. Enums such as FontStyle are listed because
        /// IsPrimitive is false for them.
        /// </summary>
        private static readonly Type[] allowedTypes =
        {
            typeof(string), typeof(decimal), typeof(DateTime), typeof(Guid),
            typeof(Point), typeof(Color), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit),
            typeof(List<>), typeof(HashSet<>), EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition()
        };

        #endregion

        #region methods

        public override Type BindToType(string assemblyName, string typeName)
        {
            // When the name cannot be resolved, Type.GetType returns null, and that case is
            // rejected like a disallowed type.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("事故树文件中有不允许的类型：" + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                // For FtaBasicEvent[], only FtaBasicEvent is checked; nested arrays recurse one
                // level at a time.
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                if (Array.IndexOf(allowedTypes, type.GetGenericTypeDefinition()) < 0)
                {
                    return false;
                }
                // List<FtaMiddleEvent> passes. List<object> fails because object matches none of
                // the three rules, and Dictionary<,> fails because its definition is not listed.
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            return type.IsPrimitive || type.Assembly == typeof(Fta).Assembly || Array.IndexOf(allowedTypes, type) >= 0;
        }

        #endregion
    }
}
