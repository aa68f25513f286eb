/*
 * Shows one child over an adorned element at that element's rendered size; the adorner exposes the
 * child as its single visual.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace 配音神器.Models
{
    /// <summary>
    /// 覆盖层：把一个控件铺满显示在被装饰的元素之上
    /// </summary>
    public class OverlayAdorner : Adorner
    {
        private readonly UIElement child;

        public OverlayAdorner(UIElement adorned, UIElement child) : base(adorned)
        {
            this.child = child;
            AddVisualChild(child);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            return child;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // RenderSize, not constraint, sets the size, so the overlay matches the element;
            // before the element's first layout it is 0×0.
            child.Measure(AdornedElement.RenderSize);
            return AdornedElement.RenderSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            child.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}
