// Stand-in for Infragistics' data presenter: the helpers that the program calls.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
    public static class Utilities
    {
        public static DependencyObject GetDescendantFromType(DependencyObject parent, Type type, bool recurse)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                DependencyObject found = type.IsInstanceOfType(child) ? child : recurse ? GetDescendantFromType(child, type, true) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        public static bool IsNumericType(Type type)
        {
            TypeCode code = Type.GetTypeCode(type);
            return !type.IsEnum && code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }
    }
}
