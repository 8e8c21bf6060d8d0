/*
 * A panel that lays all of its children on top of one another: it asks for as much room as its
 * largest child in each dimension, then gives every child the whole arranged rectangle.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorriRen.Desk.Core
{
    public class SimplePanel : Panel
    {
        public SimplePanel()
        {
        }

        /// <summary>
        /// Width and height take their maximum separately, so children of 100x20 and 40x60 give a
        /// desired size of 100x60.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size resultSize = new Size();

            foreach (UIElement child in InternalChildren)
            {
                if (child is not null)
                {
                    child.Measure(constraint);
                    resultSize.Width = System.Math.Max(resultSize.Width, child!.DesiredSize.Width);
                    resultSize.Height = System.Math.Max(resultSize.Height, child!.DesiredSize.Height);
                }
            }

            return resultSize;
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child?.Arrange(new Rect(arrangeSize));
            }

            return arrangeSize;
        }
    }
}
