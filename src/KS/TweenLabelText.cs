using UnityEngine;

namespace KS
{
    /// <summary>
    /// Counts the number on the object's label from `from` to `to`, as m:ss when seconds is set,
    /// placed into format when it has one.
    /// </summary>
    public class TweenLabelText : UITweener
    {
        public int from;
        public int to;
        public string format;
        public bool seconds;

        protected override void OnUpdate(float factor, bool isFinished)
        {
            int value = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
            string text = seconds ? string.Format("{0}:{1:00}", value / 60, value % 60) : value.ToString();
            GetComponent<UILabel>().text = string.IsNullOrEmpty(format) ? text : string.Format(format, text);
        }

        public static TweenLabelText Begin(GameObject go, float duration, int to)
        {
            var tween = Begin<TweenLabelText>(go, duration);
            tween.to = to;
            tween.EndIfInstant();
            return tween;
        }
    }
}
