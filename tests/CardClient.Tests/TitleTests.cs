/*
 * Checks CardUtilities title formatting for text in which a full-width bracketed reading follows
 * its base characters: vertical layout, horizontal tags that raise each reading, and removal of
 * the readings.
 */
using System;
using GreClient.CardData;
using Xunit;

namespace CardClient.Tests
{
	public class TitleTests
	{
		private const string Font = "<font=Font_Hiragana_JP>";

		[Fact]
		public void VerticalTitleStacksBaseCharactersAndRaisesTheReading()
		{
			// Environment.NewLine keeps the expected strings correct on every platform.
			string nl = Environment.NewLine;
			// Each base character goes on its own line, and the reading attaches to the character
			// just before it at 30% size, raised 1em.
			Assert.Equal("漢" + nl + "字<size=30%>" + Font + "<voffset=1em>じ</voffset></font></size>", CardUtilities.FormatComplexTitleVertical("漢字（じ）"));
			// Four reading characters: 25%, stepping down from 3em, each raised one pulled back.
			Assert.Equal("字<size=25%>" + Font + "<voffset=3em>か</voffset><space=-0.9em><voffset=2em>ん</voffset><space=-0.9em>"
				+ "<voffset=1em>じ</voffset><space=-0.9em><voffset=0em>い</voffset></font></size>" + nl + "┃",
				CardUtilities.FormatComplexTitleVertical("字（かんじい）ー"));
			// In vertical layout the long vowel mark ー becomes ┃.
			Assert.Equal("ラ" + nl + "┃" + nl + "メ", CardUtilities.FormatComplexTitleVertical("ラーメ"));
			Assert.Equal("", CardUtilities.FormatComplexTitleVertical(""));
		}

		[Fact]
		public void HorizontalTitleTagsEachReading()
		{
			const string open = "<space=-0.7em><voffset=0.8em><size=30%>" + Font;
			// Each reading follows its base character, pulled back and raised. The space after it
			// is 0.3em for the two-character reading and 0.6em for the one-character reading.
			Assert.Equal("漢" + open + "かん</font></size></voffset><space=0.3em>字" + open + "じ</font></size></voffset><space=0.6em>",
				CardUtilities.FormatComplexTitle("漢（かん）字（じ）"));
			Assert.Equal("ラーメン", CardUtilities.FormatComplexTitle("ラーメン"));
			Assert.Equal("", CardUtilities.FormatComplexTitle(""));
		}

		[Fact]
		public void RemoveHiraganaDropsBracketedReadingsOnly()
		{
			Assert.Equal("漢字", CardUtilities.RemoveHiragana("漢（かん）字（じ）"));
			// Brackets that hold only a space are kept.
			Assert.Equal("A（ ）", CardUtilities.RemoveHiragana("A（ ）"));
		}
	}
}
