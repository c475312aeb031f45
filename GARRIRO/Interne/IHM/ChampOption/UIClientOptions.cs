namespace GARRIRO.Interne.IHM.ChampOption
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using GARRIRO.Interne.IHM.ChampALibelle;
    using GARRIRO.Interne.IHM.IHMCore;
    using GARRIRO.Interne.Util;

    /// <summary>
    /// Client zone of a switch or a selector: the grid of its options. Subclasses wire each option
    /// (ConfigureOption, ConfigureEvents), wrap its caption (ApplyTextWrapping) and follow the
    /// field's initialisation (HandleFamily).
    /// </summary>
    public abstract partial class UIClientOptions : UIClientBase
    {
        protected UIPropManager_Options Owner;
        internal Grid LayoutGrid;
        /// <summary>
        /// Registered under the same name that UIOption.BindMultiLine binds to, so every bound
        /// option follows the group's value. The default is false. A change wraps or unwraps the
        /// captions of all options.
        /// </summary>
        internal static readonly DependencyProperty MultiLineLabelProperty = DependencyProperty.Register("LibelleOptionMultilignes", typeof(bool), typeof(UIClientOptions), new PropertyMetadata(false, new PropertyChangedCallback(OnMultiLineChanged)));
        internal int ColumnCount;
        internal int RowCount;
        internal int ChildIndex;
        internal bool SelectedState;
        /// <summary>
        /// False until the field's initialisation code has run (FIN_INIT), and again once the field
        /// has left (SORTIE).
        /// </summary>
        protected bool enabled;

        /// <summary>
        /// Index starts at 1 and the options sit in one column. The grid is both the content and
        /// what MainControl and LayoutRoot return.
        /// </summary>
        public UIClientOptions() {
            Index = 1;
            IsSelected = false;
            this.ColumnCount = 1;
            this.LayoutGrid = new Grid();
            base.Content = this.LayoutGrid;
        }

        /// <summary>
        /// Wires one option when the field's initialisation begins (INIT).
        /// </summary>
        protected abstract void ConfigureOption(UIOption option);

        /// <summary>
        /// Wires one option when the field turns its modification event on.
        /// </summary>
        protected abstract void ConfigureEvents(UIOption option);

        public abstract void HandleFamily(FamilleOption eFamille);

        protected abstract void ApplyTextWrapping(UIElement option);

        private void ApplyToAllOptions() {
            // The cast yields null for any child that is not a UIOption. Each element goes
            // through Throw.IfNull before use.
            foreach (UIElement current in this.LayoutGrid.Children) {
                UIOption ctrlOption = current as UIOption;
                Throw.IfNull(ctrlOption);
                this.ConfigureOption(ctrlOption);
            }
        }

        private void UpdateAllOptions() {
            foreach (UIElement current in this.LayoutGrid.Children) {
                UIOption ctrlOption = current as UIOption;
                Throw.IfNull(ctrlOption);
                ApplyTextWrapping(ctrlOption);
            }
        }

        protected virtual void UpdateVisibility() {
            if (ZoomRendPolices()) {
                UpdateAllOptions();
            }
        }

        private void DeferredUpdate() {
            this.UpdateVisibility();
        }

        public override FrameworkElement MainControl {
            get {
                return this.LayoutGrid;
            }
        }

        protected Grid LayoutRoot {
            get {
                return this.LayoutGrid;
            }
        }

        protected override UIPropManagerBase _UIPropManager {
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
        /// UpdateVisibility is handed to SmartDispatch.s_DansThreadUI as a delegate rather than
        /// called directly.
        /// </summary>
        public override void vInitApresCreation() {
            base.vInitApresCreation();
            SmartDispatch.s_DansThreadUI(new Action(this.DeferredUpdate));
        }

        /// <summary>
        /// The options, in the order they were added.
        /// </summary>
        internal IEnumerable<UIOption> Options {
            get {
                foreach (UIElement current in this.LayoutGrid.Children) {
                    yield return (UIOption) current;
                }
            }
        }

        public int NombreColonne {
            get {
                return this.ColumnCount;
            }
            set {
                this.ColumnCount = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// The option follows the group's multi-line captions from now on.
        /// </summary>
        public void AjouteOption(UIOption option) {
            this.LayoutGrid.Children.Add(option);
            option.BindMultiLine(this);
            this.ApplyTextWrapping(option);
            this.Refresh();
        }

        /// <summary>
        /// Lays the options out row after row in NombreColonne columns (at least one), one equal
        /// share of the grid each.
        /// </summary>
        protected virtual void Refresh() {
            int nColonnes = Math.Max(1, this.ColumnCount);
            this.RowCount = (this.LayoutGrid.Children.Count + nColonnes - 1) / nColonnes;
            this.LayoutGrid.RowDefinitions.Clear();
            this.LayoutGrid.ColumnDefinitions.Clear();
            for (int i = 0; i < this.RowCount; i++) {
                this.LayoutGrid.RowDefinitions.Add(new RowDefinition());
            }
            for (int i = 0; i < nColonnes; i++) {
                this.LayoutGrid.ColumnDefinitions.Add(new ColumnDefinition());
            }
            int nRang = 0;
            foreach (UIOption option in this.Options) {
                Grid.SetRow(option, nRang / nColonnes);
                Grid.SetColumn(option, nRang % nColonnes);
                nRang++;
            }
        }

        /// <summary>
        /// The captions of the options wrap when they are multi-line (GEN_LibelleOptionMultilignes).
        /// </summary>
        protected bool ZoomRendPolices() {
            return this.MultiLine;
        }

        protected void GererInit() {
            this.ApplyToAllOptions();
        }

        protected void GererSortie() {
            this.enabled = false;
        }

        /// <summary>
        /// Only the modification event concerns the options; the other families are ignored.
        /// </summary>
        public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille) {
            if (eFamille == FAMILLEEVENT.EvtModification) {
                foreach (UIOption option in this.Options) {
                    this.ConfigureEvents(option);
                }
            }
        }

        private static void OnMultiLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((UIClientOptions) d).UpdateAllOptions();
        }
    }
}
