/*
 * Tests FaceDownState. An object is face down when it has a reason other than None or a source
 * ability grp id. Copied face-down state depends only on its own reason. CopyFaceDownState gives a
 * copy that later changes to the original do not reach.
 */
using Alvivik.Mtgo.Gre.External.Messaging;
using GreClient.CardData;
using Xunit;

namespace CardClient.Tests
{
	public class FaceDownStateTests
	{
		// The reasons other than None come from the game server.
		private const ReasonFaceDown Morph = (ReasonFaceDown)1;

		[Fact]
		public void FaceDownByReasonOrSourceAbility()
		{
			Assert.False(new FaceDownState().IsFaceDown);
			Assert.True(new FaceDownState(Morph).IsFaceDown);
			FaceDownState bySource = new FaceDownState();
			// A source ability grp id alone, without any reason, is enough to make the object face
			// down.
			bySource.SetReasonFaceDownSourceAbilityGrpId(Constants.ABIL_ID_CLOAK);
			Assert.True(bySource.IsFaceDown);
		}

		[Fact]
		public void CopiedFaceDownAndIndependentCopies()
		{
			FaceDownState state = new FaceDownState();
			state.SetCopiedCardsReasonFaceDownSourceAbilityGrpId(Constants.ABIL_ID_MORPH);
			// Unlike IsFaceDown, a copied source ability grp id alone is not enough here; the
			// copied reason must also be set.
			Assert.False(state.IsCopiedFaceDown);
			state.SetCopiedCardsReasonFaceDown(Morph);
			Assert.True(state.IsCopiedFaceDown);

			state.SetManaCost(3);
			state.SetMutatedOverFaceDownSourceAbilityGrpId(7);
			// The copy carries the copied reason, the mana cost 3, the mutated-over grp id 7 and
			// the copied source grp id.
			FaceDownState copy = FaceDownState.CopyFaceDownState(state);
			Assert.True(copy.IsCopiedFaceDown);
			Assert.Equal(3, copy.ManaCost);
			Assert.Equal(7u, copy.MutatedOverFaceDownSourceAbilityGrpId);
			Assert.Equal(Constants.ABIL_ID_MORPH, copy.CopiedCardsReasonFaceDownSourceAbilityGrpId);
			state.SetReasonFaceDown(Morph);
			state.SetManaCost(5);
			// Setting a reason and a cost of 5 on the original afterwards leaves the copy face up
			// with cost 3, so the two share no state.
			Assert.False(copy.IsFaceDown);
			Assert.Equal(3, copy.ManaCost);
		}
	}
}
