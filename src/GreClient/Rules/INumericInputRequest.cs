/*
 * Numeric input request holding a Min and Max range, an input type, disallowed and suggested
 * values, and flags that rule out even or odd numbers.
 */
using System.Collections.Generic;
using Alvivik.Mtgo.Gre.External.Messaging;

namespace GreClient.Rules
{
    public interface INumericInputRequest
    {
        uint Min { get; }

        uint Max { get; }

        NumericInputType InputType { get; }

        IEnumerable<uint> DisallowedValues { get; }

        IEnumerable<uint> SuggestedValues { get; }

        bool DisallowEven { get; }

        bool DisallowOdd { get; }
    }
}
