/*
 * Declares an empty utility class with no fields or methods.
 */
using UnityEngine;

namespace Game.Utils
{
    public class FormulaUtils
    {
    }
}
