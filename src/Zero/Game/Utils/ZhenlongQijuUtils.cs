/*
 * Holds scene placement constants for a 6 by 5 board and converts between cell ids and
 * coordinates. Ids run from 1 to 30 with five ids per x column. Over that range getQijuPos and
 * GetIdFromPos undo each other, and GetNearPosId uses both to list the orthogonal neighbours that
 * lie on the board.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Zero.ZeroEngine;
using Zero.ZeroEngine.Base;
namespace Zero.Game.Utils
{
    public class ZhenlongQijuUtils
    {
        public const int MAX_X = 6;
        public const int MAX_Y = 5;
        public const int MIN_X = 1;
        public const int MIN_Y = 1;
        public static Vector3 MyPlayerPosition = new Vector3(-2.66f, 2.3f, -12.93f);
        public static Vector3 OtherPlayerPosition = new Vector3(-21.05f, 2.3f, -13.09f);
        public static Vector3 MyPlayerRotation = new Vector3(0, -90, 0);
        public static Vector3 OtherPlayerRotation = new Vector3(0, 90, 0);
        public static Vector3 HeightOffset = new Vector3(0, -0.7f, 0);
        public static Vector3 WeightOffset = new Vector3(0.3f, 0, 0);
        public class QijuPos
        {
            public int x;
            public int y;
            public QijuPos(int x1, int y1)
            {
                this.x = x1;
                this.y = y1;
            }
            public QijuPos(int[] pos)
            {
                this.x = pos[0];
                this.y = pos[1];
            }
            public static explicit operator QijuPos(int[] pos)
            {
                return new QijuPos(pos[0], pos[1]);
            }
        }

        public static QijuPos getQijuPos(int id)
        {
            // Example: id 7 gives x = 6 / 5 + 1 = 2 and y = 2, while id 10 gives x = 2 and y = 5,
            // because a multiple of 5 maps to the last y.
            return new QijuPos((id - 1) / 5 + 1, (id % 5 == 0) ? 5 : id % 5);
        }

        public static int GetIdFromPos(int x, int y)
        {
            return (x - 1) * 5 + y;
        }

        public static void AddNear(ref List<int> posList, int x, int y)
        {
            // These bounds equal the MIN and MAX constants; an off-board neighbour is skipped.
            if (x >= 1 && x <= 6 && y >= 1 && y <= 5)
            {
                posList.Add(GetIdFromPos(x, y));
            }
        }

        public static List<int> GetNearPosId(int id)
        {
            QijuPos pos = ZhenlongQijuUtils.getQijuPos(id);
            int x = pos.x;
            int y = pos.y;
            List<int> posList = new List<int>();
            // Neighbours are added in the order y-1, y+1, x+1, x-1, so id 1 at (1, 1) yields [2,
            // 6].
            AddNear(ref posList, x, y - 1);
            AddNear(ref posList, x, y + 1);
            AddNear(ref posList, x + 1, y);
            AddNear(ref posList, x - 1, y);
            return posList;
        }

    }

}
