/*
 * Wraps text between a color prefix and "[-]", and scales 0–255 channels to a Color.
 */
using UnityEngine;

public class ColorUtils
{
    public static string GetColorText(string color,string text)
    {
        return color + text + "[-]";
    }
    public static Color GetColor(int r,int g,int b)
    {
        return new Color(r/255.0f,g/255.0f,b/255.0f);
    }
}
