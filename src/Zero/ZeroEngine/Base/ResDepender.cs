/*
 * Holds a dependency table that maps a resource path to the paths it depends on; a lookup returns
 * null when no table is set or the path is absent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	public class ResDepender
	{
		private Dictionary<string,List<string> > _resDepInfo;
		
		public ResDepender()
		{
		}
		
		public void SetDependInfo(Dictionary<string,List<string> > info)
		{
			_resDepInfo = info;
		}
		
		public List<string> GetResDepList(string resPath)
		{
			if (_resDepInfo != null)
			{
				List<string> depList = null;
				_resDepInfo.TryGetValue(resPath, out depList);
				return depList;
			}
			return null;
		}
		
	}
}
