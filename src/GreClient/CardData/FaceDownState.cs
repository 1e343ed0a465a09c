/*
 * Holds mutable face-down bookkeeping for a card: the current reason and its source ability group
 * id, the reason it was turned face up from, and a reason/id pair for a mutated-over face-down
 * card. It also keeps a reason/id pair for copied cards and a mana cost. Values arrive through the
 * constructor or the Set methods, each of which overwrites one field with no checks, and are read
 * back through getter properties. CopyFaceDownState builds a separate instance carrying the same
 * values.
 */
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
    public class FaceDownState
    {
        private ReasonFaceDown _reasonFaceDown;
        private uint _reasonFaceDownSourceAbilityGrpId;

        private ReasonFaceDown _wasTurnedFaceUpFrom;

        private ReasonFaceDown _mutatedOverFaceDownReasonFaceDown;
        private uint _mutatedOverFaceDownSourceAbilityGrpId;

        private ReasonFaceDown _copiedCardsReasonFaceDown;
        private uint _copiedCardsReasonFaceDownSourceAbilityGrpId;

        /// <summary>
        /// Stays at -1 until SetManaCost is called, and CopyFaceDownState carries -1 over
        /// unchanged.
        /// </summary>
        private int _manaCost = -1;

        /// <summary>
        /// Only three reasons can be passed here; the source ids start at 0 and the mana cost at -1
        /// until their setters run.
        /// </summary>
        public FaceDownState(ReasonFaceDown reasonFaceDown = ReasonFaceDown.None,
            ReasonFaceDown copiedCardsReasonFaceDown = ReasonFaceDown.None,
            ReasonFaceDown wasTurnedFaceUpFrom = ReasonFaceDown.None)
        {
            _reasonFaceDown = reasonFaceDown;
            _copiedCardsReasonFaceDown = copiedCardsReasonFaceDown;
            _wasTurnedFaceUpFrom = wasTurnedFaceUpFrom;
        }

        public bool IsFaceDown
        {
            get
            {
                // Either field alone makes the card face down, so a reason of None with source id
                // 5 still returns true.
                return _reasonFaceDown != ReasonFaceDown.None || _reasonFaceDownSourceAbilityGrpId != 0u;
            }
        }

        public ReasonFaceDown ReasonFaceDown
        {
            get
            {
                return _reasonFaceDown;
            }
        }

        public ReasonFaceDown WasTurnedFaceUpFrom
        {
            get
            {
                return _wasTurnedFaceUpFrom;
            }
        }

        public uint ReasonFaceDownSourceAbilityGrpId
        {
            get
            {
                return _reasonFaceDownSourceAbilityGrpId;
            }
        }

        public ReasonFaceDown MutatedOverFaceDownReasonFaceDown
        {
            get
            {
                return _mutatedOverFaceDownReasonFaceDown;
            }
        }

        public uint MutatedOverFaceDownSourceAbilityGrpId
        {
            get
            {
                return _mutatedOverFaceDownSourceAbilityGrpId;
            }
        }

        public int ManaCost
        {
            get
            {
                return _manaCost;
            }
        }

        public void SetReasonFaceDown(ReasonFaceDown reason)
        {
            _reasonFaceDown = reason;
        }

        public void SetWasTurnedFaceUpFrom(ReasonFaceDown reason)
        {
            _wasTurnedFaceUpFrom = reason;
        }

        public void SetReasonFaceDownSourceAbilityGrpId(uint sourceAbilityGrpId)
        {
            _reasonFaceDownSourceAbilityGrpId = sourceAbilityGrpId;
        }

        public void SetMutatedOverFaceDownReasonFaceDown(ReasonFaceDown reason)
        {
            _mutatedOverFaceDownReasonFaceDown = reason;
        }

        public void SetMutatedOverFaceDownSourceAbilityGrpId(uint sourceAbilityGrpId)
        {
            _mutatedOverFaceDownSourceAbilityGrpId = sourceAbilityGrpId;
        }

        public void SetManaCost(int manaCost)
        {
            _manaCost = manaCost;
        }

        public ReasonFaceDown CopiedCardsReasonFaceDown
        {
            get
            {
                return _copiedCardsReasonFaceDown;
            }
        }

        public uint CopiedCardsReasonFaceDownSourceAbilityGrpId
        {
            get
            {
                return _copiedCardsReasonFaceDownSourceAbilityGrpId;
            }
        }

        public bool IsCopiedFaceDown
        {
            get
            {
                // Unlike IsFaceDown, only the reason is checked here, so reason None with a source
                // id of 7 returns false.
                return _copiedCardsReasonFaceDown != ReasonFaceDown.None;
            }
        }

        public void SetCopiedCardsReasonFaceDown(ReasonFaceDown reason)
        {
            _copiedCardsReasonFaceDown = reason;
        }

        public void SetCopiedCardsReasonFaceDownSourceAbilityGrpId(uint sourceAbilityGrpId)
        {
            _copiedCardsReasonFaceDownSourceAbilityGrpId = sourceAbilityGrpId;
        }


        /// <summary>
        /// All eight fields reach the copy: three through the constructor and the rest through
        /// setters. A field added to this class but not here keeps its default in copies. A null
        /// argument throws NullReferenceException on the first property read.
        /// </summary>
        public static FaceDownState CopyFaceDownState(FaceDownState originalState)
        {
            FaceDownState copiedState = new FaceDownState(
                reasonFaceDown: originalState.ReasonFaceDown,
                copiedCardsReasonFaceDown: originalState.CopiedCardsReasonFaceDown,
                wasTurnedFaceUpFrom: originalState.WasTurnedFaceUpFrom
            );

            copiedState.SetReasonFaceDownSourceAbilityGrpId(originalState.ReasonFaceDownSourceAbilityGrpId);
            copiedState.SetCopiedCardsReasonFaceDownSourceAbilityGrpId(originalState.CopiedCardsReasonFaceDownSourceAbilityGrpId);
            copiedState.SetWasTurnedFaceUpFrom(originalState.WasTurnedFaceUpFrom);
            copiedState.SetMutatedOverFaceDownReasonFaceDown(originalState.MutatedOverFaceDownReasonFaceDown);
            copiedState.SetMutatedOverFaceDownSourceAbilityGrpId(originalState.MutatedOverFaceDownSourceAbilityGrpId);
            copiedState.SetManaCost(originalState.ManaCost);

            return copiedState;
        }
    }
}
