namespace std
{
	// A native wide-char string: its null-terminated chars and their count.
	internal unsafe struct NativeStringBuffer
	{
		public char* chars;
		public uint length;
	}
}
