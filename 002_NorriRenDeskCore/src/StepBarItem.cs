/*
 * A content control for a single step, holding its position and its state in dependency properties
 * so that styles, triggers and bindings can read them. Both CLR setters are internal, so only code
 * in this assembly assigns them through the properties. Reading either property goes through
 * GetValue, so animated, styled or locally set values all count.
 */
namespace NorriRen.Desk.Core
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public class StepBarItem : ContentControl
    {
        #region Public Fields

        /// <summary>
        /// Until code in this assembly assigns it, Index reads -1.
        /// </summary>
        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register(
                                                                                              nameof(Index),
                                                                                              typeof(int),
                                                                                              typeof(StepBarItem),
                                                                                              new PropertyMetadata(-1));

        /// <summary>
        /// Until code in this assembly assigns it, Status reads StepStatus.Waiting.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
                                                                                               nameof(Status),
                                                                                               typeof(StepStatus),
                                                                                               typeof(StepBarItem),
                                                                                               new PropertyMetadata(
                                                                                                                    StepStatus
                                                                                                                        .Waiting));

        #endregion Public Fields

        #region Public Properties

        public int Index
        {
            get => (int)GetValue(IndexProperty);
            // Only the CLR setter is internal; SetValue on IndexProperty is still reachable
            // through the public DependencyObject API.
            internal set => SetValue(IndexProperty, value);
        }

        public StepStatus Status
        {
            get => (StepStatus)GetValue(StatusProperty);
            internal set => SetValue(StatusProperty, value);
        }

        #endregion Public Properties

        #region Public Constructors

        public StepBarItem()
        {
        }

        #endregion Public Constructors
    }
}
