/*
 * Runs the host's half of the exchange with Module1 from the command line and prints each answer.
 * The run negotiates versions first and stops with exit code 1 if that fails. It then reads the
 * colour scheme XML into an s_QSC_ColorInformation and fills a zeroed control record with the
 * flags and a dialog handle. It ticks the timer with that record and reads back the buttons'
 * enabled states. Finally it exercises the check, text and metric helpers and the declined
 * requests.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;

// Does the host's (the conductor's) part, and no more: negotiates versions, hands over a colour
// scheme and the state flags, ticks the timer, uses the text helpers and makes the other calls.
// Run as: dotnet run --project example -- API CONDUCTOR SCHEME.xml FLAGS CAPTION
unsafe internal class Host {
	/// <summary>
	/// Reads an item's enabled state straight from USER32, so each printout shows what the tick
	/// left.
	/// </summary>
	[DllImport("USER32.dll")]
	public static extern int IsWindowEnabled(HWND__* hWnd);

	internal static int Main(string[] args) {
		int nDriverVersion;
		// A missing argument throws IndexOutOfRangeException, and a non-numeric one throws
		// FormatException.
		int nResult = Module1.QSC_GetVersions(int.Parse(args[0]), int.Parse(args[1]), &nDriverVersion);
		Console.WriteLine("QSC_GetVersions = " + nResult + ", driver version = " + nDriverVersion);
		// Any nonzero answer means the versions were rejected; for example, API 257 answers -1.
		if (nResult != 0) {
			return 1;
		}

		XmlDocument Doc = new XmlDocument();
		Doc.Load(args[2]);
		s_QSC_ColorInformation sColors = default;
		// Elements that are missing or empty take the default values instead.
		Module1.XmlDocToQSDColorInformation(Doc, &sColors);
		// Each GetValue call boxes its own copy of sColors.
		foreach (FieldInfo Field in typeof(s_QSC_ColorInformation).GetFields()) {
			Console.WriteLine(Field.Name + " = " + Field.GetValue(sColors));
		}

		// HWND__ has no fields, so only the address of this local matters: it acts as a distinct
		// dialog handle.
		HWND__ sDialog = default;
		HWND__* hDlg = &sDialog;
		s_QSC_ControlInstance sControl = default;
		s_QSC_ControlInstance* pControl = &sControl;
		*(uint*)((nint)pControl + 244) = uint.Parse(args[3]);
		*(HWND__**)((nint)pControl + 492) = hDlg;
		// The tick reads the flags at offset 244 and the dialog at 492, so both writes above must
		// come first.
		Console.WriteLine("QSC_TimePassed = " + (int)Module1.QSC_TimePassed(pControl));
		foreach (int nItem in new[] { 1000, 1002, 1012 }) {
			Console.WriteLine("item " + nItem + " enabled = " + IsWindowEnabled(Module1.GetDlgItem(hDlg, nItem)));
		}

		// 0x00F1 is BM_SETCHECK with state 1, and the 0x00F0 BM_GETCHECK call below reads that
		// state back.
		Module1.SendMessage(Module1.GetDlgItem(hDlg, 1000), 0x00F1, 1, 0);
		Console.WriteLine("item 1000 BM_GETCHECK = " + Module1.SendMessage(Module1.GetDlgItem(hDlg, 1000), 0x00F0, 0, 0));
		tagRECT rc = default;
		// DrawText takes an ANSI sbyte*, so the caption is copied to unmanaged memory and freed
		// right after the call.
		sbyte* pCaption = (sbyte*)Marshal.StringToHGlobalAnsi(args[4]);
		// A length of -1 means the text is null-terminated, and 0x0400 (DT_CALCRECT) only measures
		// the text into rc.
		Module1.DrawText(null, pCaption, -1, &rc, 0x0400);
		Marshal.FreeHGlobal((nint)pCaption);
		Console.WriteLine("caption width = " + (rc.right - rc.left) + ", height = " + (rc.bottom - rc.top));
		tagTEXTMETRICA tm = default;
		Module1.GetTextMetrics(null, &tm);
		Console.WriteLine("tmHeight = " + tm.tmHeight);

		Console.WriteLine("QSC_SendCurrentStateToControl = " + (int)Module1.QSC_SendCurrentStateToControl(pControl, null, 0));
		Console.WriteLine("QSC_ChangeDeviceState = " + (int)Module1.QSC_ChangeDeviceState());
		Console.WriteLine("QSC_GotDeviceSetup = " + (int)Module1.QSC_GotDeviceSetup());
		Console.WriteLine("QSC_UpdateDeviceSetup = " + (int)Module1.QSC_UpdateDeviceSetup());
		Console.WriteLine("QSC_UpdateDeviceState = " + (int)Module1.QSC_UpdateDeviceState());
		Console.WriteLine("QSC_SetDevice = " + (int)Module1.QSC_SetDevice(pControl, null, 0, 0, 1, 0));
		return 0;
	}
}
