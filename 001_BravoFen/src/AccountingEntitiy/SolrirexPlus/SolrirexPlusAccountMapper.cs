/*
 * Turns raw account rows into MappedPlusAccountRow values with standardized kol, moeen and tafsili
 * codes and display names, then derives kol and moeen lists from the mapped rows. MapAll runs
 * MapRow on each row. MapRow looks up the real moeen name in rawMoeens and chooses codes depending
 * on whether the row is float (SecondTafsili positive) and whether it has a positive GroupCode.
 * BuildKolList and BuildMoeenList take MapAll's output, so mapping has to happen first. No state
 * is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Accounts;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

/// <summary>
/// ترجمه Kol/Moeen/Taf پارسیان‌پلاس به قالب استاندارد معین/تفصیلی.
/// </summary>
public static class SolrirexPlusAccountMapper
{
    /// <summary>نام گروه تفصیلی یا پدر</summary>
    public static string GroupLabel(VwHcodeTotal x)
    {
        // برای سطح۲ = نام گروه تفصیلی، در غیر این صورت نام پدر (سطح۱-فقط)
        return string.IsNullOrEmpty(x.GroupTafsiliName) ? x.Taf1Name ?? "" : x.GroupTafsiliName!;
    }

    /// <summary>افزودن {tag} به نام در صورت نبودن</summary>
    public static string AppendTag(string? name, string? tag)
    {
        if (string.IsNullOrEmpty(tag)) return name!;
        if (string.IsNullOrEmpty(name)) return "{" + tag + "}";
        // The ordinal suffix check stops the tag from being appended twice. For example, name
        // "Cash" with tag "Ali" gives "Cash {Ali}", and passing "Cash {Ali}" back in returns it
        // unchanged.
        return name.EndsWith("{" + tag + "}", StringComparison.Ordinal) ? name : $"{name} {{{tag}}}";
    }

    private static string MoeenNameOf(int kol, int moeen, IReadOnlyList<MoeenDto> rawMoeens)
    {
        // The first entry matching both kol and code wins. With no match the result is an empty
        // string, which the display-name fallbacks below test for.
        return rawMoeens.FirstOrDefault(m => m.KolCode == kol && m.Code == moeen)?.Name ?? "";
    }

    /// <param name="rawMoeens">
    /// دیکشنری معین (خام؛ قبل از هرگونه trim). مبنای نمایش نام معین
    /// برای همه ردیف‌ها یکسان است.
    /// </param>
    public static MappedPlusAccountRow MapRow(VwHcodeTotal x, IReadOnlyList<MoeenDto> rawMoeens)
    {
        // A positive SecondTafsili marks a float row. For a non-float row, a positive FirstTafsili
        // becomes the tafsili code.
        bool isFloat = x.SecondTafsili > 0;
        bool isReal = x.FirstTafsili > 0;
        bool hasGroup = x.GroupCode.HasValue && x.GroupCode.Value > 0;

        string moeenName = MoeenNameOf(x.Kol, x.Moeen, rawMoeens);

        int cleanKol = x.Kol;
        int cleanMoeen;
        int cleanTaf;
        string moeenDisplayName;
        string hesabDisplayName = x.HesabName!;

        // For float rows, the moeen code is the group code when it is positive, otherwise
        // FirstTafsili, and SecondTafsili becomes the tafsili code. For example, FirstTafsili 12,
        // SecondTafsili 345 and no group give moeen 12 and tafsili 345.
        if (isFloat)
        {
            if (hasGroup)
            {
                cleanMoeen = x.GroupCode!.Value;
                moeenDisplayName = !string.IsNullOrEmpty(x.GroupTafsiliName)
                    ? x.GroupTafsiliName!
                    : (!string.IsNullOrEmpty(x.Taf1Name) ? x.Taf1Name! : moeenName);
            }
            else
            {
                cleanMoeen = (int)x.FirstTafsili;
                moeenDisplayName = !string.IsNullOrEmpty(x.Taf1Name)
                    ? x.Taf1Name!
                    : moeenName;
            }
            cleanTaf = (int)x.SecondTafsili;

            // The tag prefers Taf1Name, even when the moeen display uses the group name.
            string tagDisplay = !string.IsNullOrEmpty(x.Taf1Name) ? x.Taf1Name! : moeenDisplayName;
            hesabDisplayName = AppendTag(x.HesabName, tagDisplay);
        }
        else
        {
            cleanMoeen = x.Moeen;
            cleanTaf = isReal ? (int)x.FirstTafsili : 0;
            // When no moeen name is found, the account name is shown instead.
            moeenDisplayName = string.IsNullOrEmpty(moeenName) ? x.HesabName! : moeenName;
            hesabDisplayName = x.HesabName!;
        }

        return new MappedPlusAccountRow
        {
            CleanKol = cleanKol,
            CleanMoeen = cleanMoeen,
            CleanTafsili = cleanTaf,
            IsFloat = isFloat,
            MoeenName = moeenDisplayName,
            RealMoeenName = moeenName,
            HesabDisplayName = hesabDisplayName,
            HCode = x.Hcode,
            Source = x
        };
    }

    public static List<MappedPlusAccountRow> MapAll(IEnumerable<VwHcodeTotal> rows,
        IReadOnlyList<MoeenDto> rawMoeens)
    {
        return rows.Select(x => MapRow(x, rawMoeens)).ToList();
    }

    public static List<KolDto> BuildKolList(IEnumerable<MappedPlusAccountRow> mapped,
        IEnumerable<KolDto> allKols, string query = "")
    {
        // Only kols used by mapped rows are kept, and they stay in allKols order.
        var kolCodesUsed = mapped.Select(x => x.CleanKol).Distinct().ToHashSet();
        var result = allKols.Where(k => kolCodesUsed.Contains(k.Code)).ToList();
        if (!string.IsNullOrEmpty(query))
            result = result.Where(x => (x.Name ?? "").Contains(query)).ToList();
        return result;
    }

    public static List<MoeenDto> BuildMoeenList(IEnumerable<MappedPlusAccountRow> mapped,
        string querySearch = "")
    {
        // Rows are grouped by the kol and moeen pair. A group is dropped when all of its rows have
        // tafsili 0, so plain moeen rows produce no entry.
        var result = mapped
            .GroupBy(x => new { x.CleanKol, x.CleanMoeen })
            .Where(g => g.Any(z => z.CleanTafsili != 0))
            .Select(g =>
            {
                string rawName = g.Select(z => z.MoeenName).FirstOrDefault(n => !string.IsNullOrEmpty(n))
                                 ?? "";

                // برای گروه‌های شناور، نام معین واقعی در صورت تفاوت
                // داخل {} کنار نام نمایش اضافه می‌شود.
                bool hasFloat = g.Any(z => z.IsFloat);
                string displayName = rawName;
                if (hasFloat)
                {
                    string realMoeen = g.Select(z => z.RealMoeenName)
                        .FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? "";
                    if (!string.IsNullOrEmpty(realMoeen) && realMoeen != rawName
                        && !rawName.EndsWith("{" + realMoeen + "}", StringComparison.Ordinal))
                    {
                        // The braces are added without a space, unlike in AppendTag.
                        displayName = rawName + "{" + realMoeen + "}";
                    }
                }

                return new MoeenDto
                {
                    KolCode = g.Key.CleanKol,
                    Code = g.Key.CleanMoeen,
                    Name = displayName,
                    Parent = 0
                };
            })
            .ToList();
        // The filter runs on the decorated name, so a query can match the braced real moeen name.
        if (!string.IsNullOrEmpty(querySearch))
            result = result.Where(x => (x.Name ?? "").Contains(querySearch)).ToList();
        return result;
    }
}
