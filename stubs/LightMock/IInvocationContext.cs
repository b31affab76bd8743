// Working replacement for LightMock: the context a hand-written mock forwards its calls to.
using System;
using System.Linq.Expressions;

namespace LightMock
{
    public interface IInvocationContext<TMock>
    {
        void Invoke(Expression<Action<TMock>> expression);

        TResult Invoke<TResult>(Expression<Func<TMock, TResult>> expression);
    }
}
