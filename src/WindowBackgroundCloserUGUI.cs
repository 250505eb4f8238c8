/*
 * Provides a uGUI background for the shared closer logic: an Image serves as the widget, and a
 * Button receives clicks. On Start, the base class calls GetNeededComponents, which wires the
 * button to Close when closeOnClick is set. Fetching the Image also stores originalAlpha for the
 * base fade-in. OnResize then stretches the Image to BackgroundScale times the UI root.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Image))]
[RequireComponent(typeof(UnityEngine.UI.Button))]
public class WindowBackgroundCloserUGUI : WindowBackgroundCloserGeneral
{
    UnityEngine.UI.Button button;
    UnityEngine.UI.Image uiWidgetImage;

	protected internal override void GetNeededComponents () 
    {
        base.GetNeededComponents();

        // If button is not set, add one to this game object
        button = GetComponent<UnityEngine.UI.Button>();
        // RequireComponent normally provides the Button already; this fallback adds one if it is
        // missing.
        if (button == null)
        {
            button = gameObject.AddComponent<UnityEngine.UI.Button>();
        }

        if (closeOnClick)
        {
            // Clearing the listeners first means repeated calls leave exactly one Close listener.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(Close);
        }
	}

    protected override void OnResize()
    {
        base.OnResize();

        // Resize the widget
        if (GetWidget() != null)
        {
            // With a 1024x768 root and BackgroundScale 3, sizeDelta becomes 3072x2304.
            GetWidget().rectTransform.sizeDelta = new Vector2(GuiBase.GetUIRootWidth() * BackgroundScale, GuiBase.GetUIRootHeight() * BackgroundScale);
        }
    }

    internal protected override void DestroyColliderClones()
    {
        base.DestroyColliderClones();

        // Removes one cloned Button per pass until a single one is left: this object's own, the
        // first found, which it requires.
        while (gameObject.GetComponentsInChildren<UnityEngine.UI.Button>().Length > 1)
        {
            DestroyImmediate(gameObject.GetComponentsInChildren<UnityEngine.UI.Button>()[1]);
        }
    }
	
    UnityEngine.UI.Image GetWidget()
    {
        // Looked up once and cached; the first lookup also records the Image's alpha as the
        // fade-in target.
        if (uiWidgetImage == null)
        {
            uiWidgetImage = GetComponent<UnityEngine.UI.Image>();
            originalAlpha = uiWidgetImage.color.a;
        }

        if (uiWidgetImage == null)
        {
            Debug.LogError("uiWidget is null!", gameObject); 
        }

        return uiWidgetImage;
    }

    internal protected override void Disable()
    {
        // Only the alpha is set to 0, keeping the RGB, before the object is deactivated.
        GetWidget().color = UIUtils.SetColorAlpha(GetWidget().color, 0);
        base.Disable();
    }

    internal protected override Color GetWidgetColor()
    {
        return GetWidget().color;
    }

    internal protected override void SetSample(WindowBackgroundCloserGeneral windowBackgroundCloser)
    {
        // Copies another closer's current color, including alpha, onto this Image.
        GetWidget().color = windowBackgroundCloser.GetWidgetColor();
    }

    internal protected override GameObject GetWidgetObject()
    {
        // Returns the Image's object, so the base fades animate the object holding the Image.
        if (GetWidget() != null)
        {
            return GetWidget().gameObject;
        }
        else
        {
            return null;
        }
    }
}
