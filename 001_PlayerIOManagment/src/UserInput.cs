/*
 * Registers itself as NGUI's UICamera.fallThrough, so input events that hit no other collider are
 * delivered here, and re-broadcasts each one as a static event. It also tracks press and drag
 * state and the last drag delta, which other code reads through the static IsDown, IsDrag and
 * DeltaPosition properties.
 */
using UnityEngine;

public class UserInput : MonoBehaviour
{
    /// <summary>
    /// The first instance to wake is kept; a later one still becomes the fall-through target but is
    /// not the instance the static properties read.
    /// </summary>
    private static UserInput _instance = null;

    private bool _isDown    = false;
    private bool _isDrag    = false;
    private Vector2 _deltaPosition  = Vector2.zero;

    public static event System.Action<bool>         OnHoverEvent            = delegate { };
    public static event System.Action               OnPressEvent            = delegate { };
    public static event System.Action               OnReleaseEvent          = delegate { };
    public static event System.Action<bool>        OnSelectEvent         = delegate { };
    public static event System.Action              OnClickEvent          = delegate { };
    public static event System.Action              OnDoubleClickEvent    = delegate { };
    public static event System.Action<Vector2>     OnDragEvent          = delegate { };
    public static event System.Action<GameObject>   OnDropEvent          = delegate { };
    public static event System.Action<string>       OnInputEvent          = delegate { };
    public static event System.Action<bool>        OnToolTipEvent        = delegate { };
    public static event System.Action<float>        OnScrollEvent         = delegate { };
    public static event System.Action<KeyCode>      OnKeyEvent            = delegate { };

    /// <summary>
    /// These read _instance directly, so they need a UserInput that has already run Awake.
    /// </summary>
    public static bool IsDown        { get { return _instance._isDown; } }
    public static bool IsDrag        { get { return _instance._isDrag; } }
    public static Vector2 DeltaPosition { get { return _instance._deltaPosition; } }

    public static UserInput Instance { get { return _instance; } }

    void Awake()
    {
        if (_instance == null) _instance = this;
        UICamera.fallThrough = gameObject;
    }

    /// <summary>
    /// Returns touch positions only, so with no touches, including mouse-only input, the result is
    /// zero. fingerID is an index into the current touches and must be below Input.touchCount.
    /// </summary>
    public static Vector2 GetPosition(int fingerID = 0)
    {
        if (Input.touchCount > 0)
            return Input.GetTouch(fingerID).position;
        else
            return Vector2.zero;
    }

    void OnHover(bool isOver)
    {
        if (UserInput.OnHoverEvent != null) UserInput.OnHoverEvent(isOver);
    }

    void OnPress(bool isDown)
    {
        _isDown = isDown;

        if (isDown && UserInput.OnPressEvent != null) UserInput.OnPressEvent();

        // Drag state is cleared before OnReleaseEvent fires, so release listeners already see
        // IsDrag false and a zero DeltaPosition.
        if (!isDown)
        {
            _deltaPosition = Vector2.zero;
            _isDrag = false;

            if (UserInput.OnReleaseEvent != null) UserInput.OnReleaseEvent();
        }
    }

    void OnSelect(bool selected)
    {
        if (UserInput.OnSelectEvent != null) UserInput.OnSelectEvent(selected);
    }

    void OnClick()
    {
        if (UserInput.OnClickEvent != null) UserInput.OnClickEvent();
    }

    void OnDoubleClick()
    {
        if (UserInput.OnDoubleClickEvent != null) UserInput.OnDoubleClickEvent();
    }

    void OnDrag(Vector2 delta)
    {
        // NGUI passes the movement since the last drag event, so DeltaPosition holds a per-event
        // delta that is reset to zero on release or drop.
        _deltaPosition = delta;
        _isDrag = true;

        if (UserInput.OnDragEvent != null) UserInput.OnDragEvent(delta);
    }

    void OnDrop(GameObject go)
    {
        _deltaPosition = Vector2.zero;
        _isDrag = false;

        if (UserInput.OnDropEvent != null) UserInput.OnDropEvent(go);
    }

    void OnInput(string text)
    {
        if (UserInput.OnInputEvent != null) UserInput.OnInputEvent(text);
    }

    void OnTooltip(bool show)
    {
        if (UserInput.OnToolTipEvent != null) UserInput.OnToolTipEvent(show);
    }

    void OnScroll(float delta)
    {
        if (UserInput.OnScrollEvent != null) UserInput.OnScrollEvent(delta);
    }

    void OnKey(KeyCode key)
    {
        if (UserInput.OnKeyEvent != null) UserInput.OnKeyEvent(key);
    }
}
