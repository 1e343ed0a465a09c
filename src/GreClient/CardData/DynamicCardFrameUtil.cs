using System;
using System.Linq;
using System.Collections.Generic;
using GreClient.Rules;
using Alvivik.Mtga.Cards.Database;
using Alvivik.Mtga.Extensions;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.CardData
{
    /// <summary>
    /// Decides whether a card's special frame art may be drawn in the given holder and hover state.
    /// </summary>
    public class DynamicCardFrameUtil
    {

        public static bool CanShow(ICardDataAdapter model, MtgGameState gameState, Alvivik.Mtga.Cards.MouseOverType mouseOverType, CardHolderType cardHolder, bool isHoverCopy)
        {
            // Full-art printings bypass every later restriction, including stack, ability and
            // browser checks, when the instance is missing or matches its printing.
            if (model.Printing.Tags.Contains(MetaDataTag.DynamicFullArt))
            {
                // If the instance is null always show this card no matter what
                // If the instance is not null and is an appropriate match then show this extra frame
                if (model.Instance == null || !CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(model))
                {
                    return true;
                }
            }

            // Never show on abilities
            if (model.ObjectType == GameObjectType.Ability)
            {
                return false;
            }

            // Never show on the stack
            if (model.ZoneType == ZoneType.Stack)
            {
                return false;
            }

            // Restrict showing on the examined card
            if (cardHolder == CardHolderType.Examine)
            {
                // With no instance, or an examine copy of another object, only a hover copy of a
                // sticky-frame printing gets past this point.
                if (model.Instance is null || model.Instance.ExamineSourceId != 0u)
                {
                    if (!isHoverCopy)
                    {
                        return false;
                    }

                    if (!model.Printing.Tags.Contains(MetaDataTag.StickyFrameLanguage))
                    {
                        return false;
                    }
                }
                // Examined cards give away a ton of information, so only show them if there isn't information we don't have that may be affecting the card
                if (CardUtilities.DoesInstanceDifferMeaningfullyFromPrinting(gameState is not null && gameState.TryGetCard(model.InstanceId, out var instance) ? instance : model.Instance, model.Printing))
                {
                    // The card instance has characteristics unique to it that we don't know about, don't show the card
                    return false;
                }
            }

            // Only show on the card being moused over
            if (mouseOverType != Alvivik.Mtga.Cards.MouseOverType.MouseOver && !model.Printing.Tags.Contains(MetaDataTag.StickyFrameLanguage))
            {
                return false;
            }

            // Hover copies show only sticky-frame printings, even when hovered directly.
            if (isHoverCopy && !model.Printing.Tags.Contains(MetaDataTag.StickyFrameLanguage))
            {
                return false;
            }

            // Never show in card browsers or reveals
            if (cardHolder == CardHolderType.CardBrowserDefault || cardHolder == CardHolderType.CardBrowserViewDismiss || cardHolder == CardHolderType.Reveal)
            {
                return false;
            }

            return true;
        }
    }
}
