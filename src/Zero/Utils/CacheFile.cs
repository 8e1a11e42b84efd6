/*
 * Keeps a small JSON cache on disk through one shared instance. InitCacheFile loads it, or writes
 * a fresh one holding only the version when the file is missing, empty or stamped with another
 * version. SetCacheAccount stores an account string and rewrites the whole file, and
 * GetCacheAccount reads it back. InitCacheFile must run first, because the setter refuses to work
 * and the getter relies on loaded data.
 */
using LitJson;
using Zero.ZeroEngine.Base;

namespace Zero.Utils
{
    public class CacheFile
    {
        private const string Version = "1";
        private readonly string CacheFilePath = FileUtils.root + "/CacheFileIII";
        public static CacheFile Instance = new CacheFile();
        
        private JsonData CacheFileData;


        public void InitCacheFile()
        {
            if (!CacheFilePath.IsFileExists())
            {
                CacheFileData = CreateCacheFile();
                return;
            }

            var data = CacheFilePath.ReadTxtFromFile();
            if(data == string.Empty)
            {
                CacheFileData = CreateCacheFile();
                return;
            }
            var jsonData = JsonMapper.ToObject(data);

            // A version string other than the current one discards the old data and starts over
            // with a new file.
            CacheFileData = (string)jsonData["Version"] != Version ? CreateCacheFile() : jsonData;
        }

        JsonData CreateCacheFile()
        {
            var jsonData = new JsonData();
            jsonData["Version"] = Version;
            CacheFilePath.CreateOrWriteTxtFile(jsonData.ToJson());

            // Parsing the serialized text back gives the same kind of object a loaded file would
            // produce.
            return JsonMapper.ToObject(jsonData.ToJson());
        }


        void WriteCacheFile(string jsonData)
        {
            CacheFilePath.CreateOrWriteTxtFile(jsonData);
        }

        void UpdateCacheFile()
        {
            try
            {
                WriteCacheFile(CacheFileData.ToJson());
            }
            catch (System.Exception e)
            {
                // Write failures are only logged, so the in-memory data keeps the change even when
                // the file does not.
                Logger.Error("WriteCacheFile ToJson"+e.Message);
            }
          
        }

        bool IsContains(JsonData jsonData, string contain)
        {
            return ((System.Collections.IDictionary)jsonData).Contains(contain);
        }

        public bool SetCacheAccount(string value)
        {
            if (CacheFileData == null)
            {
                Logger.Warning("缓存文件为空,请检查CacheFile是否存在 !"); 
                return false;
            }

            CacheFileData["Account"] = value;
            UpdateCacheFile();
            return true;
        }


        public string GetCacheAccount()
        {
            var content = string.Empty;
            // Without an Account key the result stays the empty string.
            if (IsContains(CacheFileData, "Account"))
            {
                content = (string)CacheFileData["Account"];
            }

            return content;
        }
    }
}
