/*
 * Tests that seven records marshal to fixed sizes with their last field at a fixed offset. They
 * also check that an ADC_ writes its fields at known byte offsets and reads back unchanged, and
 * that an undersized array fails. ToBytes is the shared marshalling helper.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace ARM.Tests
{
	public class RecordLayoutTests
	{
		/// <summary>
		/// Each row gives a record, its total size, its last field and that field's offset, so a
		/// shifted field or a size change fails. For example, ADC_ has Filter_Freq at 192 with a
		/// size of 196.
		/// </summary>
		[Theory]
		[InlineData(typeof(ADC_), 196, "Filter_Freq", 192)]
		[InlineData(typeof(ARD_), 144, "Level_ARD", 80)]
		[InlineData(typeof(ASD_), 74, "dA_dB", 66)]
		[InlineData(typeof(SYGNAL_), 160000, "Data", 0)]
		[InlineData(typeof(Screen_), 56, "Midle", 52)]
		[InlineData(typeof(Sensor_), 24, "Serial", 20)]
		[InlineData(typeof(Strob_), 68, "Front_Pic", 60)]
		public void RecordHasTheInstrumentsSizeAndLastOffset(Type record, int size, string lastField, int offset)
		{
			Assert.Equal(size, Marshal.SizeOf(record));
			Assert.Equal(offset, (int)Marshal.OffsetOf(record, lastField));
		}

		[Fact]
		public void AdcGoesToBytesAndBack()
		{
			var adc = new ADC_ { Time_Delay = 7, Time_TVG = new int[16], Delta_TVG = new int[16], Point_TVG = 1, Gain = 40, Filter_Freq = 5 };
			adc.Time_TVG[0] = 100;
			adc.Delta_TVG[0] = -3;
			byte[] bytes = ToBytes(adc);

			// Time_TVG at 40 and Delta_TVG at 104 lie 64 bytes apart, which is 16 four-byte ints.
			// Point_TVG follows 64 bytes later, at 168.
			Assert.Equal(7, BitConverter.ToInt32(bytes, 0));
			Assert.Equal(100, BitConverter.ToInt32(bytes, 40));
			Assert.Equal(-3, BitConverter.ToInt32(bytes, 104));
			Assert.Equal(1, BitConverter.ToInt32(bytes, 168));
			Assert.Equal(40u, BitConverter.ToUInt32(bytes, 180));
			Assert.Equal(5u, BitConverter.ToUInt32(bytes, 192));

			IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				Marshal.Copy(bytes, 0, ptr, bytes.Length);
				var back = Marshal.PtrToStructure<ADC_>(ptr);
				Assert.Equal(adc.Time_TVG, back.Time_TVG);
				Assert.Equal(adc.Delta_TVG, back.Delta_TVG);
				Assert.Equal(40u, back.Gain);
				Assert.Equal(5u, back.Filter_Freq);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
		}

		[Fact]
		public void ArrayShorterThanSizeConstFailsToMarshal()
		{
			// Only Time_TVG is short, with 15 elements instead of 16, so it alone makes
			// StructureToPtr throw.
			var adc = new ADC_ { Time_TVG = new int[15], Delta_TVG = new int[16] };
			Assert.Throws<ArgumentException>(() => ToBytes(adc));
		}

		/// <summary>
		/// The finally block frees the buffer even when StructureToPtr throws, as in the
		/// short-array test.
		/// </summary>
		private static byte[] ToBytes(ADC_ adc)
		{
			byte[] bytes = new byte[Marshal.SizeOf<ADC_>()];
			IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				Marshal.StructureToPtr(adc, ptr, false);
				Marshal.Copy(ptr, bytes, 0, bytes.Length);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
			return bytes;
		}
	}
}
