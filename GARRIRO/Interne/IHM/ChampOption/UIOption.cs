namespace GARRIRO.Interne.IHM.ChampOption
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;

    using GARRIRO.Interne.IHM.IHMCore;
    using GARRIRO.Interne.Util.Couleur;

    /// <summary>
    /// The UI of one option of a switch or a selector: a toggle button showing a caption.
    /// </summary>
    public class UIOption : UIChampBase
    {
        protected UIPropManager_Option Presenter;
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
        static UIOption() {
            MultiLineProperty = DependencyProperty.Register("LibelleOptionMultilignes", typeof(bool), typeof(UIOption), new PropertyMetadata(false, new PropertyChangedCallback(OnMultiLineChanged)));
        }

        /// <summary>
        /// The toggle's content is the label TextBlock, so styling from SetStylePolice shows inside
        /// the button. The three handlers relay toggle events to this option's own events.
        /// </summary>
        public UIOption(ToggleButton CtrlBoutonOption) {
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
                this.IndeterminateHandler += value;
            }
            remove {
                this.IndeterminateHandler -= value;
            }
        }

        public event RoutedEventHandler OptionUnchecked {
            add {
                this.UncheckedHandler += value;
            }
            remove {
                this.UncheckedHandler -= value;
            }
        }

        public void SetStylePolice(string fontName, double size, uint color, bool bold, bool italic, bool underline) {
            // One color value (0xFF000001, the automatic colour) takes the phone's foreground brush.
            // Every other value is converted directly.
            Brush couleur = (color == UtilCouleur.IDCouleursSysteme.Automatique) ? UtilCouleur.SystemBrush.PhoneForegroundBrush : UtilCouleur.s_RGB2Brush(color);
            UtilStyle.SetStyleLibelle(this.LabelBlock, fontName, size, couleur, bold, italic, underline, POSITIONLIBELLE.Inconnu);
        }

        /// <summary>
        /// Each Define* sets (and replaces) the code run when the toggle changes to one state: checked
        /// (High, ValueChange), unchecked (Low, WDContent) or undetermined (Shift, ContentChange). Two
        /// calls for one state keep the last handler, so an option never runs its handler twice.
        /// </summary>
        public void DefineMethodeHandlerHigh(RoutedEventHandler handler) {
            this.CheckedHandler = handler;
        }

        public void DefineValueChangeMethodeHandler(RoutedEventHandler handler) {
            this.CheckedHandler = handler;
        }

        public void DefineMethodeHandlerLow(RoutedEventHandler handler) {
            this.UncheckedHandler = handler;
        }

        public void DefineMethodeHandlerWDContent(RoutedEventHandler handler) {
            this.UncheckedHandler = handler;
        }

        public void DefineMethodeHandlerShift(RoutedEventHandler handler) {
            this.IndeterminateHandler = handler;
        }

        public void DefineHandlerContentChange(RoutedEventHandler handler) {
            this.IndeterminateHandler = handler;
        }

        /// <summary>
        /// Presenter must be set before MultiLine changes, or this throws NullReferenceException.
        /// The constructor does not set it.
        /// </summary>
        private static void OnMultiLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            UIOption option = (UIOption) d;
            option.Presenter.ActualiseLibelle();
        }

        public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille) {
        }

        /// <summary>
        /// OneWay means group changes flow to the option only. Setting MultiLine locally on the
        /// option replaces this binding.
        /// </summary>
        internal void BindMultiLine(UIClientOptions topLayoutBaseOption) {
            Binding binding = new Binding("LibelleOptionMultilignes");
            binding.Mode = BindingMode.OneWay;
            binding.Source = topLayoutBaseOption;
            base.SetBinding(MultiLineProperty, binding);
        }

        /// <summary>
        /// The sender is replaced with this option, so subscribers see the UIOption rather than
        /// the inner ToggleButton. Nothing is raised when no one has subscribed.
        /// </summary>
        private void OnToggleChecked(object sender, RoutedEventArgs e) {
            if (this.CheckedHandler != null) {
                this.CheckedHandler(this, e);
            }
        }

        private void OnToggleIndeterminate(object sender, RoutedEventArgs e) {
            if (this.IndeterminateHandler != null) {
                this.IndeterminateHandler(this, e);
            }
        }

        private void OnToggleUnchecked(object sender, RoutedEventArgs e) {
            if (this.UncheckedHandler != null) {
                this.UncheckedHandler(this, e);
            }
        }

        protected override UIPropManagerBase _UIPropManager {
            get {
                return this.Presenter;
            }
        }

        public override FrameworkElement MainControl {
            get {
                return this;
            }
        }

        /// <summary>
        /// Null means the option has no background panel of its own.
        /// </summary>
        public override Panel BackgroundControl {
            get {
                return null;
            }
        }

        /// <summary>
        /// A new wrapper is built on every read, so callers should not compare instances.
        /// </summary>
        public override IFontControl FontControl {
            get {
                return new FontControlWrapperTextBlock(this.LabelBlock);
            }
        }

        public override UIChampBase TopMostControl {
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
