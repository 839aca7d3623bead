/*
 * A Frame that shows its Text in a white, centred label on a BadgeColor background; both
 * properties can be set by binding.
 */
using Xamarin.Forms;

namespace PelsaZa.Enforcement.Controls
{
    /// <summary>
    /// A small rounded badge showing a short text (a count) on a coloured background.
    /// </summary>
    public class BadgeView : Frame
    {
        /// <summary>
        /// Each new Text value is pushed straight into the inner label, the only place the text
        /// appears.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(BadgeView),
            string.Empty,
            propertyChanged: (bindable, oldVal, newVal) => ((BadgeView)bindable)._label.Text = (string)newVal);

        /// <summary>
        /// The callback runs only when the value changes, so the default red would never be applied
        /// without the assignment in the constructor.
        /// </summary>
        public static readonly BindableProperty BadgeColorProperty = BindableProperty.Create(
            nameof(BadgeColor),
            typeof(Color),
            typeof(BadgeView),
            Color.Red,
            propertyChanged: (bindable, oldVal, newVal) => ((BadgeView)bindable).BackgroundColor = (Color)newVal);

        private readonly Label _label;

        public BadgeView()
        {
            _label = new Label
            {
                TextColor = Color.White,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Content = _label;
            // 6 units left and right and 2 above and below the label.
            Padding = new Thickness(6, 2);
            CornerRadius = 10;
            HasShadow = false;
            BackgroundColor = BadgeColor;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color BadgeColor
        {
            get => (Color)GetValue(BadgeColorProperty);
            set => SetValue(BadgeColorProperty, value);
        }
    }
}
