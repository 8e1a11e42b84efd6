/*
 * Holds the random food placed in one map zone, both by id and in a list kept in step. Removing
 * food hides it and returns it to FoodObjectPool, and zones sort by id ascending.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace MELRAVO.Game.Map
{
    [RequireComponent(typeof(BoxCollider))]
    public class FoodZone : MonoBehaviour, IComparable
    {
        public int id = 1;

        public uint foodMax = 100;

        public List<Food> foodList = new List<Food>();

        private Dictionary<int, Food> _foodDict = new Dictionary<int, Food>();


       
        /// <summary>
        /// The required BoxCollider is disabled so it takes no part in physics; the zone's
        /// transform still places food.
        /// </summary>
        void Awake()
        {
            var col = gameObject.GetComponent<BoxCollider>();
            col.enabled = false;
        }

        public void AddFood(Food food)
        {
            _foodDict.Add(food.id, food);
            foodList.Add(food);
        }

        public void RemoveFood(int foodID)
        {
            if (!_foodDict.ContainsKey(foodID))
            {
                Logger.Error("Can't find food, id: {0}", foodID);
                return;
            }

            var f = _foodDict[foodID];
            foodList.Remove(f);
            _foodDict[foodID].gameObject.SetActive(false);
            FoodObjectPool.Instance.RemoveRandomFood(_foodDict[foodID].gameObject);
            _foodDict.Remove(foodID);
        }

        public void ClearFoods()
        {
            foodList.Clear();
            foreach (var item in _foodDict)
            {
                item.Value.gameObject.SetActive(false);
                FoodObjectPool.Instance.RemoveRandomFood(item.Value.gameObject);
            }
            _foodDict.Clear();
        }

        public bool IsFull()
        {
            // A foodMax of 0 counts as full; otherwise, for example, 100 foods with foodMax 100 is
            // full.
            return foodMax == 0 || _foodDict.Count >= foodMax;
        }

        public int CompareTo(object obj)
        {
            FoodZone other = obj as FoodZone;
            // Negative when this id is lower, for example 2 against 5 gives -3.
            return this.id - other.id;
        }


    }
}
