using UnityEngine;

/// <summary>
/// NGUI backdrop: the widget supplies colour and alpha, the collider catches taps that close the
/// owning window.
/// </summary>
[RequireComponent(typeof(UIWidget))]
[RequireComponent(typeof(BoxCollider))]
public class WindowBackgroundCloser : WindowBackgroundCloserGeneral
{
    BoxCollider boxCollider;
    UIWidget uiWidget;

	protected internal override void GetNeededComponents () 
    {
        base.GetNeededComponents();

        if (closeOnClick)
        {
            // Assigning replaces any earlier onClick handler on this object instead of adding to
            // it.
            UIEventListener.Get(gameObject).onClick = Close;
        }

        // If boxCollider is not set, add one to this game object
        boxCollider = GetComponent<BoxCollider>();
        if (boxCollider == null)
        {
            boxCollider = gameObject.AddComponent<BoxCollider>();
        }
	}

    void Close(GameObject go)
    {
        Close();
    }

    protected override void OnResize()
    {
        base.OnResize();

        // Resize the widget and box collider
        if (GetWidget() != null)
        {
            GetWidget().autoResizeBoxCollider = true;
            // Three times the root size, so the backdrop still covers the screen if it is offset
            // or the window moves.
            GetWidget().width = (int)(GuiBase.GetUIRootWidth() * BackgroundScale);
            GetWidget().height = (int)(GuiBase.GetUIRootHeight() * BackgroundScale);
        }
        if (boxCollider != null)
        {
            NGUITools.UpdateWidgetCollider(boxCollider.gameObject);
        }
    }

    internal protected override void DestroyColliderClones()
    {
        base.DestroyColliderClones();

        // Removes one cloned collider per pass until a single one is left, so exactly one
        // collider remains: this object's own, the first found, which it requires.
        while (gameObject.GetComponentsInChildren<BoxCollider>().Length > 1)
        {
            DestroyImmediate(gameObject.GetComponentsInChildren<BoxCollider>()[1]);
        }
    }
	
    internal UIWidget GetWidget()
    {
        // Only set the uiWidget when we have to, because we want to minimize dependency with old NGUI versions
        if (uiWidget == null)
        {
            uiWidget = GetComponent<UIWidget>();
            originalAlpha = uiWidget.color.a;
        }

        if (uiWidget == null)
        {
            Debug.LogError("uiWidget is null!", gameObject); 
        }

        return uiWidget;
    }

    internal protected override void Disable()
    {
        // Alpha is zeroed before deactivating so a later StartAnimation begins from transparent.
        GetWidget().alpha = 0;
        base.Disable();
    }

    internal protected override Color GetWidgetColor()
    {
        return GetWidget().color;
    }

    internal protected override void SetSample (WindowBackgroundCloserGeneral windowBackgroundCloser)
    {
        // Copies only the colour; size still comes from OnResize.
        GetWidget().color = windowBackgroundCloser.GetWidgetColor();
        GetWidget().autoResizeBoxCollider = true;
        NGUITools.UpdateWidgetCollider(gameObject);
    }

    internal protected override GameObject GetWidgetObject()
    {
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
