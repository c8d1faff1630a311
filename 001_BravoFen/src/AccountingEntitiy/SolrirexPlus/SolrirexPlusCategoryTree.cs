using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Products;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    /// <summary>
    /// یک گره در درخت گروه‌بندی پارسیان، با مسیر عددی (G1-G2-G3) و کد ترتیبی.
    /// </summary>
    public sealed class SolrirexPlusCategoryNode
    {
        /// <summary>
        /// A level below the node's own level is stored as 0. For example, a level-2 node has G3 =
        /// 0 whatever the source row held.
        /// </summary>
        public int G1 { get; init; }
        public int G2 { get; init; }
        public int G3 { get; init; }
        public int Level { get; init; }
        public string Name { get; init; } = "";
        public bool IsService { get; init; }
        /// <summary>
        /// Code is the order in which the node was added during Build, not a value from the
        /// database.
        /// </summary>
        public string Code { get; internal set; } = "";
        public string? ParentCode { get; internal set; }
        public bool IsOrphan { get; internal set; }
        public List<SolrirexPlusCategoryNode> Children { get; } = new();
        /// <summary>مسیر عددی کوتاه برای نمایش خطا (مثلاً 3، 3-5 یا 3-5-20).</summary>
        public string PathText => Level switch { 1 => $"{G1}", 2 => $"{G1}-{G2}", _ => $"{G1}-{G2}-{G3}" };
    }

    /// <summary>
    /// درخت گروه‌بندی کالای پارسیان.
    /// کد هر گره یک عدد ترتیبی است که هنگام ساخت درخت داده می‌شود.
    /// </summary>
    public sealed class SolrirexPlusCategoryTree
    {
        private readonly Dictionary<(int g1, int g2, int g3), SolrirexPlusCategoryNode> _byPath = new();

        public List<SolrirexPlusCategoryNode> Roots { get; } = new();
        public List<SolrirexPlusCategoryNode> Nodes { get; } = new();
        public List<string> Warnings { get; } = new();

        /// <summary>
        /// Builds the tree in three passes, level 1, then 2, then 3, so every possible parent is
        /// already in _byPath before its children look it up. Within a level, rows are sorted by
        /// their codes, so codes come out stable for the same input.
        /// </summary>
        public static SolrirexPlusCategoryTree Build(IEnumerable<TblGoodsGroup> groups)
        {
            var tree = new SolrirexPlusCategoryTree();

            // ابتدا سطح اول، بعد دوم، بعد سوم — هر سطح به پدر همان‌جا در ریشه/درخت وصل می‌شود.
            var level1 = new List<TblGoodsGroup>();
            var level2 = new List<TblGoodsGroup>();
            var level3 = new List<TblGoodsGroup>();

            foreach (var g in groups)
            {
                // Rows with G1code of zero or below are skipped with a warning and get no code.
                if (g.G1code <= 0)
                {
                    // بدون سطح اول نمی‌شود جای ریشه را تعیین کرد.
                    tree.Warnings.Add($"گروه «{g.Cname}» کد سطح اول ندارد ({g.G1code}-{g.G2code}-{g.G3code}) و نادیده گرفته شد.");
                    continue;
                }
                // The level comes from the deepest positive code. A row such as 3-0-7 counts as
                // level 3 with no second level.
                if (g.G3code > 0) level3.Add(g);
                else if (g.G2code > 0) level2.Add(g);
                else level1.Add(g);
            }

            // One counter runs across all three passes. For example, two roots and one subgroup
            // get codes 1, 2 and 3.
            int index = 1;
            foreach (var g in level1.OrderBy(x => x.G1code))
            {
                var node = tree.TryAdd(g, level: 1, ref index);
                if (node == null) continue;
                node.ParentCode = null; // ریشه
                tree.Roots.Add(node);
            }

            foreach (var g in level2.OrderBy(x => x.G1code).ThenBy(x => x.G2code))
            {
                var node = tree.TryAdd(g, level: 2, ref index);
                if (node == null) continue;

                if (tree._byPath.TryGetValue((g.G1code, 0, 0), out var parent))
                    tree.Attach(node, parent);
                else
                {
                    tree.AttachToRoot(node);
                    tree.Warnings.Add($"زیرگروه «{g.Cname}» ({node.PathText}) گروه اصلی {g.G1code} را ندارد و در ریشه قرار گرفت.");
                }
            }

            foreach (var g in level3.OrderBy(x => x.G1code).ThenBy(x => x.G2code).ThenBy(x => x.G3code))
            {
                var node = tree.TryAdd(g, level: 3, ref index);
                if (node == null) continue;

                // A missing level-2 parent falls back to level 1. A row with G2 of zero lands
                // there with no warning and is not marked orphan.
                if (g.G2code > 0 && tree._byPath.TryGetValue((g.G1code, g.G2code, 0), out var parent))
                {
                    tree.Attach(node, parent);
                }
                else if (tree._byPath.TryGetValue((g.G1code, 0, 0), out var fallback))
                {
                    // سطح دوم خود نیست ولی سطح اول هست: مستقیم زیر سطح اول بیفتد تا خالی نباشد.
                    tree.Attach(node, fallback);
                    if (g.G2code > 0)
                    {
                        node.IsOrphan = true;
                        tree.Warnings.Add($"گروه «{g.Cname}» ({node.PathText}) زیرگروه {g.G1code}-{g.G2code} را ندارد و مستقیم زیر گروه اصلی قرار گرفت.");
                    }
                }
                else
                {
                    tree.AttachToRoot(node);
                    tree.Warnings.Add($"گروه «{g.Cname}» ({node.PathText}) هیچ والدی ندارد و در ریشه قرار گرفت.");
                }
            }

            return tree;
        }

        /// <summary>
        /// The key zeroes the codes below the given level, so duplicates are found per path. Only
        /// the first row for a path wins, and a duplicate does not use up a code.
        /// </summary>
        private SolrirexPlusCategoryNode? TryAdd(TblGoodsGroup g, int level, ref int index)
        {
            var key = (g.G1code, level >= 2 ? g.G2code : 0, level == 3 ? g.G3code : 0);
            if (_byPath.ContainsKey(key))
            {
                Warnings.Add($"گروه «{g.Cname}» با مسیر {key.Item1}-{key.Item2}-{key.Item3} تکراری است و فقط اولین ردیف استفاده شد.");
                return null;
            }

            var node = new SolrirexPlusCategoryNode
            {
                G1 = g.G1code,
                G2 = key.Item2,
                G3 = key.Item3,
                Level = level,
                Name = g.Cname ?? "",
                IsService = g.IsService == true,
                Code = index.ToString(),
            };
            index++;
            _byPath[key] = node;
            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Attach does not clear IsOrphan, so a node already marked orphan keeps that mark after
        /// being attached.
        /// </summary>
        private void Attach(SolrirexPlusCategoryNode node, SolrirexPlusCategoryNode parent)
        {
            node.ParentCode = parent.Code;
            parent.Children.Add(node);
        }

        private void AttachToRoot(SolrirexPlusCategoryNode node)
        {
            node.ParentCode = null;
            node.IsOrphan = true;
            Roots.Add(node);
        }

        /// <summary>
        /// گره گروه کالا را از روی مسیر عددی (G1-G2-G3) پیدا می‌کند.
        /// در صورت نبودن سطح پایین‌تر، به نزدیک‌ترین سطح بالاتر موجود برمی‌گردد.
        /// </summary>
        public SolrirexPlusCategoryNode? Resolve(int g1, int g2, int g3)
        {
            // Falls back step by step from level 3 to level 2 to level 1. It returns null only
            // when even the level-1 group is missing.
            if (g1 <= 0) return null;
            if (g3 > 0 && _byPath.TryGetValue((g1, g2, g3), out var node3)) return node3;
            if (g2 > 0 && _byPath.TryGetValue((g1, g2, 0), out var node2)) return node2;
            return _byPath.TryGetValue((g1, 0, 0), out var node1) ? node1 : null;
        }

        /// <summary>تبدیل گره‌های درخت به فهرست دسته‌بندی‌ها.</summary>
        public List<Category> ToCategories()
        {
            // Nodes come out in creation order, so every parent comes before its children. Roots,
            // and orphan nodes placed at the root, get Parent "0".
            return Nodes.Select(n => new Category
            {
                Code = n.Code,
                Name = n.Name,
                Parent = n.ParentCode ?? "0",
                Active = true,
                ChieldCount = n.Children.Count,
            }).ToList();
        }
    }
}
