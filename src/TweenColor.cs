/*
 * Blends a mesh's _TintColor between two colours by a ratio set through SetValue, and pulses its
 * alpha between zero and that ratio every frame.
 */
using UnityEngine;

/// <summary>
/// 设置/动态更改材质颜色
/// </summary>
[RequireComponent(typeof(MeshRenderer))]    //该脚本必须依附有MeshRenderer脚本的物体
public class TweenColor : MonoBehaviour
{
    /// <summary>
    /// 材质
    /// </summary>
    Material _material;
    public Color startColor;
    public Color targetColor;

    private float _colorRatio = 1.0f;

    void Start()
    {
        // Renderer.material gives this object its own material instance, so the tint changes only
        // this mesh.
        _material = transform.gameObject.transform.GetComponent<MeshRenderer>().material;
    }

    public void SetValue(float value)
    {
        _colorRatio = value;
    }

    void Update()
    {
        // A ratio of zero or less leaves the last colour in place.
        if (_colorRatio > 0)
        {
            // A ratio of 0.5 gives the colour halfway from start to target, with alpha swinging
            // between 0 and 0.5. PingPong of Time.time·2 rises over half a second and falls over
            // the next.
            Color resultColor = Color.Lerp(startColor, targetColor, _colorRatio);
            //设定tempA材质颜色，透明度为0
            Color tempA = new Color(resultColor.r, resultColor.g, resultColor.b, 0f);
            //设定tempB材质颜色，透明度为_colorRatio
            Color tempB = new Color(resultColor.r, resultColor.g, resultColor.b, _colorRatio);
            //以指定时间间隔t往复更改材质颜色
            Color tempC = Color.Lerp(tempA, tempB, Mathf.PingPong(Time.time * 2, 1));
            _material.SetColor("_TintColor", tempC);
        }     
    }
}
