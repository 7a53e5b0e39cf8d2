// Stand-in for NGUI, the UI plug-in (a renderer, not rebuilt): widgets keep the state the
// project's scripts set (text, colour, sprite, fill, alpha, texture), buttons take clicks as NGUI
// sends them, and tweens move or fade over the frames that play. Only the members the scripts call.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField] Color mColor = Color.white;

    public Color color { get { return mColor; } set { mColor = value; } }

    public float alpha { get { return mColor.a; } set { mColor.a = value; } }

    /// <summary>Nothing is drawn here, so there is nothing to redraw.</summary>
    public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = string.Empty;

    /// <summary>null reads back as an empty text.</summary>
    public string text { get { return mText; } set { mText = value ?? string.Empty; } }
}

public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
    public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

/// <summary>A button is enabled while its collider is: a disabled one takes no click.</summary>
public class UIImageButton : MonoBehaviour
{
    public bool isEnabled
    {
        get { return collider != null && collider.enabled; }
        set { (collider ?? gameObject.AddComponent<Collider>()).enabled = value; }
    }
}

public class UICheckbox : MonoBehaviour
{
    public bool isChecked;
}

public class UIDraggableCamera : MonoBehaviour { }

public class UIDragCamera : MonoBehaviour
{
    public UIDraggableCamera draggableCamera;
}

/// <summary>The touch that reaches NGUI's event camera.</summary>
public static class UICamera
{
    /// <summary>A click on the object, as NGUI delivers it: OnClick, unless its collider is
    /// off.</summary>
    public static void Click(GameObject go)
    {
        Collider c = go.collider;
        if (c != null && !c.enabled) return;
        go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
    }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseOut }

    public Method method = Method.Linear;
    public float duration = 1f;
    float elapsed;

    protected void Restart(float seconds)
    {
        duration = seconds;
        elapsed = 0f;
        enabled = true;
        Apply(0f);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
        Apply(Ease(t));
        if (t >= 1f) enabled = false;
    }

    float Ease(float t)
    {
        return method == Method.EaseOut ? 1f - (1f - t) * (1f - t) : t;
    }

    protected abstract void Apply(float factor);

    protected static T Get<T>(GameObject go) where T : UITweener
    {
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Apply(float factor) { transform.localPosition = from + (to - from) * factor; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = Get<TweenPosition>(go);
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.Restart(duration);
        return tween;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;

    float value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null) return w.alpha;
            UIPanel p = GetComponent<UIPanel>();
            return p != null ? p.alpha : 1f;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null) w.alpha = value;
            UIPanel p = GetComponent<UIPanel>();
            if (p != null) p.alpha = value;
        }
    }

    protected override void Apply(float factor) { value = from + (to - from) * factor; }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = Get<TweenAlpha>(go);
        tween.from = tween.value;
        tween.to = alpha;
        tween.Restart(duration);
        return tween;
    }
}
