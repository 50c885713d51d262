using System.Runtime.InteropServices;
using Xunit;

// Jobs 3, 4 and 6, through the Windows stand-in; in one class, since the stand-in keeps one table of items.
public unsafe class ButtonTests {
	[DllImport("USER32.dll")]
	static extern int IsWindowEnabled(HWND__* hWnd);

	static readonly int[] nItemIDs = { 1000, 1002, 1012 };

	// A control whose dialog is a handle of its own, with the items set to bPreset before the call.
	static s_QSC_ControlInstance MakeControl(uint nFlags, int nAt440, int[] bPreset) {
		s_QSC_ControlInstance sControl = default;
		s_QSC_ControlInstance* pControl = &sControl;
		*(uint*)((nint)pControl + 244) = nFlags;
		*(int*)((nint)pControl + 440) = nAt440;
		*(HWND__**)((nint)pControl + 492) = (HWND__*)0x1000;
		for (int i = 0; i < 3; i++) {
			Module1.EnableWindow(Module1.GetDlgItem((HWND__*)0x1000, nItemIDs[i]), bPreset[i]);
		}
		return sControl;
	}

	static int[] ItemStates() {
		int[] bStates = new int[3];
		for (int i = 0; i < 3; i++) {
			bStates[i] = IsWindowEnabled(Module1.GetDlgItem((HWND__*)0x1000, nItemIDs[i]));
		}
		return bStates;
	}

	[Fact]
	public void TickMakesButtonsFollowFlags() {
		s_QSC_ControlInstance sControl = MakeControl(4, 0, new[] { 0, 1, 0 });
		Assert.Equal(0, (int)Module1.QSC_TimePassed(&sControl));
		Assert.Equal(new[] { 1, 0, 1 }, ItemStates());
	}

	[Theory]
	[InlineData(1, 1, 0u, 0, 0, 0)]
	[InlineData(0, 0, 0u, 0, 0, 0)]
	[InlineData(0, 1, 2u | 16u, 1, 1, 1)]
	[InlineData(0, 1, 8u, 1, 0, 1)]
	[InlineData(0, 1, 16u, 0, 0, 1)]
	[InlineData(0, 1, 32u, 1, 1, 1)]
	[InlineData(0, 1, 128u, 0, 1, 1)]
	[InlineData(0, 1, 64u | 256u, 0, 0, 1)]
	[InlineData(0, 1, 0u, 1, 1, 1)]
	[InlineData(0, 1, 4u | 32u, 1, 1, 1)]
	public void EnableControlButtonsFollowsTheFlagRules(int nAt440, int bState, uint nFlags, int b1000, int b1002, int b1012) {
		int[] bExpected = { b1000, b1002, b1012 };
		// Every item starts opposite to what the call should leave, except when the call is skipped.
		int[] bPreset = nAt440 != 0 ? bExpected : new[] { 1 - b1000, 1 - b1002, 1 - b1012 };
		s_QSC_ControlInstance sControl = MakeControl(nFlags, nAt440, bPreset);
		Module1.EnableControlButtons(&sControl, bState);
		Assert.Equal(bExpected, ItemStates());
	}

	[Fact]
	public void TextAndMessageHelpersReachWindows() {
		HWND__* hItem = Module1.GetDlgItem((HWND__*)0x1000, 1000);
		Module1.SendMessage(hItem, 0x00F1, 2, 0);
		Assert.Equal(2, Module1.SendMessage(hItem, 0x00F0, 0, 0));
		tagRECT rc = default;
		fixed (byte* pText = "ab\ncdef\0"u8) {
			Assert.Equal(32, Module1.DrawText(null, (sbyte*)pText, -1, &rc, 0x0400));
		}
		Assert.Equal(32, rc.right);
		Assert.Equal(32, rc.bottom);
		tagTEXTMETRICA tm = default;
		Assert.Equal(1, Module1.GetTextMetrics(null, &tm));
		Assert.Equal(16, tm.tmHeight);
	}
}
