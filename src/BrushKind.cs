/// <summary>
/// Nineteen brush kinds, each tagged with a KindValue string. A tag does not always match its
/// member's name: RotateUp carries "rotate+", Up carries "+" and Down carries "-". The enum is
/// internal, so only its own assembly can use it.
/// </summary>
internal enum BrushKind
{
	[KindValue("none")]
	None,
	[KindValue("gold")]
	Gold,
	[KindValue("visible")]
	Visible,
	[KindValue("blue")]
	Blue,
	[KindValue("green")]
	Green,
	[KindValue("lians")]
	Lians,
	[KindValue("rotate+")]
	RotateUp,
	[KindValue("rotate-")]
	RotateDown,
	[KindValue("rotateRandom")]
	RotateRandom,
	[KindValue("mummy")]
	Mummy,
	[KindValue("locks")]
	Locks,
	[KindValue("key")]
	Key,
	[KindValue("leafs")]
	Leafs,
	[KindValue("delete")]
	Delete,
	[KindValue("move-absolute")]
	MoveAbsolute,
	[KindValue("move")]
	Move,
	[KindValue("create")]
	Create,
	[KindValue("+")]
	Up,
	[KindValue("-")]
	Down
}
