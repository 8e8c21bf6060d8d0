/*
 * Routed event arguments that carry one typed payload in Info; the one-argument constructor leaves
 * RoutedEvent and Source for the raiser to set.
 */
using System.Windows;

namespace NorriRen.Desk.Core
{
    public class FunctionEventArgs<T> : RoutedEventArgs
    {
        public FunctionEventArgs(T info)
        {
            Info = info;
        }

        public FunctionEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public T Info { get; set; }
    }
}
