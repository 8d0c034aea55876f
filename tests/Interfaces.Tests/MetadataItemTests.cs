/*
 * Copies MetadataItem into unmanaged memory with StructureToPtr and reads each field at its
 * marshalled offset. SetString must store the id, the character count and the UTF-16 text followed
 * by a zero character. SetInt must store the id and a 64-bit value.
 */
using System;
using System.Runtime.InteropServices;
using MediaManager.Interfaces;
using Xunit;

namespace Interfaces.Tests
{
	public class MetadataItemTests
	{
		/// <summary>
		/// Marshals the item to its native layout and hands the memory to the check.
		/// </summary>
		private static void Marshalled(MetadataItem item, Action<IntPtr> check)
		{
			// Allocates exactly the marshalled size. The finally block frees it even when the
			// check throws.
			IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf<MetadataItem>());
			try
			{
				Marshal.StructureToPtr(item, ptr, false);
				check(ptr);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
		}

		private static int Offset(string strField)
		{
			return Marshal.OffsetOf<MetadataItem>(strField).ToInt32();
		}

		[Fact]
		public void SetStringWritesIdTextAndCount()
		{
			var item = new MetadataItem();
			item.SetString(MetadataEnum.Title, "Abc");
			Marshalled(item, ptr =>
			{
				Assert.Equal((int)MetadataEnum.Title, Marshal.ReadInt32(ptr, Offset("MetadataID")));
				Assert.Equal(3, Marshal.ReadInt32(ptr, Offset("textCount")));
				Assert.Equal("Abc", Marshal.PtrToStringUni(ptr + Offset("textData"), 3));
				// "Abc" takes 3 × 2 = 6 bytes, so its terminator is the 16-bit value at textData +
				// 6.
				Assert.Equal(0, Marshal.ReadInt16(ptr, Offset("textData") + 3 * 2));
			});

			// Reusing the item shows that an empty string sets the count back to 0.
			item.SetString(MetadataEnum.Album, "");
			Marshalled(item, ptr => Assert.Equal(0, Marshal.ReadInt32(ptr, Offset("textCount"))));
		}

		[Fact]
		public void SetIntWritesIdAndNumericValue()
		{
			var item = new MetadataItem();
			// 1234567890123 exceeds the Int32 range, so reading it back intact proves numericData
			// keeps all 64 bits.
			item.SetInt(MetadataEnum.Duration, 1234567890123L);
			Marshalled(item, ptr =>
			{
				Assert.Equal((int)MetadataEnum.Duration, Marshal.ReadInt32(ptr, Offset("MetadataID")));
				Assert.Equal(1234567890123L, Marshal.ReadInt64(ptr, Offset("numericData")));
			});
		}
	}
}
