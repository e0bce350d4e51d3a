/*
 * Binds a WinForms control's Text or Checked property to a data-source member picked by a lambda
 * such as x => x.Name, updating the source on every property change. Each method first clears
 * every binding the control already has, not only the one being replaced. Value-type members reach
 * GetName wrapped in a boxing conversion node, which is unwrapped to find the member.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Extensions
{
    public static class ControlExtensions
    {
        public static void AddBindingTextWithClear<TData>(this Control control, TData dataSource, Expression<Func<TData, object>> dataSourceProperty)
        {
            var name = GetName(dataSourceProperty);
            control.DataBindings.Clear();
            control.DataBindings.Add("Text", dataSource, name, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void AddBindingCheckedWithClear<TData>(this Control control, TData dataSource, Expression<Func<TData, object>> dataSourceProperty)
        {
            var name = GetName(dataSourceProperty);
            control.DataBindings.Clear();
            control.DataBindings.Add("Checked", dataSource, name, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private static string GetName<T>(Expression<Func<T, object>> property)
        {
            var memberExpression = property.Body as MemberExpression;
            if (memberExpression == null)
            {
                var unaryExpression = property.Body as UnaryExpression;
                if (unaryExpression != null)
                {
                    memberExpression = unaryExpression.Operand as MemberExpression;
                }
            }
            // If the body is neither a member access nor a conversion of one, an empty name is
            // returned and passed on to the binding.
            return memberExpression == null ? string.Empty : memberExpression.Member.Name;
        }
    }
}
