/*
 * Replaces this object on Awake with a prefab copy at its pose and parent.
 */
using UnityEngine;

public class AutoPrefabReplacer : MonoBehaviour {
	public GameObject prefab;
	void Awake()
	{
		GameObject go = Instantiate(prefab, transform.position, transform.rotation) as GameObject;
		if(transform.parent)
			go.transform.parent = transform.parent;
		Destroy(gameObject);
	}
}
