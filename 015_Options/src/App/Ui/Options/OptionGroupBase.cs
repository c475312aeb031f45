namespace App.Ui.Options
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public abstract partial class OptionGroupBase : W
    {
        protected OptionContainer Owner;
        internal Grid LayoutGrid;
        /// <summary>
        /// Registered under the same name that OptionButton.BindMultiLine binds to, so every bound
        /// option follows the group's value. The default is false.
        /// </summary>
        internal static readonly DependencyProperty MultiLineLabelProperty = DependencyProperty.Register("LibelleOptionMultilignes", typeof(bool), typeof(OptionGroupBase), new PropertyMetadata(false));
        internal int ColumnCount;
        internal int RowCount;
        internal int ChildIndex;
        internal bool SelectedState;

        /// <summary>
        /// Index starts at 1. The grid is both the content and what RootElement and LayoutRoot
        /// return.
        /// </summary>
        public OptionGroupBase() {
            Index = 1;
            IsSelected = false;
            this.LayoutGrid = new Grid();
            base.Content = this.LayoutGrid;
        }

        protected abstract void ApplyToOption(OptionButton option);

        private void CheckHost() {
            _ = (Y) V();
        }

        private void ApplyToAllOptions() {
            // The cast yields null for any child that is not an OptionButton. Each element goes
            // through GARRIRO.U.V.b.T before use.
            foreach (UIElement current in this.LayoutGrid.Children) {
                OptionButton ctrlOption = current as OptionButton;
                GARRIRO.U.V.b.T(ctrlOption);
                this.ApplyToOption(ctrlOption);
            }
        }

        private void UpdateAllOptions() {
            foreach (UIElement current in this.LayoutGrid.Children) {
                OptionButton ctrlOption = current as OptionButton;
                GARRIRO.U.V.b.T(ctrlOption);
                V(ctrlOption);
            }
        }

        protected virtual void UpdateVisibility() {
            if (z()) {
                y();
            }
        }

        private void DeferredUpdate() {
            this.UpdateVisibility();
        }

        public override FrameworkElement RootElement {
            get {
                return this.LayoutGrid;
            }
        }

        protected Grid LayoutRoot {
            get {
                return this.LayoutGrid;
            }
        }

        protected override GARRIRO.U.T.T.l Properties {
            get {
                return this.Owner;
            }
        }

        public int Index {
            get {
                return this.ChildIndex;
            }
            set {
                this.ChildIndex = value;
            }
        }

        public bool MultiLine {
            get {
                return (bool) base.GetValue(MultiLineLabelProperty);
            }
            set {
                base.SetValue(MultiLineLabelProperty, value);
            }
        }

        public bool IsSelected {
            get {
                return this.SelectedState;
            }
            set {
                this.SelectedState = value;
            }
        }

        /// <summary>
        /// UpdateVisibility is handed to GARRIRO.U.V.g.T as a delegate rather than called directly.
        /// </summary>
        public override void InitializeLayout() {
            GARRIRO.U.V.g.T(new Action(this.DeferredUpdate));
        }
    }
}
