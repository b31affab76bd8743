// Working replacement for LightMock: argument matchers used inside Arrange and Assert expressions.
using System;
using System.Linq.Expressions;

namespace LightMock
{
    public static class The<TValue>
    {
        /// <summary>
        /// Matches any argument value.
        /// </summary>
        public static TValue IsAnyValue
        {
            get { return default(TValue); }
        }

        /// <summary>
        /// Matches an argument value for which the predicate holds.
        /// </summary>
        public static TValue Is(Expression<Func<TValue, bool>> match)
        {
            return default(TValue);
        }
    }
}
