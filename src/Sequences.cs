/*
 * Builds a DOTween sequence that moves, rotates and scales target, and loops it yoyo.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
	public Transform target;

	void Start ()
	{
		Sequence sequence = DOTween.Sequence ();
		sequence.Append (target.DOMoveY (2f, 1f));
		sequence.Join (target.DORotate (new Vector3 (0f, 135f, 0f), 1f));
		sequence.Append (target.DOScaleY (0.2f, 1f));
		// Duration() is 2 here (two appended one-second steps), so the relative X move spans the
		// whole sequence.
		sequence.Insert (0f, target.DOMoveX (4f, sequence.Duration ()).SetRelative ());
		sequence.SetLoops (4, LoopType.Yoyo);
	}
}
