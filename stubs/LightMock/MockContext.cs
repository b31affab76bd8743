// Working replacement for LightMock: the mock context that records calls, answers arranged results and checks calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LightMock
{
    public class MockContext<TMock> : IInvocationContext<TMock>
    {
        private readonly List<Invocation> _invocations = new List<Invocation>();
        private readonly List<Arrangement> _arrangements = new List<Arrangement>();
        private readonly object _lock = new object();

        public void Invoke(Expression<Action<TMock>> expression)
        {
            Invoke((MethodCallExpression)expression.Body);
        }

        public TResult Invoke<TResult>(Expression<Func<TMock, TResult>> expression)
        {
            var arrangement = Invoke((MethodCallExpression)expression.Body);
            return arrangement == null ? default(TResult) : (TResult)arrangement.GetResult();
        }

        /// <summary>
        /// Arranges the result of a call; arguments may be values or The&lt;T&gt; matchers.
        /// </summary>
        public Arrangement<TResult> Arrange<TResult>(Expression<Func<TMock, TResult>> expression)
        {
            var arrangement = new Arrangement<TResult>((MethodCallExpression)expression.Body);
            lock (_lock)
            {
                _arrangements.Add(arrangement);
            }
            return arrangement;
        }

        public void Assert(Expression<Action<TMock>> expression)
        {
            Assert(expression, Invoked.AtLeastOnce);
        }

        public void Assert(Expression<Action<TMock>> expression, Invoked times)
        {
            CheckCount((MethodCallExpression)expression.Body, times);
        }

        public void Assert<TResult>(Expression<Func<TMock, TResult>> expression)
        {
            Assert(expression, Invoked.AtLeastOnce);
        }

        public void Assert<TResult>(Expression<Func<TMock, TResult>> expression, Invoked times)
        {
            CheckCount((MethodCallExpression)expression.Body, times);
        }

        private Arrangement Invoke(MethodCallExpression call)
        {
            var invocation = new Invocation(call.Method, call.Arguments.Select(Evaluate).ToArray());
            lock (_lock)
            {
                _invocations.Add(invocation);
                return _arrangements.LastOrDefault(a => a.Matcher.Matches(invocation));
            }
        }

        private void CheckCount(MethodCallExpression call, Invoked times)
        {
            var matcher = new CallMatcher(call);
            int count;
            lock (_lock)
            {
                count = _invocations.Count(matcher.Matches);
            }
            if (!times.Matches(count))
            {
                throw new MockException(string.Format("Expected {0} to be called {1} time(s), but it was called {2} time(s)",
                                                      call.Method.Name, times, count));
            }
        }

        internal static object Evaluate(Expression expression)
        {
            var constant = expression as ConstantExpression;
            if (constant != null)
            {
                return constant.Value;
            }
            return Expression.Lambda(expression).Compile().DynamicInvoke();
        }
    }

    internal class Invocation
    {
        public Invocation(MethodInfo method, object[] arguments)
        {
            Method = method;
            Arguments = arguments;
        }

        public MethodInfo Method { get; private set; }

        public object[] Arguments { get; private set; }
    }

    internal class CallMatcher
    {
        private readonly MethodInfo _method;
        private readonly Func<object, bool>[] _arguments;

        public CallMatcher(MethodCallExpression call)
        {
            _method = call.Method;
            _arguments = call.Arguments.Select(CreateArgumentMatcher).ToArray();
        }

        public bool Matches(Invocation invocation)
        {
            return invocation.Method == _method
                   && _arguments.Select((match, i) => match(invocation.Arguments[i])).All(x => x);
        }

        private static Func<object, bool> CreateArgumentMatcher(Expression argument)
        {
            var member = argument as MemberExpression;
            if (member != null && IsMatcherType(member.Member.DeclaringType) && member.Member.Name == "IsAnyValue")
            {
                return value => true;
            }
            var call = argument as MethodCallExpression;
            if (call != null && IsMatcherType(call.Method.DeclaringType) && call.Method.Name == "Is")
            {
                var lambda = call.Arguments[0] is UnaryExpression ? ((UnaryExpression)call.Arguments[0]).Operand : call.Arguments[0];
                var predicate = ((LambdaExpression)lambda).Compile();
                return value => (bool)predicate.DynamicInvoke(value);
            }
            var expected = MockContext<object>.Evaluate(argument);
            return value => Equals(expected, value);
        }

        private static bool IsMatcherType(Type type)
        {
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(The<>);
        }
    }

    public abstract class Arrangement
    {
        internal Arrangement(MethodCallExpression call)
        {
            Matcher = new CallMatcher(call);
        }

        internal CallMatcher Matcher { get; private set; }

        internal abstract object GetResult();
    }

    public class Arrangement<TResult> : Arrangement
    {
        private Func<TResult> _result = () => default(TResult);

        internal Arrangement(MethodCallExpression call)
            : base(call)
        {
        }

        public void Returns(TResult value)
        {
            _result = () => value;
        }

        public void Returns(Func<TResult> getResult)
        {
            _result = getResult;
        }

        internal override object GetResult()
        {
            return _result();
        }
    }

    public class MockException : Exception
    {
        public MockException(string message)
            : base(message)
        {
        }
    }
}
