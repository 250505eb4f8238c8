/*
 * Serializable pairing of a background kind with the sprite shown for it.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundEntry
{
	public BackgroundKind backgroundKind;
	public Sprite image;
}
