/*
 * Base class that implements INotifyPropertyChanged, plus static helpers that read a member's name
 * from a lambda expression.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;

namespace IXVEVO.SCCM.Linker.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With CallerMemberName, a call from a property setter with no argument passes that
        /// property's name. If no handler is attached, nothing is raised.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public static class MemberInfoGetting
        {
            /// <summary>
            /// The lambda body must be a member access: for example, () =&gt; PluginName returns
            /// "PluginName". Any other body makes the cast throw.
            /// </summary>
            public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
            {
                MemberExpression expressionBody = (MemberExpression)memberExpression.Body;
                return expressionBody.Member.Name;
            }

            public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
            {
                MemberExpression body = propertyExpression.Body as MemberExpression;

                return body.Member.Name;
            }
        }
    }
}
