/*
 * Gives skill data code binary read and write helpers built on static streams that only one reader
 * or writer can hold at a time. Each factory method begins with CloseReader, so a new reader or
 * writer closes the previously held stream and any wrapper handed out earlier stops working.
 * LoadSkill requests the asset from ResManager, and SkillOk fills the shared _reader from a
 * TextAsset's bytes and then runs the stored callback a single time. ReadUtil and WriteUtil wrap
 * BinaryReader and BinaryWriter in the same field order, so one reads back what the other writes.
 */
using System;
using System.IO;
using UnityEngine;
using Zero.ZeroEngine.Base;

namespace Zero.Game.Skill
{
    public class SkillUtil
    {
        #region Read&Write

        /// <summary>
        /// Filled by SkillOk from the loaded asset; CloseReader clears it, and it remains null when
        /// the asset is not a TextAsset.
        /// </summary>
        public static ReadUtil _reader = null;
        /// <summary>
        /// 根据文件名打开一个二进制文件读取器
        /// </summary>
        /// <param name="file_name">文件名</param>
        public static ReadUtil NewReaderByFile(string file_name)
        {
            // Closes whatever stream was held before the static fields are overwritten.
            CloseReader();

            ReadUtil reader = null;
            // Gives back null for a missing file, after the old streams have already been closed.
            if (File.Exists(file_name))
            {
                FileStream fs = File.Open(file_name, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                _fs = fs;
                _br = br;
                reader = new ReadUtil(br);
            }
            return reader;
        }

        public static ReadUtil NewReaderByBytes(byte[] bytes)
        {
            CloseReader();
            // Works on an in-memory copy of the bytes with no file handle, though CloseReader
            // still disposes it.
            MemoryStream ms = new MemoryStream(bytes);
            BinaryReader br = new BinaryReader(ms);
            _ms = ms;
            _br = br;
            ReadUtil reader = new ReadUtil(br);
            return reader;
        }

        /// <summary>
        /// 根据文件名打开一个二进制文件编辑器
        /// </summary>
        /// <param name="file_name">文件名</param>
        public static WriteUtil NewWriterByFile(string file_name)
        {
            CloseReader();

            // FileMode.Create replaces any existing file contents or creates the file.
            FileStream fs = File.Open(file_name, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            _fs = fs;
            _bw = bw;
            WriteUtil writer = new WriteUtil(bw);
            return writer;
        }

        /// <summary>
        /// 关闭当前文件
        /// </summary>
        public static void CloseReader()
        {
            // A closed BinaryReader or BinaryWriter also closes the stream beneath it, so the
            // following checks mostly just reset the fields.
            if (_br != null)
            {
                _br.Close();
                _br = null;
            }
            if (_bw != null)
            {
                _bw.Close();
                _bw = null;
            }
            if (_ms != null)
            {
                _ms.Close();
                _ms = null;
            }
            if (_fs != null)
            {
                _fs.Close();
                _fs = null;
            }
            if (_reader != null)
            {
                _reader = null;
            }
        }

        //读取工具
        public class ReadUtil
        {
            private BinaryReader _reader;
            public ReadUtil(BinaryReader reader)
            {
                _reader = reader;
            }

            public Stream BaseStream
            {
                get { return _reader.BaseStream; }
            }
            //读取int
            public int ReadInt()
            {
                return _reader.ReadInt32();
            }
            //读取float
            public float ReadSingle()
            {
                return _reader.ReadSingle();
            }
            //读取double
            public double ReadDouble()
            {
                return _reader.ReadDouble();
            }
            //读取boolean
            public bool ReadBool()
            {
                return _reader.ReadBoolean();
            }
            //读取string
            public string ReadString()
            {
                // Expects the length-prefixed layout that BinaryWriter.Write(string) emits.
                return _reader.ReadString();
            }
            //读取byte
            public byte ReadByte()
            {
                return _reader.ReadByte();
            }
            //读取long
            public long ReadLong()
            {
                return _reader.ReadInt64();
            }
            //读取char
            public char ReadChar()
            {
                return _reader.ReadChar();
            }
            //读取Vector3
            public Vector3 ReadVector3()
            {
                // Arguments are evaluated left to right, giving x, y, z in the same order
                // WriteVector3 writes them.
                return new Vector3(_reader.ReadSingle(), _reader.ReadSingle(), _reader.ReadSingle());
            }

            public Color ReadColor()
            {
                // Four floats in r, g, b, a order, matching WriteColor.
                return new Color(_reader.ReadSingle(), _reader.ReadSingle(), _reader.ReadSingle(), _reader.ReadSingle());
            }
        }

        //写入工具
        public class WriteUtil
        {
            private BinaryWriter _writer;
            public WriteUtil(BinaryWriter writer)
            {
                _writer = writer;
            }
            public Stream BaseStream
            {
                get { return _writer.BaseStream; }
            }
            //写入int
            public void WriteInt(int value)
            {
                _writer.Write(value);
            }
            //写入float
            public void WriteSingle(float value)
            {
                _writer.Write(value);
            }
            //写入double
            public void WriteDouble(double value)
            {
                _writer.Write(value);
            }
            //写入boolean
            public void WriteBool(bool value)
            {
                _writer.Write(value);
            }
            //写入string
            public void WriteString(string value)
            {
                _writer.Write(value);
            }
            //写入byte
            public void WriteByte(byte value)
            {
                _writer.Write(value);
            }
            //写入long
            public void WriteLong(long value)
            {
                _writer.Write(value);
            }
            //写入char
            public void WriteChar(char value)
            {
                _writer.Write(value);
            }
            //写入Vector3
            public void WriteVector3(Vector3 vector)
            {
                _writer.Write(vector.x);
                _writer.Write(vector.y);
                _writer.Write(vector.z);
            }

            public void WriteColor(Color color)
            {
                _writer.Write(color.r);
                _writer.Write(color.g);
                _writer.Write(color.b);
                _writer.Write(color.a);
            }
        }

        private static FileStream _fs;
        private static MemoryStream _ms;
        private static BinaryReader _br;
        private static BinaryWriter _bw;

        #endregion

        #region Load
        /// <summary>
        /// Holds a single pending callback, so calling LoadSkill again before completion overwrites
        /// it.
        /// </summary>
        private static Action _callback;
        public static void LoadSkill(string path, Action callBack)
        {
            ResManager.Instance.SimLoadRes(path, SkillOk);
            _callback = callBack;
        }

        private static void SkillOk(UnityEngine.Object asset)
        {
            // For an asset that is not a TextAsset, _reader is left unset but the callback is
            // still invoked.
            TextAsset text = asset as TextAsset;
            if (text != null)
            {
                _reader = NewReaderByBytes(text.bytes);
            }

            if (_callback != null)
            {
                _callback();
                // Reset after invoking so the same callback cannot fire twice.
                _callback = null;
            }

        }
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }
        #endregion
    }
}
