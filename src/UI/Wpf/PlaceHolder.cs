/*
 * Draws a gray hint over an empty TextBox through two attached properties: Enable hooks the box's
 * load, text and keyboard-focus events, and PlaceholderText supplies the hint. The hint is a
 * PlaceholderAdorner on the box's adorner layer. ShowPlaceholder clears any earlier hint before
 * adding one, and RemovePlaceholder removes only adorners of that type. No adorner layer is found
 * before the box is loaded, so the Loaded handler draws the first hint.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace RegexInWord.UI.Wpf
{
    public static class PlaceHolder
    {
        /// <summary>
        /// Defaults to false; set on anything other than a TextBox it has no effect.
        /// </summary>
        public static readonly DependencyProperty EnableProperty = DependencyProperty.RegisterAttached("Enable",
            typeof(bool), typeof(PlaceHolder), new FrameworkPropertyMetadata(false, OnEnableChanged));

        public static bool GetEnable(DependencyObject obj) => (bool)obj.GetValue(EnableProperty);

        public static void SetEnable(DependencyObject obj, bool value) => obj.SetValue(EnableProperty, value);

        public static readonly DependencyProperty PlaceholderTextProperty =
            DependencyProperty.RegisterAttached("PlaceholderText", typeof(string), typeof(PlaceHolder),
                new FrameworkPropertyMetadata(string.Empty, OnPlaceholderTextChanged));

        public static string GetPlaceholderText(DependencyObject obj) =>
            (string)obj.GetValue(PlaceholderTextProperty);

        public static void SetPlaceholderText(DependencyObject obj, string value) =>
            obj.SetValue(PlaceholderTextProperty, value);

        /// <summary>
        /// WPF calls this only when the value actually changes, so setting true twice does not
        /// subscribe the handlers twice. Turning it off unhooks all four handlers and clears any
        /// hint still shown.
        /// </summary>
        private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBox textBox)
            {
                if ((bool)e.NewValue)
                {
                    textBox.Loaded += TextBox_Loaded;
                    textBox.TextChanged += TextBox_TextChanged;
                    textBox.GotKeyboardFocus += TextBox_GotKeyboardFocus;
                    textBox.LostKeyboardFocus += TextBox_LostKeyboardFocus;
                }
                else
                {
                    textBox.Loaded -= TextBox_Loaded;
                    textBox.TextChanged -= TextBox_TextChanged;
                    textBox.GotKeyboardFocus -= TextBox_GotKeyboardFocus;
                    textBox.LostKeyboardFocus -= TextBox_LostKeyboardFocus;
                    RemovePlaceholder(textBox);
                }
            }
        }

        /// <summary>
        /// Focus hides the hint even over an empty box, so the user types into a clear field.
        /// </summary>
        private static void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is TextBox textBox) RemovePlaceholder(textBox);
        }

        /// <summary>
        /// Leaving an empty box brings the hint back.
        /// </summary>
        private static void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (string.IsNullOrEmpty(textBox.Text))
                    ShowPlaceholder(textBox);
            }
        }

        private static void OnPlaceholderTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Changing the hint text while enabled redraws the hint, but only over an empty box.
            if (d is TextBox textBox && GetEnable(textBox))
                ShowPlaceholder(textBox);
        }

        private static void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox textBox)
                ShowPlaceholder(textBox);
        }

        /// <summary>
        /// This also runs while the box has focus: deleting all the text shows the hint again, and
        /// the first typed character removes it.
        /// </summary>
        private static void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (string.IsNullOrEmpty(textBox.Text))
                    ShowPlaceholder(textBox);
                else
                    RemovePlaceholder(textBox);
            }
        }

        private static void ShowPlaceholder(TextBox textBox)
        {
            // Without a layer, as before the box is loaded, nothing is drawn and the call simply
            // returns.
            var adornerLayer = AdornerLayer.GetAdornerLayer(textBox);
            if (adornerLayer == null)
                return;

            // Clearing first keeps at most one hint per box, for example when the hint text
            // changes twice.
            RemovePlaceholder(textBox);

            var placeholderText = GetPlaceholderText(textBox);
            // An empty hint text, or a box that holds text, leaves no adorner at all.
            if (!string.IsNullOrEmpty(placeholderText) && string.IsNullOrEmpty(textBox.Text))
            {
                var adorner = new PlaceholderAdorner(textBox, placeholderText);
                adornerLayer.Add(adorner);
            }
        }

        private static void RemovePlaceholder(TextBox textBox)
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(textBox);
            if (adornerLayer == null)
                return;

            // GetAdorners returns null when the box has no adorners at all, hence the check.
            var adorners = adornerLayer.GetAdorners(textBox);
            if (adorners != null)
            {
                foreach (var adorner in adorners)
                {
                    // Other adorners on the same box are left in place.
                    if (adorner is PlaceholderAdorner)
                    {
                        adornerLayer.Remove(adorner);
                    }
                }
            }
        }
    }
}
