/*
 * Corner fill modes, each tagged with a lowercase KindValue string.
 */
using System;

public enum CornerFillKind
{
	[KindValue("default")]
	Default,
	[KindValue("random")]
	Random,
	[KindValue("anternation")]
	Anternation
}
