/*
 * In play mode, runs the animator at a random speed for 0.1 seconds so it lands at a random point,
 * then restores normal speed.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class AnimatorFrameRandomizer : MonoBehaviour {

	public Animator animator;

	void Awake ()
	{
		if (animator == null)
			animator = gameObject.GetComponent<Animator>();
	}

	void Start ()
	{
		if (Application.isPlaying && animator != null)
		{
			StartCoroutine(RandomizeFrame());
		}
	}

	IEnumerator RandomizeFrame()
	{
		// Integer overload yields 0 to 1999, advancing up to about 200 seconds of animation.
		animator.speed = Random.Range(0, 2000);
		yield return new WaitForSeconds(0.1f);
		animator.speed = 1;
	}
}
