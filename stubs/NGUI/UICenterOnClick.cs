// Stand-in for NGUI's UICenterOnClick: centres its object in its parent.
using UnityEngine;

public class UICenterOnClick : MonoBehaviour
{
    /// <summary>Moves the object to its parent's centre, at once or with a short tween.</summary>
    public void Center(bool instant)
    {
        if (instant)
        {
            transform.localPosition = Vector3.zero;
        }
        else
        {
            TweenPosition.Begin(gameObject, 0.2f, Vector3.zero);
        }
    }
}
