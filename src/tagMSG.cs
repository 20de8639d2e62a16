/*
 * Native value type sized to 48 bytes, with one private 8-byte field and no layout detail.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass]
internal struct tagMSG
{
	private long storage;
}
