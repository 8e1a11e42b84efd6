// Stand-in for EasyTouch Controls' ETCAxis: one axis of a control, its value from the input and the action it drives.
using UnityEngine;

public class ETCAxis
{
    public enum AxisRange { Classical, Positif }
    public enum AxisState { None, Down, Press, Up }
    public enum DirectAction { Rotate, RotateLocal, Translate, TranslateLocal, Scale }
    public enum AxisInfluenced { X, Y, Z }
    public enum ActionOn { Down, Press }

    public string name;
    public bool enable = true;
    public AxisRange range = AxisRange.Classical;
    public bool invertedAxis;
    public float speed = 15f;
    public float deadValue = 0.1f;
    /// <summary>
    /// This stub never reads the inertia, auto-stabilisation, rotation-clamp or value-over-time
    /// settings, which EasyTouch Controls applies while it updates the axis.
    /// </summary>
    public bool isEnertia;
    public float inertia;
    public float inertiaThreshold;
    public bool isAutoStab;
    public float autoStabThreshold;
    public float autoStabSpeed;
    public bool isClampRotation;
    public float maxAngle;
    public float minAngle;
    public bool isValueOverTime;
    public float overTimeStep;
    public float maxOverTimeValue;
    public float axisValue;
    public float axisSpeedValue;
    public float axisThreshold = 0.5f;
    public AxisState axisState;
    public DirectAction directAction = DirectAction.Translate;
    public AxisInfluenced axisInfluenced = AxisInfluenced.X;
    public ActionOn actionOn = ActionOn.Press;
    public CharacterController directCharacterController;
    public Rigidbody directRigidBody;
    public float gravity;
    public KeyCode positivekey;
    public KeyCode negativeKey;
    public Transform directTransform;

    public ETCAxis(string axisName)
    {
        name = axisName;
    }

    public void InitAxis()
    {
        ResetAxis();
    }

    /// Takes the control's raw value (-1 to 1): dead zone, inversion and range, then the speed value and the state.
    public void UpdateAxis(float realValue, bool isOnDrag, ETCBase.ControlType type, bool deltaTime)
    {
        // The isOnDrag and type arguments are ignored here, although EasyTouch Controls uses them
        // in its own axis update.
        if (!enable)
        {
            return;
        }
        float v = Mathf.Abs(realValue) < deadValue ? 0f : Mathf.Clamp(realValue, -1f, 1f);
        if (invertedAxis)
        {
            v = -v;
        }
        if (range == AxisRange.Positif && v < 0f)
        {
            v = 0f;
        }
        axisValue = v;
        axisSpeedValue = v * speed * (deltaTime ? Time.deltaTime : 1f);
        SetState(v != 0f);
    }

    /// As a button: the positive key held gives 1.
    public void UpdateButton()
    {
        bool down = Input.GetKey(positivekey);
        axisValue = down ? 1f : 0f;
        axisSpeedValue = axisValue * speed * Time.deltaTime;
        SetState(down);
    }

    void SetState(bool pressed)
    {
        bool wasPressed = axisState == AxisState.Down || axisState == AxisState.Press;
        axisState = pressed ? (wasPressed ? AxisState.Press : AxisState.Down) : (wasPressed ? AxisState.Up : AxisState.None);
    }

    public void ResetAxis()
    {
        axisValue = 0f;
        axisSpeedValue = 0f;
        axisState = AxisState.None;
    }

    /// Moves, turns or scales the direct transform along the influenced axis by the speed value.
    public void DoDirectAction()
    {
        // Only directTransform is driven here and directRigidBody is never used, though EasyTouch
        // Controls can move a rigidbody or a character controller as the direct target.
        bool acting = actionOn == ActionOn.Press ? axisState == AxisState.Down || axisState == AxisState.Press : axisState == AxisState.Down;
        if (directTransform == null || !acting || axisSpeedValue == 0f)
        {
            return;
        }
        Vector3 v = axisInfluenced == AxisInfluenced.X ? Vector3.right : axisInfluenced == AxisInfluenced.Y ? Vector3.up : Vector3.forward;
        v *= axisSpeedValue;
        switch (directAction)
        {
            case DirectAction.Translate: directTransform.position += v; break;
            case DirectAction.TranslateLocal: directTransform.position += directTransform.rotation * v; break;
            case DirectAction.Rotate: directTransform.rotation = Quaternion.Euler(v) * directTransform.rotation; break;
            case DirectAction.RotateLocal: directTransform.rotation = directTransform.rotation * Quaternion.Euler(v); break;
            case DirectAction.Scale: directTransform.localScale += v; break;
        }
    }

    /// Pulls the character controller down by the gravity for this frame.
    public void DoGravity()
    {
        if (directCharacterController != null && gravity != 0f)
        {
            directCharacterController.Move(Vector3.down * gravity * Time.deltaTime);
        }
    }
}
