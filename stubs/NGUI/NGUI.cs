// NGUI stand-in: the UI plug-in's widgets as the game's scripts use them. Nothing is drawn; the
// widgets hold what would be shown.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
    public bool applyGradient = true;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    /// <summary>Asks for a redraw; there is no renderer here.</summary>
    public void MarkAsChanged() { }
}

public class UISlider : MonoBehaviour
{
    float current;
    /// <summary>0 to 1, as the plug-in clamps it.</summary>
    public float value { get => current; set => current = Mathf.Clamp01(value); }
}

public class UIButton : MonoBehaviour
{
    public string hoverSprite;
}

public static class NGUITools
{
    /// <summary>Null-safe; the object only.</summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go) go.SetActive(state);
    }
}

/// <summary>Moves its object to a position over the given time.</summary>
public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration, elapsed;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.position;
        tween.to = pos;
        tween.duration = duration;
        tween.elapsed = 0f;
        tween.enabled = true;
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(from, to, duration > 0f ? elapsed / duration : 1f);
        if (elapsed >= duration) enabled = false;
    }
}
