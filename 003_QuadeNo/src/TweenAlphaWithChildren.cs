/*
 * Fades every UIWidget found under this object (its own included) as one group: UITweener supplies
 * a progress factor, OnUpdate lerps between from and to, and the alpha setter writes the result
 * into each widget cached in Awake. Widgets added after Awake are not included.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Tween/Alpha")]
public class TweenAlphaWithChildren : UITweener
{

    private Transform mTrans;
    private UIWidget[]  mWidgets;

    public float from = 1f;
    public float to = 1f;

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public float alpha
    {
        get
        {
            // Reports only the first cached widget's alpha, taken to stand for the whole group;
            // needs at least one widget.
            return mWidgets[0].alpha;
        }
        set
        {
            for (int i = 0; i < mWidgets.Length; i++) {
                if (mWidgets[i] != null)
                {
                    mWidgets[i].alpha = value;
                }
            }
            
        }
    }

    void Awake()
    {

        mWidgets = GetComponentsInChildren<UIWidget>();
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        // Example: from 1, to 0, factor 0.25 gives alpha 0.75 on every widget.
        alpha = Mathf.Lerp(from, to, factor);
    }

    static public TweenAlphaWithChildren Begin(GameObject go, float duration, float alpha)
    {
        TweenAlphaWithChildren comp = UITweener.Begin<TweenAlphaWithChildren>(go, duration);
        // Starts from the current alpha, so the fade continues smoothly from the present state.
        comp.from = comp.alpha;
        comp.to = alpha;
        return comp;
    }


}
