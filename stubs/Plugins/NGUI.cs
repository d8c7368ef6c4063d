// Stand-in of the UI kit's widgets and tweens (not the UI kit): labels, sprites, textures, and
// tweens that take alpha, local position or colour to their end over a duration in unscaled time.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class UITexture : MonoBehaviour
{
	public Material material;
	public Texture mainTexture;
}

public abstract class UITweener : MonoBehaviour
{
	public AnimationCurve animationCurve = new AnimationCurve ();
	public float duration;
	float elapsed;

	protected static T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T t = go.GetComponent<T> () ?? go.AddComponent<T> ();
		t.duration = duration;
		t.elapsed = 0;
		t.enabled = true;
		t.Capture ();
		return t;
	}

	protected abstract void Capture ();
	protected abstract void Sample (float factor);

	void Update ()
	{
		elapsed += Time.unscaledDeltaTime;
		float f = duration <= 0 ? 1 : Mathf.Clamp01 (elapsed / duration);
		Sample (animationCurve.Evaluate (f));
		if (f >= 1) enabled = false;
	}
}

/// <summary>Keeps the object's alpha, 1 until a tween changes it.</summary>
public class TweenAlpha : UITweener
{
	public float value = 1f;
	float from, to;
	public static TweenAlpha Begin (GameObject go, float duration, float alpha)
	{
		TweenAlpha t = Begin<TweenAlpha> (go, duration);
		t.to = alpha;
		return t;
	}
	protected override void Capture () { from = value; }
	protected override void Sample (float f) { value = Mathf.Lerp (from, to, f); }
}

public class TweenPosition : UITweener
{
	Vector3 from, to;
	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition t = Begin<TweenPosition> (go, duration);
		t.to = pos;
		return t;
	}
	protected override void Capture () { from = transform.localPosition; }
	protected override void Sample (float f) { transform.localPosition = Vector3.Lerp (from, to, f); }
}

/// <summary>Tweens the colour of the object's label or sprite.</summary>
public class TweenColor : UITweener
{
	Color from, to;
	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor t = Begin<TweenColor> (go, duration);
		t.to = color;
		return t;
	}
	protected override void Capture ()
	{
		UILabel l = GetComponent<UILabel> ();
		UISprite s = GetComponent<UISprite> ();
		from = l != null ? l.color : s != null ? s.color : Color.white;
	}
	protected override void Sample (float f)
	{
		Color c = Color.Lerp (from, to, f);
		if (GetComponent<UILabel> () != null) GetComponent<UILabel> ().color = c;
		if (GetComponent<UISprite> () != null) GetComponent<UISprite> ().color = c;
	}
}
