/*
 * Gathers what a map load needs: map and map-data paths, a completion callback and a list of
 * light-map paths; Reset clears the first three but keeps the light-map list.
 */
using Sky.Map.Element;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zero.Game.Map
{
    public class MapData
    {
        public string MapPath = "";
        public string MapDataPath = "";
        public Action CallBack = null;
        List<string> _LigthMapPath = new List<string>();
        public string[] LigthMapPath
        {
            get
            {
                // Each read builds a new array copy.
                return _LigthMapPath.ToArray();
            }
        }
        public void AddLightMap(string path)
        {

            this._LigthMapPath.Add(path);
        }

        public void Reset()
        {
            this.MapPath = "";
            this.MapDataPath = "";
            CallBack = null;
        }

    }
}
