// Stand-in for Unity's PlayerPrefs: the type its Lua binding names; nothing in the game reads or writes a value.
namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
    }
}
