/*
 * Declares fixed-layout value types whose memory image can be copied to or from an unmanaged
 * buffer with the interop marshaller. Sequential layout with Pack = 1 puts every field in
 * declaration order with no padding, so field order and element types set each byte offset, and
 * reordering or retyping a field shifts every later one. Array fields are references, so a fresh
 * or default instance holds null arrays, and copying a struct shares its arrays instead of
 * duplicating them.
 */
using System;
using System.Runtime.InteropServices;

namespace ARM
{
	/// <summary>
	/// With Pack = 1 this marshals to 196 bytes: ten ints (40), two 16-int arrays (128), three ints
	/// (12) and four uints (16).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct ADC_
	{
		public int Time_Delay;
		public int Time_Scan;
		public int Pulse_P;
		public int Pulse_N;
		public int Pulse_Pause;
		public int Pulse_Amplitude;
		public int Mode;
		public int Otsechka;
		public int Referens;
		public int Fat;
		/// <summary>
		/// Allocate each ByValArray with its SizeConst length before marshalling; a shorter array
		/// cannot be marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] Time_TVG;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] Delta_TVG;
		public int Point_TVG;
		public int TVG_ON_OFF;
		public int TVG_CLEAR;
		public uint Gain;
		public uint Speed;
		public uint Filter_ON_OFF;
		public uint Filter_Freq;
	}

	/// <summary>
	/// Four ints plus two 16-int arrays give 144 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct ARD_
	{
		public int ARD_ON_OFF;
		public int Ref_Level;
		public int Ref_S;
		public int Point_ARD;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] Time_ARD;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public int[] Level_ARD;
	}

	/// <summary>
	/// Pack = 1 matters here: with Yab at offset 32 and the 2-byte Flag at offset 60, dA_Cod starts
	/// at 62 and dA_dB at 66, for 74 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct ASD_
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public short[] T_front;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public short[] T_pic;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public short[] T;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public short[] A_Cod;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] A_dB;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] Y;
		public float Yab;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] X;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] Xip;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] S;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] Flag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public short[] dA_Cod;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public float[] dA_dB;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct SYGNAL_
	{
		/// <summary>
		/// 80000 shorts make 160000 bytes, all of which are copied on each marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 80000)]
		public short[] Data;
	}

	/// <summary>
	///ОПИСЫВАЕТ СТРУКТУРУ ДЛЯ ВИДИМОЙ ОБЛАСТИ ПРИБОРА 
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Screen_
	{
		/// <summary>
		/// Three ints, nine Info ints and two ints give 56 bytes.
		/// </summary>
		public int Greed;
		public int Envelope;
		public int B_Scan;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
		public int[] Info;
		public int mm_uS;
		public int Midle;
	}

	/// <summary>
	///ОПИСЫВАЕТ СТРУКТУРУ ДЛЯ ЭП 
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct Sensor_
	{
		/// <summary>
		/// Six ints give 24 bytes.
		/// </summary>
		public int Type;
		public int Delay;
		public int Angle;
		public int Vector;
		public int Freq;
		public int Serial;
	}

	/// <summary>
	/// Eight 2-int arrays plus one int give 68 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct Strob_
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] x;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] y;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] y_search;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] y_contr;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] len;
		/// <summary>
		/// --- 0 - перед залпом ;  1 - после залпа  ---
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] mode;
		public int select; // --- 0 - А ;  1 - B ---
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] sygnal; // --- 1 - При сигнале  0 - При отсутсвии ---
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] Front_Pic; // --- 0 - по Фронту ;  1 - по Амплитуде ---
	}
}
