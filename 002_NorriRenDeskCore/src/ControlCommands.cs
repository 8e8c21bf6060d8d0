/*
 * Declares two static routed commands, Prev and Next, each created once and owned by
 * ControlCommands for command bindings.
 */
namespace NorriRen.Desk.Core
{
    using System.Windows.Input;

    public static class ControlCommands
    {
        public static RoutedCommand Prev { get; } = new RoutedCommand("Prev", typeof(ControlCommands));

        public static RoutedCommand Next { get; } = new RoutedCommand("Next", typeof(ControlCommands));
    }
}
