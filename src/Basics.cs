/*
 * Loops two cubes forever, yoyoing by (-2, 2, 0) from their start: cubeA through DOTween's
 * shortcut, cubeB through a generic getter/setter tween.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
	public Transform cubeA;
	public Transform cubeB;

	void Start ()
	{
		DOTween.Init (false, true, LogBehaviour.ErrorsOnly);

		cubeA.DOMove (new Vector3 (-2f, 2f, 0f), 1f).SetRelative ().SetLoops (-1, LoopType.Yoyo);

		DOTween.To (() => cubeB.position, x => cubeB.position = x, new Vector3 (-2f, 2f, 0f), 1f).SetRelative ().SetLoops (-1, LoopType.Yoyo);
	}
}
