/*
 * Loads skill config bytes from Resources/GameConfig/Skill/<path>.json and wraps byte arrays in
 * ReadUtil readers. NewReaderByFile and LoadSkill both overwrite the shared static readBytes
 * buffer, while NewReaderByBytes keeps its reader in the static _reader property.
 */
using System;
using System.IO;
using UnityEngine;

namespace Zero.Game.Skill
{
	public class SkillUtil
	{
		public class ReadUtil
		{
			private byte[] bytes;

			public ReadUtil(byte[] bytes)
			{
				this.bytes = bytes;
			}

			public byte[] ReadBytes(int size)
			{
				byte[] array = new byte[size];
				// Copies from offset 0 on every call, so repeated reads return the same leading
				// bytes; a size beyond the array's length makes BlockCopy throw.
				Buffer.BlockCopy(this.bytes, 0, array, 0, array.Length);
				return array;
			}
		}

		public class WriteUtil
		{
			private BinaryWriter bw;

			public WriteUtil(BinaryWriter bw)
			{
				this.bw = bw;
			}
		}

		private static byte[] readBytes = null;

		public static SkillUtil.ReadUtil _reader
		{
			get;
			set;
		}

		public static SkillUtil.ReadUtil NewReaderByFile(string path)
		{
			string path2 = "Resources/GameConfig/Skill/" + path + ".json";
			SkillUtil.readBytes = File.ReadAllBytes(path2);
			return new SkillUtil.ReadUtil(SkillUtil.readBytes);
		}

		public static SkillUtil.ReadUtil NewReaderByBytes(byte[] bytes)
		{
			SkillUtil._reader = new SkillUtil.ReadUtil(bytes);
			return SkillUtil._reader;
		}

		public static SkillUtil.WriteUtil NewWriterByFile(string path)
		{
			return null;
		}

		public static void CloseReader()
		{
		}

		public static void LoadSkill(string path, Action _OnFinishLoad)
		{
			string path2 = "Resources/GameConfig/Skill/" + path + ".json";
			// The read is synchronous, so the callback runs before LoadSkill returns; if reading
			// throws, the callback is not called.
			SkillUtil.readBytes = File.ReadAllBytes(path2);
			if (_OnFinishLoad != null)
			{
				_OnFinishLoad();
			}
		}

		public static bool Exists(string filepath)
		{
			return File.Exists(filepath);
		}
	}
}
