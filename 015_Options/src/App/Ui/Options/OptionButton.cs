namespace App.Ui.Options
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;

    public class OptionButton : GARRIRO.U.T.T.k
    {
        protected CaptionedButtonProxy Presenter;
        internal TextBlock LabelBlock;
        internal RoutedEventHandler CheckedHandler;
        internal RoutedEventHandler UncheckedHandler;
        internal RoutedEventHandler IndeterminateHandler;
        internal static readonly DependencyProperty MultiLineProperty;
        internal ToggleButton OptionToggle;

        /// <summary>
        /// The property is registered with a change callback, so every MultiLine change reaches the
        /// presenter.
        /// </summary>
        static OptionButton() {
            MultiLineProperty = DependencyProperty.Register("LibelleOptionMultilignes", typeof(bool), typeof(OptionButton), new PropertyMetadata(false, new PropertyChangedCallback(OnMultiLineChanged)));
        }

        /// <summary>
        /// The toggle's content is the label TextBlock, so styling from SetLabelStyle shows inside
        /// the button. The three handlers relay toggle events to this option's own events.
        /// </summary>
        public OptionButton(ToggleButton CtrlBoutonOption) {
            this.Toggle = CtrlBoutonOption;
            base.Content = CtrlBoutonOption;
            this.LabelBlock = new TextBlock();
            CtrlBoutonOption.Content = this.LabelBlock;
            CtrlBoutonOption.Checked += new RoutedEventHandler(this.OnToggleChecked);
            CtrlBoutonOption.Unchecked += new RoutedEventHandler(this.OnToggleUnchecked);
            CtrlBoutonOption.Indeterminate += new RoutedEventHandler(this.OnToggleIndeterminate);
        }

        public event RoutedEventHandler OptionChecked {
            add {
                this.CheckedHandler += value;
            }
            remove {
                this.CheckedHandler -= value;
            }
        }

        public event RoutedEventHandler OptionIndeterminate {
            add {
                this.UncheckedHandler += value;
            }
            remove {
                this.UncheckedHandler -= value;
            }
        }

        public event RoutedEventHandler OptionUnchecked {
            add {
                this.IndeterminateHandler += value;
            }
            remove {
                this.IndeterminateHandler -= value;
            }
        }

        public void SetLabelStyle(string fontName, double size, uint color, bool bold, bool italic, bool underline) {
            // One color value is treated specially and takes the brush from GARRIRO.U.T.T.U.W.X().
            // Every other value is converted directly.
            Brush couleur = (color == 0xFF000001u) ? GARRIRO.U.T.T.U.W.X() : GARRIRO.U.T.T.U.X(color);
            GARRIRO.U.T.T.p.V(this.LabelBlock, fontName, size, couleur, bold, italic, underline, GARRIRO.U.T.T.f.Undefined);
        }

        /// <summary>
        /// Presenter must be set before MultiLine changes, or this throws NullReferenceException.
        /// The constructor does not set it.
        /// </summary>
        private static void OnMultiLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            OptionButton option = (OptionButton) d;
            option.Presenter.U();
        }

        public override void ApplyStyle(GARRIRO.U.T.T.d eFamille) {
        }

        /// <summary>
        /// OneWay means group changes flow to the option only. Setting MultiLine locally on the
        /// option replaces this binding.
        /// </summary>
        internal void BindMultiLine(OptionGroupBase topLayoutBaseOption) {
            Binding binding = new Binding("LibelleOptionMultilignes");
            binding.Mode = BindingMode.OneWay;
            binding.Source = topLayoutBaseOption;
            base.SetBinding(MultiLineProperty, binding);
        }

        /// <summary>
        /// The sender is replaced with this option, so subscribers see the OptionButton rather than
        /// the inner ToggleButton. Nothing is raised when no one has subscribed.
        /// </summary>
        private void OnToggleChecked(object sender, RoutedEventArgs e) {
            if (this.CheckedHandler != null) {
                this.CheckedHandler(this, e);
            }
        }

        private void OnToggleIndeterminate(object sender, RoutedEventArgs e) {
            if (this.UncheckedHandler != null) {
                this.UncheckedHandler(this, e);
            }
        }

        private void OnToggleUnchecked(object sender, RoutedEventArgs e) {
            if (this.IndeterminateHandler != null) {
                this.IndeterminateHandler(this, e);
            }
        }

        protected override GARRIRO.U.T.T.l Properties {
            get {
                return this.Presenter;
            }
        }

        public override FrameworkElement RootElement {
            get {
                return this;
            }
        }

        /// <summary>
        /// Null means the option exposes no items panel.
        /// </summary>
        public override Panel ItemsPanel {
            get {
                return null;
            }
        }

        /// <summary>
        /// A new wrapper is built on every read, so callers should not compare instances.
        /// </summary>
        public override GARRIRO.U.T.T.Z LabelStyle {
            get {
                return new GARRIRO.U.T.T.a(this.LabelBlock);
            }
        }

        public override GARRIRO.U.T.T.k Element {
            get {
                return this;
            }
        }

        public ToggleButton Toggle {
            get {
                return this.OptionToggle;
            }
            private set {
                this.OptionToggle = value;
            }
        }

        public bool MultiLine {
            get {
                return (bool) base.GetValue(MultiLineProperty);
            }
            set {
                base.SetValue(MultiLineProperty, value);
            }
        }

        public TextBlock Label {
            get {
                return this.LabelBlock;
            }
        }
    }
}
