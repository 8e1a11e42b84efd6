// Stand-in for EasyTouch Controls' ETCJoystick: a joystick's settings and its two axes, moved here only by the simulating keys.
using UnityEngine;

public class ETCJoystick : ETCBase
{
    public enum JoystickType { Dynamic, Static }
    public enum JoystickArea { UserDefined, FullScreen, Left, Right, Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

    public JoystickType joystickType = JoystickType.Static;
    public JoystickArea joystickArea = JoystickArea.FullScreen;
    public RectTransform userArea;
    public RectTransform thumb;
    /// The project's own: the thumb starts where the finger goes down, with no offset.
    public bool IsNoOffsetThumb;

    public ETCAxis axisX = new ETCAxis("Horizontal") { positivekey = KeyCode.RightArrow, negativeKey = KeyCode.LeftArrow };
    public ETCAxis axisY = new ETCAxis("Vertical") { positivekey = KeyCode.UpArrow, negativeKey = KeyCode.DownArrow };

    protected override void UpdateControlState()
    {
        if (!activated || !enableKeySimulation)
        {
            return;
        }
        axisX.UpdateAxis(KeyValue(axisX), isOnDrag, ControlType.Joystick, true);
        axisY.UpdateAxis(KeyValue(axisY), isOnDrag, ControlType.Joystick, true);
        axisX.DoDirectAction();
        axisY.DoDirectAction();
    }

    static float KeyValue(ETCAxis axis)
    {
        return (Input.GetKey(axis.positivekey) ? 1f : 0f) - (Input.GetKey(axis.negativeKey) ? 1f : 0f);
    }

    /// A deactivated joystick lets go of its axes.
    public override void SetActivated()
    {
        if (!activated)
        {
            axisX.ResetAxis();
            axisY.ResetAxis();
        }
    }
}
