using UnityEngine;

/// <summary>
/// A tappable object; subclasses act on NGUI's OnClick message.
/// </summary>
public class SimpleButton : MonoBehaviour
{
}
