/*
 * Reads and writes public fields of any object by name through reflection on its runtime type, so
 * fields declared on subclasses are reached too.
 */
using System;
using System.Reflection;

namespace Base.Utils
{
    public class ObjRefHelper
    {

        public static FieldInfo[] GetFieldInfos(object obj)
        {
            Type type = obj.GetType();
            return type.GetFields();
        }

        public static object GetFieldValue(object obj, string name)
        {
            Type type = obj.GetType();
            // GetField returns null for an unknown or non-public name, which makes the next call
            // throw.
            FieldInfo fieldInfo = type.GetField(name);
            return fieldInfo.GetValue(obj);
        }

        public static bool SetFieldValue(object obj, string name, object value)
        {
            Type type = obj.GetType();
            FieldInfo fieldInfo = type.GetField(name);
            fieldInfo.SetValue(obj, value);
            return true;
        }

    }
}
