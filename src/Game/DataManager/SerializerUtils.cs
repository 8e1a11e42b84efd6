/*
 * Reads and writes objects with BinaryFormatter. Reading parses a byte array from memory, using a
 * binder that resolves every serialized type name against the currently executing assembly;
 * writing sends an object to a file path. Both paths log failures instead of throwing.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Zero.ZeroEngine.Base;

namespace Game.DataManager
{
    public class SerializerUtils
    {

        public static object binaryDerialize(byte[] bytes)
        {
            try
            {
                MemoryStream stream = new MemoryStream(bytes);

                BinaryFormatter formatter = new BinaryFormatter();
                // The custom binder ignores the assembly name stored in the stream, so data
                // written by another build can still bind as long as the type's full name exists
                // here.
                formatter.Binder = new UBinder();
                // 避免保存和读取游戏配置的时候客户端版本不匹配
                object obj = formatter.Deserialize(stream);
                stream.Close();
                stream.Dispose();
                return obj;
            }
            catch (Exception e)
            {
                Logger.Error("-binaryDeserialize() 基于二进制反序列化失败:{0}", e.ToString());
            }
            // Reached only after an exception was logged; callers must handle a null result.
            return null;
        }

        public static object jsonDerialize(byte[] bytes)
        {
            return null;
        }

        public static void Serialize( object obj, string savePath)
        {
            if (obj == null)
            {
                Logger.Error("空对象不可进行序列化，指定的保存路径为：{0}", savePath);
                return;
            }
            try
            {
                // FileMode.Create overwrites any existing file at savePath. The directory must
                // already exist, or the exception is caught and logged.
                FileStream fs = new FileStream(savePath, FileMode.Create);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fs, obj);
                fs.Close();
                Logger.Info("序列化对象成功，保存路径：{0}", savePath);
            }
            catch (Exception e)
            {
                Logger.Error("序列化对象失败，指定的保存路径为：{0}；错误信息：{1}", savePath, e.Message);
            }
        }

    }


    public class UBinder : SerializationBinder
    {
        /// <summary>
        /// assemblyName is ignored. GetType returns null when typeName is not found in this
        /// assembly.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            return assembly.GetType(typeName);
        }
    }
}
