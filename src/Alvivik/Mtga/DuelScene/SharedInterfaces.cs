/*
 * Small contracts shared across namespaces: a note record with four settable properties, a SQLite
 * helper that prepares commands and executes readers with an IBILogger, client localization
 * lookups, and a generic cache.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;
using Vellerel.Mtga;

namespace Alvivik.Mtga.DuelScene
{
    public interface INoteItem
    {
        uint AbilityId { get; set; }
        uint AffectorId { get; set; }
        uint AffectedId { get; set; }
        string Key { get; set; }
    }
}

namespace Alvivik.Mtga.Extensions
{
    public interface ISqlHelper
    {
        void TryInit();
        void CheckedPrepare(SqliteCommand command, IBILogger biLogger);
        SqliteDataReader CheckedExecuteReader(SqliteCommand command, CommandBehavior commandBehavior, IBILogger biLogger);
    }
}

namespace Alvivik.Mtga.Loc
{
    public interface IClientLocProvider
    {
        string GetLocalizedText(string key, params (string, string)[] locParams);
        /// <summary>
        /// Takes a plain array, not params, because params must be the last parameter and the out
        /// string follows it.
        /// </summary>
        bool TryGetLocalizedTextForLanguage(string key, string overrideLangCode, (string, string)[] locParams, out string loc);
        string GetLocalizedTextForLanguage(string key, string overrideLangCode, params (string, string)[] locParams);
        bool DoesContainTranslation(string key);
        bool IsDisposed();
        IEnumerable<string> GetKeys();
    }
}

namespace Alvivik.Mtga.Loc.CachingPatterns
{
    /// <summary>
    /// TKey is contravariant, so an ICachingPattern&lt;object, V&gt; can stand in for an
    /// ICachingPattern&lt;string, V&gt;; TValue stays invariant because it appears both as an input
    /// and as an out parameter.
    /// </summary>
    public interface ICachingPattern<in TKey, TValue>
    {
        bool TryGetCached(TKey key, out TValue value);
        void SetCached(TKey key, TValue value);
        void ClearCache();
    }
}
