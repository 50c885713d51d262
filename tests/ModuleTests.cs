/*
 * Tests the version handshake, the declined requests and the reading of the colour scheme XML.
 * Schemes are built as strings, parsed by ReadColours and flattened by FieldValues into one long
 * array per scheme. Those arrays are compared with expected values in field order.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;

// Jobs 1, 2 and 5: the version handshake, the declined requests and the colour scheme.
public unsafe class ModuleTests {
	/// <summary>
	/// Must follow the struct's field order, because element i is given the value i+1 and compared
	/// by position.
	/// </summary>
	static readonly string[] sElementNames = { "FrameBackground", "FrameEdgeShadowExternal", "FrameEdgeLightExternal", "ButtonUpBackground", "BtClrTextUp", "BtUp3DShadow", "BtDown3DLight", "ButtonDownBackground", "BtClrTextDown", "BtDown3DShadow", "BtUp3DLight", "DialogEdgeSize", "ButtonEdgeSize" };

	static s_QSC_ColorInformation ReadColours(string sXml) {
		XmlDocument Doc = new XmlDocument();
		Doc.LoadXml(sXml);
		s_QSC_ColorInformation sColors = default;
		Module1.XmlDocToQSDColorInformation(Doc, &sColors);
		return sColors;
	}

	/// <summary>
	/// Convert.ToInt64 widens both the uint and the int fields so that one array can compare them;
	/// -1 stays -1.
	/// </summary>
	static long[] FieldValues(s_QSC_ColorInformation sColors) {
		return typeof(s_QSC_ColorInformation).GetFields().Select(f => Convert.ToInt64(f.GetValue(sColors))).ToArray();
	}

	/// <summary>
	/// API 258 with conductor 0 succeeds with driver 258. API 257 answers -1, and conductor -1
	/// answers 1, both with driver 0.
	/// </summary>
	[Theory]
	[InlineData(258, 0, 0, 258)]
	[InlineData(257, 0, -1, 0)]
	[InlineData(258, -1, 1, 0)]
	public void GetVersionsAnswersAndSetsDriverVersion(int nApi, int nConductor, int nExpected, int nExpectedDriver) {
		// Starting at 7 shows that the call overwrites the driver version even when it refuses.
		int nDriverVersion = 7;
		Assert.Equal(nExpected, Module1.QSC_GetVersions(nApi, nConductor, &nDriverVersion));
		Assert.Equal(nExpectedDriver, nDriverVersion);
	}

	[Fact]
	public void DeclinedRequestsAnswer255() {
		s_QSC_ControlInstance sControl = default;
		Assert.Equal(255, (int)Module1.QSC_SendCurrentStateToControl(&sControl, null, 0));
		Assert.Equal(255, (int)Module1.QSC_ChangeDeviceState());
		Assert.Equal(255, (int)Module1.QSC_GotDeviceSetup());
		Assert.Equal(255, (int)Module1.QSC_UpdateDeviceSetup());
		Assert.Equal(255, (int)Module1.QSC_UpdateDeviceState());
		Assert.Equal(255, (int)Module1.QSC_SetDevice(&sControl, null, 1, 0, 1, 0));
	}

	[Fact]
	public void ColourSchemeIsRead() {
		// Produces
		// <Scheme><FrameBackground>1</FrameBackground>…<ButtonEdgeSize>13</ButtonEdgeSize></Scheme>.
		string sXml = "<Scheme>" + string.Concat(sElementNames.Select((s, i) => "<" + s + ">" + (i + 1) + "</" + s + ">")) + "</Scheme>";
		Assert.Equal(Enumerable.Range(1, 13).Select(i => (long)i), FieldValues(ReadColours(sXml)));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void MissingOrEmptyElementsTakeDefaults(bool bEmpty) {
		// Covers both self-closing empty elements and a scheme with no children at all.
		string sXml = bEmpty ? "<Scheme>" + string.Concat(sElementNames.Select(s => "<" + s + "/>")) + "</Scheme>" : "<Scheme/>";
		long[] nDefaults = { 4598036, 5265995, 8425856, 5718581, 12961221, 1322260, 1322260, 5718581, 1166530, 12632256, 12632256, 3, 1 };
		Assert.Equal(nDefaults, FieldValues(ReadColours(sXml)));
	}

	[Fact]
	public void ValueAbove32BitsKeepsItsLowBits() {
		// 4294967297 is 2^32+1, so its low bits are 1. 4294967295 is all ones, which reads as -1
		// in an int.
		s_QSC_ColorInformation sColors = ReadColours("<Scheme><FrameBackground>4294967297</FrameBackground><DialogEdgeSize>4294967295</DialogEdgeSize></Scheme>");
		Assert.Equal(1u, sColors.crFrameBackground);
		Assert.Equal(-1, sColors.iDialogEdgeSize);
	}

	[Fact]
	public void NonNumericTextThrows() {
		// Non-numeric text is not swallowed; the FormatException reaches the caller.
		Assert.Throws<FormatException>(() => ReadColours("<Scheme><BtClrTextUp>red</BtClrTextUp></Scheme>"));
	}
}
