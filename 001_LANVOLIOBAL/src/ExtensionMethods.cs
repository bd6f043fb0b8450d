/*
 * Pages a query with a zero-based page index by counting all rows, keeping the rows from the
 * page's start to the end, then re-sorting and taking one page.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;

namespace LANVOLIO.BAL
{
    public static class ExtensionMethods
    {
        public static IQueryable<T> Page<T, TResult>(this IQueryable<T> obj, int page, int pageSize, Expression<Func<T, TResult>> keySelector, bool asc, out int rowsCount)
        {
            rowsCount = obj.Count();
            // Example: with 25 rows, page 1 and pageSize 10, takeSize is 15. In ascending order,
            // the descending Take(15) keeps rows 11–25, then the ascending Take(10) gives rows
            // 11–20.
            int takeSize = rowsCount - (page * pageSize);
            if (asc)
                return obj.OrderByDescending(keySelector).Take(takeSize).OrderBy(keySelector).Take(pageSize).AsQueryable();
            else
                return obj.OrderBy(keySelector).Take(takeSize).OrderByDescending(keySelector).Take(pageSize).AsQueryable();
        }

        //Without returning the row count

        public static IQueryable<T> Page<T, TResult>(this IQueryable<T> obj, int page, int pageSize, Expression<Func<T, TResult>> keySelector, bool asc)
        {
            // Same paging as above, except the count is kept local and not returned.
            var rowsCount = obj.Count();
            int takeSize = rowsCount - (page * pageSize);
            if (asc)
                return obj.OrderByDescending(keySelector).Take(takeSize).OrderBy(keySelector).Take(pageSize).AsQueryable();
            else
                return obj.OrderBy(keySelector).Take(takeSize).OrderByDescending(keySelector).Take(pageSize).AsQueryable();
        }


    }

}
