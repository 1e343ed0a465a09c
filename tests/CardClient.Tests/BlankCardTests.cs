using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using Xunit;

namespace CardClient.Tests
{
	public class BlankCardTests
	{
		[Fact]
		public void CreateBlankIsPublicAndRevealedAndWrapsTheRecord()
		{
			CardData blank = CardDataExtensionsCore.CreateBlank();
			Assert.Equal(ZoneType.Revealed, blank.ZoneType);
			Assert.Equal(Visibility.Public, blank.Visibility);
			Assert.Equal(Visibility.Public, blank.Zone.Visibility);
			Assert.Same(CardPrintingData.Blank, blank.Printing);

			CardData fromRecord = CardDataExtensionsCore.CreateBlank(new CardPrintingRecord { GrpId = 7001, LinkedFaceGrpIds = new uint[] { 7002 }, AbilityIds = new uint[] { 1 } });
			Assert.Equal(7001u, fromRecord.GrpId);
			// The null providers look nothing up.
			Assert.Empty(fromRecord.LinkedFacePrintings);
			Assert.Empty(fromRecord.PrintingAbilities);
		}
	}
}
