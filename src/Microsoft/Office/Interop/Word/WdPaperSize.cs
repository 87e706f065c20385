/*
 * Lists Word's paper size codes as a .NET enum for PageSetup.PaperSize. TypeIdentifier ties it to
 * Word's own enum by type library scope and name, so embedded copies count as the same type.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdPaperSize")]
	[Guid("8540D1F6-D74A-3FAD-8BE2-03F9CADC2B1E")]
	public enum WdPaperSize
	{
		/// <summary>
		/// These numbers are the values Word receives and returns, so members must keep their
		/// values exactly.
		/// </summary>
		wdPaper10x14 = 0,
		wdPaper11x17 = 1,
		wdPaperLetter = 2,
		wdPaperLetterSmall = 3,
		wdPaperLegal = 4,
		wdPaperExecutive = 5,
		wdPaperA3 = 6,
		wdPaperA4 = 7,
		wdPaperA4Small = 8,
		wdPaperA5 = 9,
		wdPaperB4 = 10,
		wdPaperB5 = 11,
		wdPaperCSheet = 12,
		wdPaperDSheet = 13,
		wdPaperESheet = 14,
		wdPaperFanfoldLegalGerman = 15,
		wdPaperFanfoldStdGerman = 16,
		wdPaperFanfoldUS = 17,
		wdPaperFolio = 18,
		wdPaperLedger = 19,
		wdPaperNote = 20,
		wdPaperQuarto = 21,
		wdPaperStatement = 22,
		wdPaperTabloid = 23,
		wdPaperEnvelope9 = 24,
		wdPaperEnvelope10 = 25,
		wdPaperEnvelope11 = 26,
		wdPaperEnvelope12 = 27,
		wdPaperEnvelope14 = 28,
		wdPaperEnvelopeB4 = 29,
		wdPaperEnvelopeB5 = 30,
		wdPaperEnvelopeB6 = 31,
		wdPaperEnvelopeC3 = 32,
		wdPaperEnvelopeC4 = 33,
		wdPaperEnvelopeC5 = 34,
		wdPaperEnvelopeC6 = 35,
		wdPaperEnvelopeC65 = 36,
		wdPaperEnvelopeDL = 37,
		wdPaperEnvelopeItaly = 38,
		wdPaperEnvelopeMonarch = 39,
		wdPaperEnvelopePersonal = 40,
		wdPaperCustom = 41
	}
}
