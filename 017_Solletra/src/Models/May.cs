/*
 * Wraps values in Maybe<T> and evaluates a selector against a source that may be missing,
 * returning a fallback when no value results. The selector is passed through a shared
 * MaybeExpressionVisitor, which yields a Maybe-returning lambda that is compiled and bound to the
 * source.
 */
using System;
using System.Linq.Expressions;

namespace Solletra.Models
{
    public static class May
    {
        public static Maybe<T> Be<T>(T value)
            => new Maybe<T>(value);

        public static TResult Be<TSource, TResult>(TSource source, Expression<Func<TSource, TResult>> resultSelector, TResult alternative)
        {
            // The rewritten expression is compiled again on every call, because no compiled
            // delegate is stored.
            var result = Maybe<TSource>.Bind(Maybe<TSource>.Unit(source), Enrich(resultSelector).Compile());
            return result.HasValue ? result.Value : alternative;
        }

        private static readonly MaybeExpressionVisitor MaybeExpressionVisitor = new MaybeExpressionVisitor();
        private static Expression<Func<T, Maybe<TResult>>> Enrich<T, TResult>(Expression<Func<T, TResult>> resultSelector)
        {
            return (Expression<Func<T, Maybe<TResult>>>)MaybeExpressionVisitor.Visit(resultSelector);
        }
    }
}
