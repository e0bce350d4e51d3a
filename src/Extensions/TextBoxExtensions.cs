/*
 * Binds a TextBox's Text to a data-source property picked by a lambda, replacing earlier bindings;
 * GetName reads the property name from the expression tree.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Extensions
{
    public static class TextBoxExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddBindingWithClear<TData>(this TextBox control, TData dataSource, Expression<Func<TData, object>> dataSourceProperty)
        {
            var propertyName = GetName(dataSourceProperty);

            // Clearing first lets repeated calls rebind without adding a second Text binding,
            // which the binding collection rejects.
            control.DataBindings.Clear();
            // OnPropertyChanged pushes each keystroke to the source; formatting is off.
            control.DataBindings.Add("Text", dataSource, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetName<T>(Expression<Func<T, object>> property)
        {
            var lambda = property as LambdaExpression;
            MemberExpression memberExpression;

            // Value-type properties arrive wrapped in a conversion to object, so the member access
            // sits under the unary node.
            if (lambda.Body is UnaryExpression)
            {
                UnaryExpression unaryExpression = lambda.Body as UnaryExpression;
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = lambda.Body as MemberExpression;
            }

            // Bodies that are not member accesses, such as method calls, yield an empty name.
            return memberExpression != null ? memberExpression.Member.Name : string.Empty;
        }
    }
}
