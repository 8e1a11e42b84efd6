/*
 * Reads a whole file as bytes and passes them to SerializerUtils.binaryDerialize; a path that
 * FileUtils reports as missing yields null.
 */
using System.IO;
using Game.DataManager;

namespace Base.Utils
{
    public class NoNameUtil
    {
        public static object loadLocalMsg(string path)
        {
            object b = null;
            if (FileUtils.IsFileExists(path))
            {
                FileStream fs = File.Open(path, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                byte[] buffer = br.ReadBytes((int)fs.Length);
                b = (object)SerializerUtils.binaryDerialize(buffer);
                fs.Close();
            }
            return b;
        }
    }
}
