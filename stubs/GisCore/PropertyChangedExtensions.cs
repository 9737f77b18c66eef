// Stand-in for the host's core library (GisCore): raises PropertyChanged for the property that the
// expression names, on behalf of the object that owns it.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace GisCore
{
    public static class PropertyChangedExtensions
    {
        public static void Raise<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> property)
        {
            if (handler == null)
            {
                return;
            }
            var member = (MemberExpression)property.Body;
            var owner = ((ConstantExpression)member.Expression).Value;
            handler(owner, new PropertyChangedEventArgs(member.Member.Name));
        }
    }
}
