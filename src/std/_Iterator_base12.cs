/*
 * Native value type whose Size fixes it at 16 bytes, beyond its 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
	internal struct _Iterator_base12
	{
		private long storage;
	}
}
