// Stand-in for NGUI's UIWidgetContainer, UIButtonColor, UIButton and UIButtonScale: a button runs its onClick list when clicked.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
}

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>A disabled button ignores clicks.</summary>
    public bool isEnabled { get { return enabled; } set { enabled = value; } }

    void OnClick()
    {
        if (isEnabled)
        {
            EventDelegate.Execute(onClick);
        }
    }

    internal override string Describe()
    {
        return isEnabled ? null : "UIButton isEnabled=false";
    }
}

public class UIButtonScale : MonoBehaviour
{
}
