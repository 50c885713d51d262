/*
 * Declares the handle, record and enum types that Module1's signatures name, each shaped only as
 * far as callers touch it. Empty structs serve purely as pointer targets, and the sized structs
 * reserve bytes without fields. tagRECT, tagTEXTMETRICA and s_QSC_ColorInformation carry the
 * fields that callers read.
 */
using System.Runtime.InteropServices;

// Handles and records that Module1 uses only through pointers.
internal struct HWND__ {}
internal struct HDC__ {}
internal struct HINSTANCE__ {}
internal struct HRSRC__ {}
internal struct HBRUSH__ {}
internal struct HPEN__ {}
internal struct HFONT__ {}
internal struct QSR_FileHandle__ {}
internal struct s_QS_List {}
internal struct s_DebugStream {}
internal struct s_QS_CurrentState {}
internal struct s_QS_DeviceAddress {}

// Win32 structures that only declarations use: their size on a 64-bit build.
[StructLayout(LayoutKind.Sequential, Size=16)]
internal struct _SYSTEMTIME {}

/// <summary>
/// Size fixes the byte count even though the struct declares no fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct _FILETIME {}

[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct tagPOINT {}

[StructLayout(LayoutKind.Sequential, Size=32)]
internal struct _OVERLAPPED {}

/// <summary>
/// Width is right minus left; a measuring DrawText call fills right and bottom, for example 32 by
/// 32.
/// </summary>
internal struct tagRECT {
	public int left;
	public int top;
	public int right;
	public int bottom;
}

/// <summary>
/// Callers read only tmHeight, but the fields follow the Win32 TEXTMETRICA order so the offsets
/// line up.
/// </summary>
internal struct tagTEXTMETRICA {
	public int tmHeight;
	public int tmAscent;
	public int tmDescent;
	public int tmInternalLeading;
	public int tmExternalLeading;
	public int tmAveCharWidth;
	public int tmMaxCharWidth;
	public int tmWeight;
	public int tmOverhang;
	public int tmDigitizedAspectX;
	public int tmDigitizedAspectY;
	public byte tmFirstChar;
	public byte tmLastChar;
	public byte tmDefaultChar;
	public byte tmBreakChar;
	public byte tmItalic;
	public byte tmUnderlined;
	public byte tmStruckOut;
	public byte tmPitchAndFamily;
	public byte tmCharSet;
}

/// <summary>
/// These enums declare no members, so callers cast the answers to int, such as 255 for a declined
/// request.
/// </summary>
internal enum e_QS_RESULT {}
internal enum e_QSR_RESULT {}
internal enum e_QS_PathType {}

// Read only at raw offsets: the state flags at 244, an int at 440, the dialog's HWND__* at 492.
[StructLayout(LayoutKind.Sequential, Size=500)]
internal struct s_QSC_ControlInstance {}

/// <summary>
/// Field order is the order of the scheme's elements. Values wider than 32 bits keep only their low
/// bits, so 4294967297 becomes 1.
/// </summary>
internal struct s_QSC_ColorInformation {
	public uint crFrameBackground;
	public uint crFrameEdgeShadowExternal;
	public uint crFrameEdgeLightExternal;
	public uint crButtonUpBackground;
	public uint crBtClrTextUp;
	public uint crBtUp3DShadow;
	public uint crBtDown3DLight;
	public uint crButtonDownBackground;
	public uint crBtClrTextDown;
	public uint crBtDown3DShadow;
	public uint crBtUp3DLight;
	public int iDialogEdgeSize;
	public int iButtonEdgeSize;
}
