// Stand-in for the ZdfFlatUI control set (assembly WPF.UI): the mask-layer behaviour opens and closes a popup.
using System.Windows;
using System.Windows.Controls.Primitives;

namespace ZdfFlatUI.Behaviors
{
    public static class MaskLayerBehavior
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.RegisterAttached(
            "IsOpen", typeof(bool), typeof(MaskLayerBehavior), new PropertyMetadata(false, OnIsOpenChanged));

        public static bool GetIsOpen(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsOpenProperty);
        }

        public static void SetIsOpen(DependencyObject obj, bool value)
        {
            obj.SetValue(IsOpenProperty, value);
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Popup popup = d as Popup;
            if (popup != null)
            {
                popup.IsOpen = (bool)e.NewValue;
            }
        }
    }
}
