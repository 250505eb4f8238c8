/*
 * Eight JSON value kinds, with Number, Ulong and Long kept as separate numeric members.
 */
using System;

namespace Boomlagoon.JSON
{
	public enum JSONValueType
	{
		String,
		Number,
		Ulong,
		Long,
		Object,
		Array,
		Boolean,
		Null
	}
}
