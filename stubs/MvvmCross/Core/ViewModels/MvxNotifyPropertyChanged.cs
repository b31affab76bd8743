// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.ViewModels): INotifyPropertyChanged raised on the UI thread.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            Expression body = property.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }
            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property", "property");
            }
            RaisePropertyChanged(member.Member.Name);
        }

        public void RaisePropertyChanged(string whichProperty)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));
        }

        public void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            // With no dispatcher registered, this stub raises the event at once on the calling
            // thread, while MvvmCross's InvokeOnMainThread then drops the action and raises
            // nothing.
            InvokeOnMainThread(() =>
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, changedArgs);
                }
            });
        }
    }
}
