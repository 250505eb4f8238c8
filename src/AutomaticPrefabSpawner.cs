using UnityEngine;

/// <summary>
/// Simple script that spawns a prefab in its place on Awake and then destroys itself.
/// </summary>
public class AutomaticPrefabSpawner : MonoBehaviour {
	public GameObject prefab;

    void Awake()
	{
        // With no prefab the marker stays in the scene and only a warning is logged.
        if (prefab == null)
        {
            Debug.LogWarning("Prefab not set for AutomaticPrefabSpawner");
            return;
        }

		GameObject go = Instantiate(prefab, transform.position, transform.rotation) as GameObject;

		// Set parent if we were spawning under one (could be a layer)
		if(transform.parent)
			go.transform.parent = transform.parent;

		Destroy(gameObject);
	}
}
