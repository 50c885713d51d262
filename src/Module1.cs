/*
 * Declares native entry points into the Windows system libraries and several vendor libraries,
 * adds ANSI-named wrappers, and implements a small set of control entry points plus two helpers
 * that work through raw pointers. A timer tick reaches QSC_TimePassed, which passes through
 * QSC_TimePassedHandler to EnableControlButtons. That method reads an integer, a flag word and a
 * dialog handle at fixed byte offsets inside the control instance and enables or disables three
 * dialog items. XmlDocToQSDColorInformation fills a color structure from the first element of each
 * named tag, using a built-in default when a tag is missing or empty. Callers must pass valid
 * native pointers, because nothing here checks them for null.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

unsafe internal partial class Module1 {
	/// <summary>
	/// Imports marked SetLastError=true let managed callers read the Win32 error code through
	/// Marshal.GetLastWin32Error right after the call. The vendor-library imports set it to false,
	/// so no error code is kept for them. Imports without an explicit CallingConvention use the
	/// platform default, which is stdcall on 32-bit Windows.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void GetSystemTime(_SYSTEMTIME* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int DestroyWindow(HWND__* p0)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int MoveToEx(HDC__* p0, int p1, int p2, tagPOINT* p3)
	;

	/// <summary>
	/// Path and buffer arguments are raw sbyte pointers to byte strings that the caller owns and
	/// must keep alive for the whole call. The trailing uint is passed through unchanged to the
	/// native function.
	/// </summary>
	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern void QSR_GetViconnetFullPath(sbyte* p0, e_QS_PathType p1, sbyte* p2, sbyte* p3, uint p4)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int FileTimeToLocalFileTime(_FILETIME* p0, _FILETIME* p1)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern uint GetDlgItemInt(HWND__* p0, int p1, int* p2, int p3)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern QSR_FileHandle__* QSR_OpenFile(sbyte* p0, int p1, int p2)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int GetWindowRect(HWND__* p0, tagRECT* p1)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern int QSR_DoesFileExist(sbyte* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int SendDlgItemMessageA(HWND__* p0, int p1, uint p2, uint p3, int p4)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2)
	;

	[DllImport("QLWIDGET.DLL", SetLastError=false)]
	public static extern int DebugInitializeOnce(sbyte* p0, sbyte* p1, sbyte* p2)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int LineTo(HDC__* p0, int p1, int p2)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int KillTimer(HWND__* p0, uint p1)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern int QSR_CloseFile(QSR_FileHandle__* p0, int p1)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void* LockResource(void* p0)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern uint SetTextColor(HDC__* p0, uint p1)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern e_QSR_RESULT QSR_DestroyList(s_QS_List* p0)
	;

	/// <summary>
	/// The fourteen arguments follow the Win32 order: height, width, escapement, orientation,
	/// weight, italic, underline, strikeout, charset, output precision, clip precision, quality,
	/// pitch and family, then face name. The returned font handle belongs to the caller, who must
	/// release it with DeleteObject once it is no longer selected into a device context.
	/// </summary>
	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern HFONT__* CreateFontA(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, sbyte* p13)
	;

	[DllImport("QLWIDGET.DLL", SetLastError=false)]
	public static extern int DebugTerminateOnce()
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern uint SetBkColor(HDC__* p0, uint p1)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void* GlobalFree(void* p0)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int GetTextFaceA(HDC__* p0, int p1, sbyte* p2)
	;

	[DllImport("QLWIDGET.DLL", SetLastError=false)]
	public static extern e_QSR_RESULT InitializeDebugStream(s_DebugStream** p0, sbyte* p1, sbyte* p2)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int GetClientRect(HWND__* p0, tagRECT* p1)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern HWND__* SetFocus(HWND__* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern uint GetLastError()
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int SetBkMode(HDC__* p0, int p1)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int DeleteObject(void* p0)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int GlobalUnlock(void* p0)
	;

	/// <summary>
	/// Returns the object that was selected before, so a caller can put it back before deleting its
	/// own pen, brush or font.
	/// </summary>
	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern void* SelectObject(HDC__* p0, void* p1)
	;

	[DllImport("QLIB2KERNEL.DLL", SetLastError=false)]
	public static extern void QSSYS_FreeBasic(void* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int SetDlgItemInt(HWND__* p0, int p1, uint p2, int p3)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int FileTimeToSystemTime(_FILETIME* p0, _SYSTEMTIME* p1)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int GetWindowTextA(HWND__* p0, sbyte* p1, int p2)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1)
	;

	[DllImport("QLIB2KERNEL.DLL", SetLastError=false)]
	public static extern void* QSSYS_AllocBasic(uint p0)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern uint GetPrivateProfileIntA(sbyte* p0, sbyte* p1, int p2, sbyte* p3)
	;

	/// <summary>
	/// Memory from GlobalAlloc must be locked with GlobalLock to get a usable pointer, unlocked
	/// with GlobalUnlock, and finally released with GlobalFree.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void* GlobalAlloc(uint p0, uint p1)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int DrawTextA(HDC__* hdc, sbyte* lpchText, int cchText, tagRECT* lprc, uint format)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern HWND__* GetDlgItem(HWND__* hDlg, int nIDDlgItem)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int ShowWindow(HWND__* p0, int p1)
	;

	[DllImport("QLWIDGET.DLL", SetLastError=false)]
	public static extern void OutputDebugMessageFunc(sbyte* p0, int p1, sbyte* p2, uint p3, sbyte* p4, s_DebugStream* p5, uint p6, void* p7, sbyte* p8)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int FrameRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void* GlobalLock(void* p0)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern int SystemTimeToFileTime(_SYSTEMTIME* p0, _FILETIME* p1)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern HPEN__* CreatePen(int p0, int p1, uint p2)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern ulong QSR_GetTickCount()
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int SetWindowTextA(HWND__* p0, sbyte* p1)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern int GetTextMetricsA(HDC__* hdc, tagTEXTMETRICA* lptm)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int CloseWindow(HWND__* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int EnableWindow(HWND__* hWnd, int bEnable)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern int GetDlgCtrlID(HWND__* p0)
	;

	[DllImport("USER32.dll", SetLastError=true)]
	public static extern uint GetDlgItemTextA(HWND__* p0, int p1, sbyte* p2, int p3)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern uint GetFileSize(void* p0, uint* p1)
	;

	/// <summary>
	/// Unlike the other imports, this one is declared with the Cdecl convention. The caller
	/// supplies the output buffer, which must be large enough for the digits, a sign and the
	/// terminator in the radix given by the last argument.
	/// </summary>
	[DllImport("CPP_DLL_ALONE", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	public static extern sbyte* _itoa(int p0, sbyte* p1, int p2)
	;

	[DllImport("QLIB2KUTIL.DLL", SetLastError=false)]
	public static extern s_QS_List* QSR_CreateList(sbyte* p0)
	;

	[DllImport("GDI32.dll", SetLastError=true)]
	public static extern HBRUSH__* CreateSolidBrush(uint p0)
	;

	[DllImport("KERNEL32.dll", SetLastError=true)]
	public static extern void Sleep(uint p0)
	;

	/// <summary>
	/// The three wrappers below forward to the ANSI ("A") Win32 entry points, so all text they pass
	/// is single-byte sbyte data.
	/// </summary>
	internal static int GetTextMetrics(HDC__* hdc, tagTEXTMETRICA* lptm) {
		return Module1.GetTextMetricsA(hdc, lptm);
	}

	internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) {
		return Module1.SendMessageA(hWnd, Msg, wParam, lParam);
	}

	internal static int DrawText(HDC__* hdc, sbyte* lpchText, int cchText, tagRECT* lprc, uint format) {
		return Module1.DrawTextA(hdc, lpchText, cchText, lprc, format);
	}

	/// <summary>
	/// Negotiates versions and always clears the output first, so a caller sees 0 on either failure
	/// path. For example, (300, 5) returns 0 with *nDriverVersion = 258, (200, 5) returns -1, and
	/// (258, -1) returns 1 with the output still 0. The API version is checked before the conductor
	/// version, so a low API version returns -1 even when the conductor version is also negative.
	/// </summary>
	internal static int QSC_GetVersions(int nApiSupportedVersion, int nConductorVersion, int* nDriverVersion) {
		*nDriverVersion = 0;
		if (nApiSupportedVersion < 258) {
			return -1;
		}
		if (nConductorVersion < 0) {
			return 1;
		}
		*nDriverVersion = 258;
		return 0;
	}

	internal static e_QS_RESULT QSC_SendCurrentStateToControl(s_QSC_ControlInstance* hControlInstance, s_QS_CurrentState* pState, uint nContextID) {
		return (e_QS_RESULT)255;
	}

	internal static e_QS_RESULT QSC_ChangeDeviceState() {
		return (e_QS_RESULT)255;
	}

	internal static e_QS_RESULT QSC_GotDeviceSetup() {
		return (e_QS_RESULT)255;
	}

	internal static e_QS_RESULT QSC_UpdateDeviceSetup() {
		return (e_QS_RESULT)255;
	}

	internal static e_QS_RESULT QSC_UpdateDeviceState() {
		return (e_QS_RESULT)255;
	}

	/// <summary>
	/// Runs the handler and returns 0 whatever the handler does, so a caller cannot see a failure
	/// from this path.
	/// </summary>
	internal static e_QS_RESULT QSC_TimePassed(s_QSC_ControlInstance* hControlInstance) {
		QSC_TimePassedHandler(hControlInstance);
		return (e_QS_RESULT)0;
	}

	/// <summary>
	/// Each tick re-enables the buttons by passing bState = 1. EnableControlButtons still applies
	/// its own flag rules, so a button may stay disabled after this call.
	/// </summary>
	internal static e_QS_RESULT QSC_TimePassedHandler(s_QSC_ControlInstance* pControl) {
		EnableControlButtons(pControl, 1);
		return (e_QS_RESULT)0;
	}

	internal static e_QS_RESULT QSC_SetDevice(s_QSC_ControlInstance* hControlInstance, s_QS_DeviceAddress* pDevAddr, int bMomentary, uint nMomentaryTime, int bState, uint nContextID) {
		return (e_QS_RESULT)255;
	}

	/// <summary>
	/// Does nothing at all while the int at offset 440 of the control instance is nonzero.
	/// Otherwise it reads the flag word at offset 244, and the window handle at offset 492 is used
	/// as the parent dialog for the item lookups.
	/// </summary>
	internal static void EnableControlButtons(s_QSC_ControlInstance* pControl, int bState) {
		if (*(int*)((nint)pControl + 440) == 0) {
			int bButtonsSet = 0;
			// The flag rules apply only when enabling and bit 2 is clear. When bState is zero, or
			// bit 2 is set, the else branch copies bState to all three items, so a nonzero bState
			// with bit 2 set enables every item.
			if (0 != bState && ((*(uint*)((nint)pControl + 244))&2u) == 0) {
				EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1012), 1);
				// The flag checks below run in order, and each later match overwrites the earlier
				// settings for items 1000 and 1002. For example, flags 4|16 first enable 1000,
				// then disable both, so 1000 and 1002 both end up disabled.
				if (((*(uint*)((nint)pControl + 244))&4u) != 0 || ((*(uint*)((nint)pControl + 244))&8u) != 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 1);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 0);
					bButtonsSet = 1;
				}
				if (((*(uint*)((nint)pControl + 244))&16u) != 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 0);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 0);
					bButtonsSet = 1;
				}
				if (((*(uint*)((nint)pControl + 244))&32u) != 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 1);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 1);
					bButtonsSet = 1;
				}
				if (((*(uint*)((nint)pControl + 244))&64u) != 0 || ((*(uint*)((nint)pControl + 244))&128u) != 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 0);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 1);
					bButtonsSet = 1;
				}
				// Bit 256 wins over every earlier rule and disables items 1000 and 1002, but it
				// leaves item 1012 enabled from the step above.
				if (((*(uint*)((nint)pControl + 244))&256u) != 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 0);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 0);
				} else if (bButtonsSet == 0 && ((*(uint*)((nint)pControl + 244))&2u) == 0) {
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), 1);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), 1);
					EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1012), 1);
				}
			} else {
				EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1000), bState);
				EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1002), bState);
				EnableWindow(GetDlgItem(*(HWND__**)((nint)pControl + 492), 1012), bState);
			}
		}
	}

	/// <summary>
	/// For each tag, only the first element found anywhere in the document is used, and its
	/// InnerXml is parsed as an unsigned decimal number. Non-numeric text throws a FormatException
	/// and a negative value throws an OverflowException, so a single bad tag stops the remaining
	/// fields from being filled. Values above 32 bits are truncated by the unchecked cast to uint.
	/// </summary>
	internal static void XmlDocToQSDColorInformation(XmlDocument Doc, s_QSC_ColorInformation* sColorInformation) {
		XmlNodeList FrameBackgroundXmlNodeList = Doc.GetElementsByTagName("FrameBackground");
		// A missing element and an element with empty content both fall back to the same default,
		// so callers cannot tell the two cases apart. Because the text is read with InnerXml, an
		// element that contains child markup passes that markup to the parser, which then throws.
		if (FrameBackgroundXmlNodeList.Count > 0) {
			string InnerTextFrameBackground = FrameBackgroundXmlNodeList.Item(0).InnerXml;
			if (InnerTextFrameBackground != "") {
				sColorInformation->crFrameBackground = (uint)Convert.ToUInt64(InnerTextFrameBackground);
			} else {
				sColorInformation->crFrameBackground = 4598036;
			}
		} else {
			sColorInformation->crFrameBackground = 4598036;
		}
		XmlNodeList FrameEdgeShadowExternalXmlNodeList = Doc.GetElementsByTagName("FrameEdgeShadowExternal");
		if (FrameEdgeShadowExternalXmlNodeList.Count > 0) {
			string InnerTextFrameEdgeShadowExternal = FrameEdgeShadowExternalXmlNodeList.Item(0).InnerXml;
			if (InnerTextFrameEdgeShadowExternal != "") {
				sColorInformation->crFrameEdgeShadowExternal = (uint)Convert.ToUInt64(InnerTextFrameEdgeShadowExternal);
			} else {
				sColorInformation->crFrameEdgeShadowExternal = 5265995;
			}
		} else {
			sColorInformation->crFrameEdgeShadowExternal = 5265995;
		}
		XmlNodeList FrameEdgeLightExternalXmlNodeList = Doc.GetElementsByTagName("FrameEdgeLightExternal");
		if (FrameEdgeLightExternalXmlNodeList.Count > 0) {
			string InnerTextFrameEdgeLightExternal = FrameEdgeLightExternalXmlNodeList.Item(0).InnerXml;
			if (InnerTextFrameEdgeLightExternal != "") {
				sColorInformation->crFrameEdgeLightExternal = (uint)Convert.ToUInt64(InnerTextFrameEdgeLightExternal);
			} else {
				sColorInformation->crFrameEdgeLightExternal = 8425856;
			}
		} else {
			sColorInformation->crFrameEdgeLightExternal = 8425856;
		}
		XmlNodeList ButtonUpBackgroundXmlNodeList = Doc.GetElementsByTagName("ButtonUpBackground");
		if (ButtonUpBackgroundXmlNodeList.Count > 0) {
			string InnerTextButtonUpBackground = ButtonUpBackgroundXmlNodeList.Item(0).InnerXml;
			if (InnerTextButtonUpBackground != "") {
				sColorInformation->crButtonUpBackground = (uint)Convert.ToUInt64(InnerTextButtonUpBackground);
			} else {
				sColorInformation->crButtonUpBackground = 5718581;
			}
		} else {
			sColorInformation->crButtonUpBackground = 5718581;
		}
		XmlNodeList BtClrTextUpXmlNodeList = Doc.GetElementsByTagName("BtClrTextUp");
		if (BtClrTextUpXmlNodeList.Count > 0) {
			string InnerTextBtClrTextUp = BtClrTextUpXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtClrTextUp != "") {
				sColorInformation->crBtClrTextUp = (uint)Convert.ToUInt64(InnerTextBtClrTextUp);
			} else {
				sColorInformation->crBtClrTextUp = 12961221;
			}
		} else {
			sColorInformation->crBtClrTextUp = 12961221;
		}
		XmlNodeList BtUp3DShadowXmlNodeList = Doc.GetElementsByTagName("BtUp3DShadow");
		if (BtUp3DShadowXmlNodeList.Count > 0) {
			string InnerTextBtUp3DShadow = BtUp3DShadowXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtUp3DShadow != "") {
				sColorInformation->crBtUp3DShadow = (uint)Convert.ToUInt64(InnerTextBtUp3DShadow);
			} else {
				sColorInformation->crBtUp3DShadow = 1322260;
			}
		} else {
			sColorInformation->crBtUp3DShadow = 1322260;
		}
		XmlNodeList BtDown3DLightXmlNodeList = Doc.GetElementsByTagName("BtDown3DLight");
		if (BtDown3DLightXmlNodeList.Count > 0) {
			string InnerTextBtDown3DLight = BtDown3DLightXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtDown3DLight != "") {
				sColorInformation->crBtDown3DLight = (uint)Convert.ToUInt64(InnerTextBtDown3DLight);
			} else {
				sColorInformation->crBtDown3DLight = 12632256;
			}
		} else {
			sColorInformation->crBtDown3DLight = 12632256;
		}
		XmlNodeList ButtonDownBackgroundXmlNodeList = Doc.GetElementsByTagName("ButtonDownBackground");
		if (ButtonDownBackgroundXmlNodeList.Count > 0) {
			string InnerTextButtonDownBackground = ButtonDownBackgroundXmlNodeList.Item(0).InnerXml;
			if (InnerTextButtonDownBackground != "") {
				sColorInformation->crButtonDownBackground = (uint)Convert.ToUInt64(InnerTextButtonDownBackground);
			} else {
				sColorInformation->crButtonDownBackground = 5718581;
			}
		} else {
			sColorInformation->crButtonDownBackground = 5718581;
		}
		XmlNodeList BtClrTextDownXmlNodeList = Doc.GetElementsByTagName("BtClrTextDown");
		if (BtClrTextDownXmlNodeList.Count > 0) {
			string InnerTextBtClrTextDown = BtClrTextDownXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtClrTextDown != "") {
				sColorInformation->crBtClrTextDown = (uint)Convert.ToUInt64(InnerTextBtClrTextDown);
			} else {
				sColorInformation->crBtClrTextDown = 1166530;
			}
		} else {
			sColorInformation->crBtClrTextDown = 1166530;
		}
		XmlNodeList BtDown3DShadowXmlNodeList = Doc.GetElementsByTagName("BtDown3DShadow");
		if (BtDown3DShadowXmlNodeList.Count > 0) {
			string InnerTextBtDown3DShadow = BtDown3DShadowXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtDown3DShadow != "") {
				sColorInformation->crBtDown3DShadow = (uint)Convert.ToUInt64(InnerTextBtDown3DShadow);
			} else {
				sColorInformation->crBtDown3DShadow = 12632256;
			}
		} else {
			sColorInformation->crBtDown3DShadow = 12632256;
		}
		XmlNodeList BtUp3DLightXmlNodeList = Doc.GetElementsByTagName("BtUp3DLight");
		if (BtUp3DLightXmlNodeList.Count > 0) {
			string InnerTextBtUp3DLight = BtUp3DLightXmlNodeList.Item(0).InnerXml;
			if (InnerTextBtUp3DLight != "") {
				sColorInformation->crBtUp3DLight = (uint)Convert.ToUInt64(InnerTextBtUp3DLight);
			} else {
				sColorInformation->crBtUp3DLight = 12632256;
			}
		} else {
			sColorInformation->crBtUp3DLight = 12632256;
		}
		XmlNodeList BtDown3DLightXmlNodeList_1 = Doc.GetElementsByTagName("BtDown3DLight");
		if (BtDown3DLightXmlNodeList_1.Count > 0) {
			string InnerTextBtDown3DLight_1 = BtDown3DLightXmlNodeList_1.Item(0).InnerXml;
			if (InnerTextBtDown3DLight_1 != "") {
				sColorInformation->crBtDown3DLight = (uint)Convert.ToUInt64(InnerTextBtDown3DLight_1);
			} else {
				sColorInformation->crBtDown3DLight = 1322260;
			}
		} else {
			sColorInformation->crBtDown3DLight = 1322260;
		}
		// The two edge sizes are parsed as unsigned and then cast to int. A value in the range
		// from 2^31 to 2^32-1 therefore becomes negative, and a larger value keeps only its low 32
		// bits.
		XmlNodeList DialogEdgeSizeXmlNodeList = Doc.GetElementsByTagName("DialogEdgeSize");
		if (DialogEdgeSizeXmlNodeList.Count > 0) {
			string InnerTextDialogEdgeSize = DialogEdgeSizeXmlNodeList.Item(0).InnerXml;
			if (InnerTextDialogEdgeSize != "") {
				sColorInformation->iDialogEdgeSize = (int)Convert.ToUInt64(InnerTextDialogEdgeSize);
			} else {
				sColorInformation->iDialogEdgeSize = 3;
			}
		} else {
			sColorInformation->iDialogEdgeSize = 3;
		}
		// The default button edge size is 1, compared with 3 for the dialog edge above. Each size
		// falls back separately, so a document may set one size and leave the other at its
		// default.
		XmlNodeList ButtonEdgeSizeXmlNodeList = Doc.GetElementsByTagName("ButtonEdgeSize");
		if (ButtonEdgeSizeXmlNodeList.Count > 0) {
			string InnerTextButtonEdgeSize = ButtonEdgeSizeXmlNodeList.Item(0).InnerXml;
			if (InnerTextButtonEdgeSize != "") {
				sColorInformation->iButtonEdgeSize = (int)Convert.ToUInt64(InnerTextButtonEdgeSize);
			} else {
				sColorInformation->iButtonEdgeSize = 1;
			}
		} else {
			sColorInformation->iButtonEdgeSize = 1;
		}
	}
}
