/*
 * Loads every goods-group row without change tracking and turns the rows into a category list
 * through SolrirexPlusCategoryTree, discarding the tree afterwards. It runs the same query as
 * SolrirexPlusProduct.FetchCategoryList but keeps no state and catches nothing, so database errors
 * reach the caller.
 */
using BravoFen.Domains.Products;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

public class SolrirexPlusProductCategory : BaseEntity
{
    public SolrirexPlusProductCategory()
    {

    }

    public static SolrirexPlusProductCategory With(ConnectionStringModel dbConnection)
    {
        return new SolrirexPlusProductCategory(dbConnection);
    }

    public SolrirexPlusProductCategory(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    public async Task<List<Category>> FetchList()
    {
        var x = await solrirexSoftDBContext
            .TblGoodsGroups
            .AsNoTracking()
            .ToListAsync()
            ;

        var categories = SolrirexPlusCategoryTree.Build(x).ToCategories();
        return categories;
    }
}
