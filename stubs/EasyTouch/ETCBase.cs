// Stand-in for EasyTouch Controls' ETCBase: what every on-screen control has (anchor, visibility, activation, key simulation).
using UnityEngine;

public abstract class ETCBase : MonoBehaviour
{
    public enum ControlType { Joystick, TouchPad, DPad, Button }
    public enum RectAnchor { UserDefined, BottomLeft, BottomCenter, BottonRight, CenterLeft, Center, CenterRight, TopLeft, TopCenter, TopRight }
    public enum DPadAxis { Two_Axis, Four_Axis }

    public int pointId = -1;
    public bool enableKeySimulation;
    public bool allowSimulationStandalone;
    public DPadAxis dPadAxisCount = DPadAxis.Two_Axis;
    public bool useFixedUpdate;
    public bool isOnDrag;
    public bool isSwipeIn;
    public bool isSwipeOut;
    public bool showPSInspector;
    public bool showSpriteInspector;
    public bool showEventInspector;
    public bool showBehaviourInspector;
    public bool showAxesInspector;
    public bool showTouchEventInspector;
    public bool showDownEventInspector;
    public bool showPressEventInspector;

    RectAnchor m_Anchor = RectAnchor.UserDefined;
    Vector2 m_AnchorOffet;
    bool m_Visible = true;
    bool m_Activated = true;

    /// Where the control sits in its parent; anything but UserDefined places it at once.
    public RectAnchor anchor
    {
        get { return m_Anchor; }
        set
        {
            m_Anchor = value;
            SetAnchorPosition();
        }
    }

    /// The distance from the anchor's edges, inward.
    public Vector2 anchorOffet
    {
        get { return m_AnchorOffet; }
        set
        {
            m_AnchorOffet = value;
            SetAnchorPosition();
        }
    }

    public bool visible
    {
        get { return m_Visible; }
        set
        {
            m_Visible = value;
            SetVisible();
        }
    }

    /// A control that is not activated ignores input.
    public bool activated
    {
        get { return m_Activated; }
        set
        {
            m_Activated = value;
            SetActivated();
        }
    }

    public virtual void OnEnable()
    {
        SetAnchorPosition();
        SetVisible();
    }

    public virtual void Update()
    {
        if (!useFixedUpdate)
        {
            UpdateControlState();
        }
    }

    public virtual void FixedUpdate()
    {
        if (useFixedUpdate)
        {
            UpdateControlState();
        }
    }

    /// Reads the input of the control (here only the simulating keys).
    protected virtual void UpdateControlState()
    {
    }

    /// Shows or hides the control through its CanvasGroup.
    public virtual void SetVisible()
    {
        CanvasGroup group = GetComponent<CanvasGroup>();
        if (group != null)
        {
            group.alpha = m_Visible ? 1f : 0f;
        }
    }

    public virtual void SetActivated()
    {
    }

    public void SetAnchorPosition()
    {
        RectTransform rt = transform as RectTransform;
        if (rt == null || m_Anchor == RectAnchor.UserDefined)
        {
            return;
        }
        // Bottom, centre and top rows of left, centre and right.
        int i = (int)m_Anchor - 1;
        Vector2 a = new Vector2(i % 3 * 0.5f, i < 3 ? 0f : i < 6 ? 0.5f : 1f);
        rt.anchorMin = a;
        rt.anchorMax = a;
        rt.pivot = a;
        rt.anchoredPosition = new Vector2(Inward(a.x, m_AnchorOffet.x), Inward(a.y, m_AnchorOffet.y));
    }

    static float Inward(float anchor, float offset)
    {
        return anchor < 0.5f ? offset : anchor > 0.5f ? -offset : 0f;
    }
}
