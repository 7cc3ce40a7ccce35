/*
 * Lists the two floating-point widths: double and single precision.
 */
using System;

namespace YMMJSONUtils
{
	public enum FloatSize
	{
		Double,
		Single
	}
}
