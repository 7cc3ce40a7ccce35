/*
 * Lists the value kinds a JSON node can hold, including null.
 */
using System;

namespace YMMJSONUtils
{
	public enum JObjectKind
	{
		Object,
		Array,
		String,
		Number,
		Boolean,
		Null
	}
}
