/*
 * Fills an ADC_ record, marshals it into a freshly allocated unmanaged block, copies the raw bytes
 * out and prints them as hex. It then copies those bytes back into the same block and reads a new
 * record from it to print the fields again.
 */
using System;
using System.Runtime.InteropServices;

namespace ARM
{
	internal static class Program
	{
		private static void Main()
		{
			// Both arrays get 16 elements, because a shorter Time_TVG makes marshalling throw
			// ArgumentException, as the tests check.
			var adc = new ADC_ { Time_Delay = 10, Time_TVG = new int[16], Delta_TVG = new int[16], Point_TVG = 1, TVG_ON_OFF = 1, Gain = 40, Speed = 5920 };
			adc.Time_TVG[0] = 100;
			adc.Delta_TVG[0] = 6;

			byte[] bytes = new byte[Marshal.SizeOf<ADC_>()];
			IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				// false, since the new block holds no earlier structure whose contents would need
				// freeing.
				Marshal.StructureToPtr(adc, ptr, false);
				Marshal.Copy(ptr, bytes, 0, bytes.Length);
				Console.WriteLine($"{bytes.Length} bytes: {BitConverter.ToString(bytes)}");

				Marshal.Copy(bytes, 0, ptr, bytes.Length);
				var back = Marshal.PtrToStructure<ADC_>(ptr);
				Console.WriteLine($"Time_Delay={back.Time_Delay} Point_TVG={back.Point_TVG} Time_TVG[0]={back.Time_TVG[0]} Delta_TVG[0]={back.Delta_TVG[0]} TVG_ON_OFF={back.TVG_ON_OFF} Gain={back.Gain} Speed={back.Speed}");
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
		}
	}
}
