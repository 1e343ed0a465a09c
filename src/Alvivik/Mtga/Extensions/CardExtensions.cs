/*
 * Small LINQ helpers for comparing ability lists by id and for reading the mana colours of an
 * action. The id comparisons build on ContainSame, which treats both sides as multisets; the
 * hidden-ability variant filters both sides before comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GreClient.CardData;
using GreClient.Rules;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace Alvivik.Mtga.Extensions
{
    public static class CardExtensions
    {
        public static bool Exists<T>(this IEnumerable<T> source, Func<T, bool> match)
        {
            return source.Any(match);
        }

        /// <summary>
        /// The same elements, each as often, in any order.
        /// </summary>
        public static bool ContainSame<T>(this IEnumerable<T> source, IEnumerable<T> other)
        {
            // Copying both sides lets matched elements be removed from the right-hand list without
            // touching the caller's collections.
            List<T> left = source.ToList();
            List<T> right = other.ToList();
            if (left.Count != right.Count)
            {
                return false;
            }
            foreach (T item in left)
            {
                // Each match removes one copy, so duplicates must pair up: [1, 1, 2] against [1,
                // 2, 2] has equal counts but fails on the second 1.
                if (!right.Remove(item))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool ContainSameIds(this IEnumerable<AbilityPrintingData> source, IEnumerable<AbilityPrintingData> other)
        {
            return source.Select(ability => ability.Id).ContainSame(other.Select(ability => ability.Id));
        }

        public static bool ContainSameIds_ExHiddenAbilities(this IEnumerable<AbilityPrintingData> source, IEnumerable<AbilityPrintingData> other)
        {
            // Hidden abilities are dropped from both sides before the multiset comparison, so they
            // never cause a mismatch.
            return source.Where(ability => !ability.IsHidden).ContainSameIds(other.Where(ability => !ability.IsHidden));
        }

        public static bool ContainsId(this IEnumerable<AbilityPrintingData> source, uint id)
        {
            return source.Any(ability => ability.Id == id);
        }

        /// <summary>
        /// Each single colour that a combined colour is made of; a single colour gives itself.
        /// </summary>
        public static IEnumerable<ManaColor> GetUncombinedColors(this ManaColor color)
        {
            // Walks every defined member, so a combined value such as White | Green (17) yields
            // White then Green; a value with no bits set yields nothing.
            foreach (ManaColor single in Enum.GetValues(typeof(ManaColor)))
            {
                if ((color & single) == single)
                {
                    yield return single;
                }
            }
        }

        public static bool HasPredictiveManaPaymentOption(this ActionInfo action)
        {
            // True when the action lists at least one payment colour;
            // GetPredictiveManaPaymentColors returns that same list.
            return action.ManaPaymentColors.Count > 0;
        }

        public static IEnumerable<ManaColor> GetPredictiveManaPaymentColors(this ActionInfo action)
        {
            return action.ManaPaymentColors;
        }
    }
}
