/*
 * Shows the sprite at the given index and passes the same index to the child "anim" Animator's
 * "color" integer.
 */
using UnityEngine;
using System.Collections.Generic;

public class BeamColorSwitching : MonoBehaviour
{
	public List<Sprite> sprites;
	private SpriteRenderer rend;
	
	void Awake()
	{
		rend = GetComponent<SpriteRenderer>();
	}
	
	public void SwitchSprite(int index)
	{
		rend.sprite = sprites[index];
		
		transform.Find("anim").GetComponent<Animator>().SetInteger("color", index);
	}
}
