/*
 * Holds static settings for a scene-slicing test: a resource folder name, its path under
 * StreamingAssets, and a table that maps integer ids to main-role start positions.
 */
using System.Collections.Generic;
using UnityEngine;

public class SliceSceneTestConf
{
    public static readonly  string TestResDirName = "SliceSceneTestRes";
    public static readonly string TestResDirPath = @"Assets/StreamingAssets/" + TestResDirName;

    private static Dictionary<int, Vector3> _mainRoleBeginPosDict = null;

    public static Dictionary<int, Vector3> mainRoleBeginPosDict
    {
        get
        {
            // The table is built on the first read and the same instance is returned on every
            // later read, so a caller that edits it changes it for all callers.
            if (_mainRoleBeginPosDict == null)
            {
                _mainRoleBeginPosDict = new Dictionary<int, Vector3>();
               _mainRoleBeginPosDict.Add(10001,new Vector3(-4.454966f,12.6974f,-12.89146f));
                _mainRoleBeginPosDict.Add(10002, new Vector3(17.57769f, 5.426897f, 14.1618f));
                _mainRoleBeginPosDict.Add(10003, new Vector3(14.12706f, 14.82789f, -16.86694f));
            }
            return _mainRoleBeginPosDict;
        }
    }
}
