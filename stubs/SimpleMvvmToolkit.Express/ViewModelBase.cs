// Stand-in for SimpleMvvmToolkit.Express: the view model base class the screens derive from,
// written from its callers only (not the real library).
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SimpleMvvmToolkit.Express
{
    public abstract class ViewModelBase<TViewModel> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // Raises PropertyChanged for the property the expression names (vm => vm.Property).
        protected virtual void NotifyPropertyChanged<TResult>(Expression<Func<TViewModel, TResult>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            string name = ((MemberExpression)body).Member.Name;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
