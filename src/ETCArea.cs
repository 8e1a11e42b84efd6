/*
 * A UI area component whose Image visibility follows the show flag at Awake, and which can snap
 * itself to one quadrant of its parent. ApplyPreset sizes the area to half the parent's width and
 * height. It then anchors the area to the chosen corner and offsets it by half its own size. The
 * Choose value matches no case and leaves the transform unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

[Serializable]
public class ETCArea : MonoBehaviour
{
    public enum AreaPreset
    {
        Choose,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public bool show;
    /// <summary>
    /// Defaults show to true; a serialized inspector value replaces it when the object is
    /// deserialized.
    /// </summary>
    public ETCArea()
    {
        show = true;
    } 
    
    public void Awake()
    {
        // An Image on the same GameObject is required, else this throws; only the graphic is
        // hidden, so the object and its children stay active.
        GetComponent<Image>().enabled = show;
    }
    
    public void ApplyPreset(AreaPreset preset)
    {
        // Requires a parent with a RectTransform; its current rect drives both the size and the
        // offsets below.
        RectTransform parentRect = transform.parent.GetComponent<RectTransform>();
        switch (preset)
        {  
            case AreaPreset.TopLeft:
            
                this.rectTransform().anchoredPosition = new Vector2(-parentRect.rect.width / 4 , parentRect.rect.height / 4);
                // Size is half the parent in each axis, e.g. an 800x600 parent gives a 400x300
                // area.
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, parentRect.rect.width / 2);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, parentRect.rect.height / 2);             
                // Both anchors sit on one corner, so sizeDelta equals the actual size, which the
                // final position line relies on.
                this.rectTransform().anchorMin = new Vector2(0, 1);
                this.rectTransform().anchorMax = new Vector2(0, 1);   
                // For a 400x300 area this gives (200,-150), so a centred pivot puts the area
                // exactly over the top-left quadrant.
                this.rectTransform().anchoredPosition = new Vector2(this.rectTransform().sizeDelta.x / 2, -this.rectTransform().sizeDelta.y / 2); 
            break;  
            
            case AreaPreset.TopRight:
                
                this.rectTransform().anchoredPosition = new Vector2(parentRect.rect.width / 4 , parentRect.rect.height / 4);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, parentRect.rect.width / 2);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, parentRect.rect.height / 2);
                // Mirrors TopLeft with the x offset negated: anchored top-right, moved left and
                // down.
                this.rectTransform().anchorMin = new Vector2(1, 1);
                this.rectTransform().anchorMax = new Vector2(1, 1);   
                this.rectTransform().anchoredPosition = new Vector2(-this.rectTransform().sizeDelta.x / 2, -this.rectTransform().sizeDelta.y / 2);
            break; 
            
            case AreaPreset.BottomLeft:
            
                this.rectTransform().anchoredPosition = new Vector2(-parentRect.rect.width / 4 , -parentRect.rect.height / 4);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, parentRect.rect.width / 2);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, parentRect.rect.height / 2);
                // Anchored bottom-left, so positive offsets move the area up and right.
                this.rectTransform().anchorMin = new Vector2(0, 0);
                this.rectTransform().anchorMax = new Vector2(0, 0);   
                this.rectTransform().anchoredPosition = new Vector2(this.rectTransform().sizeDelta.x / 2, this.rectTransform().sizeDelta.y / 2); 
            break;  
            
            case AreaPreset.BottomRight:
            
                this.rectTransform().anchoredPosition = new Vector2(parentRect.rect.width / 4 , -parentRect.rect.height / 4);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, parentRect.rect.width / 2);
                this.rectTransform().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, parentRect.rect.height / 2);
                // Anchored bottom-right: negative x moves left, positive y moves up.
                this.rectTransform().anchorMin = new Vector2(1, 0);
                this.rectTransform().anchorMax = new Vector2(1, 0);   
                this.rectTransform().anchoredPosition = new Vector2(-this.rectTransform().sizeDelta.x / 2, this.rectTransform().sizeDelta.y / 2);
            break;  
        }
    }
}
