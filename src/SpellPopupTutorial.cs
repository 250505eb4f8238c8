/*
 * Keeps one tutorial object visible for a spell kind and hides the rest. The index of the shown
 * entry is stored so that it can step through the list in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class TutorialObject
{
	public SpellKind spellKind;
	public GameObject go;
}

public class SpellPopupTutorial : MonoBehaviour
{
	public List<TutorialObject> tutorials = new List<TutorialObject>();

	private int activeId;

	public void ShowTutorial(SpellKind spellKind)
	{

		int i = 0;
		activeId = 0;
		foreach (TutorialObject tutorialObject in tutorials)
		{
			// If several entries share the kind, all of them show and activeId ends on the last
			// one. With no match, activeId stays 0.
			if (tutorialObject.spellKind == spellKind)
			{
				activeId = i;
				NGUITools.SetActive(tutorialObject.go, true);
			}
			else
			{
				NGUITools.SetActive(tutorialObject.go, false);
			}
			i++;
		}
	}

	public void ShowTutorialInt()
	{
		// Wraps back to 0 past the end, so with 3 entries, index 2 becomes 0.
		activeId++;
		if (activeId >= tutorials.Count)
		{
			activeId = 0;
		}
		ShowTutorial(tutorials[activeId].spellKind);
	}

	public void DisableAll()
	{
		// Hides every entry unless one of them is tagged None.
		ShowTutorial(SpellKind.None);
	}
}
