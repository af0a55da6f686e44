/*
 * Numeric field that shows its Value as text formatted by Format, and renders it again whenever
 * either of these two properties changes. Label and Step are stored as dependency properties here
 * and take no part in that rendering.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace GYMm.UI.Controls
{
    public sealed partial class Input : UserControl
    {
        public Input()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates ValueText. It renders the defaults
            // once, so 0 with "0.##" shows "0", because the change callback runs only when a value
            // changes.
            UpdateValueText();
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double), typeof(Input), new PropertyMetadata(0.0, OnValueChanged));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(Input), new PropertyMetadata(null));

        public double Step
        {
            get { return (double)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }
        public static readonly DependencyProperty StepProperty =
            DependencyProperty.Register(nameof(Step), typeof(double), typeof(Input), new PropertyMetadata(1.0));

        public string Format
        {
            get { return (string)GetValue(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }
        /// <summary>
        /// Format shares OnValueChanged, so a new format renders the current value again at once.
        /// </summary>
        public static readonly DependencyProperty FormatProperty =
            DependencyProperty.Register(nameof(Format), typeof(string), typeof(Input), new PropertyMetadata("0.##", OnValueChanged));

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Input).UpdateValueText();
        }

        private void UpdateValueText()
        {
            // Uses the current culture and keeps at most two decimals with "0.##": 2.5 shows "2.5"
            // and 80 shows "80".
            ValueText.Text = Value.ToString(Format);
        }
    }
}
