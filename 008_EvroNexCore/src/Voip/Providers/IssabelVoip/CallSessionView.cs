/*
 * Immutable snapshot of one call session: timing, direction, external number, extensions involved,
 * end status and timestamped step texts.
 */
using System;
using System.Collections.Generic;

namespace EvroNex.Core.Voip.Providers.IssabelVoip;

/// <summary>
/// Record equality compares each value, but the two lists compare by reference, not by content.
/// </summary>
public sealed record CallSessionView(
    string Key,
    DateTime StartedAt,
    DateTime? EndedAt,
    string Direction,
    string ExternalNumber,
    string FirstExtension,
    IReadOnlyList<string> RangExtensions,
    string AnsweredExtension,
    string CurrentExtension,
    string EndStatus,
    IReadOnlyList<(DateTime At, string Text)> Steps);
