/*
 * Reads a NativeStringBuffer through a pointer: its char pointer, its length, or the address of
 * one char.
 */
namespace Autodesk.Connectivity.IDServicesWrapper
{
	internal static unsafe class IDServicesWrapperAPI
	{
		public static char* mc_std_string_ctr_chars(std.NativeStringBuffer* str)
		{
			return str->chars;
		}

		public static uint mc_std_string_size(std.NativeStringBuffer* str)
		{
			return str->length;
		}

		public static char* mc_std_string_operator_index(std.NativeStringBuffer* str, uint index)
		{
			// Index 3 gives the address chars + 3. The char there is not read.
			return str->chars + index;
		}
	}
}
