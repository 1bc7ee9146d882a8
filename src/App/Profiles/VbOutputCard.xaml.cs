/*
 * A WPF user control that shows a main string value with a display name, units and brush, plus up
 * to three extra named values, and sizes its text from a HUD font setting. Its root grid's
 * DataContext is the control itself, so the XAML bindings read these properties. Every property
 * setter raises PropertyChanged for its own name, including those backed by dependency properties.
 * UpdateFontSizes runs at construction and again when IsForceSmallFont changes or IsExtra3Enabled
 * is set, so those two flags plus the stored setting decide the font sizes and panel visibility.
 */
namespace App.Profiles
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using VelvaVo.Views;
    
    
    /// <summary>
    /// VbOutputCard
    /// </summary>
    public sealed partial class VbOutputCard : System.Windows.Controls.UserControl, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing delegate for the PropertyChanged event, updated only through the
        /// compare-and-swap accessors below.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        
        private bool isForceSmallFont;
        
        /// <summary>
        /// Starts true. Its setter only stores the value and raises a notification.
        /// </summary>
        private bool isMainEnabled = true;
        
        /// <summary>
        /// Extra names start as empty strings, not null, so bindings to them show blank text until
        /// a name is set.
        /// </summary>
        private string extra1Name = "";
        
        private string extra2Name = "";
        
        private string extra3Name = "";
        
        /// <summary>
        /// Read by UpdateFontSizes to decide whether the Large and Medium layouts apply.
        /// </summary>
        private bool isExtra3Enabled;
        
        public VbOutputCard() {
            InitializeComponent();
            if (isExtra3Enabled) {
                Thickness margin = ((Thickness)(this.Resources[StringResources.DecodeString(-2144469088)]));
                margin.Top += 10;
                margin.Bottom += 10;
                this.Resources[StringResources.DecodeString(-2144469088)] = margin;
            }
            // Runs after InitializeComponent because it writes to named elements that exist only
            // once the XAML has loaded.
            UpdateFontSizes();
            // Set on rootGrid rather than on the control, so bindings inside the grid resolve
            // against this control's properties.
            rootGrid.DataContext = this;
        }
        
        /// <summary>
        /// ValueMain Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueMainProperty = DependencyProperty.Register("ValueMain", typeof(string), typeof(VbOutputCard), null);
        
        /// <summary>
        /// ValueExtra1 Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueExtra1Property = DependencyProperty.Register("ValueExtra1", typeof(string), typeof(VbOutputCard), null);
        
        /// <summary>
        /// ValueExtra2 Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueExtra2Property = DependencyProperty.Register("ValueExtra2", typeof(string), typeof(VbOutputCard), null);
        
        /// <summary>
        /// ValueExtra3 Dependency Property
        /// </summary>
        public static readonly DependencyProperty ValueExtra3Property = DependencyProperty.Register("ValueExtra3", typeof(string), typeof(VbOutputCard), null);
        
        /// <summary>
        /// DisplayName Dependency Property
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register("DisplayName", typeof(string), typeof(VbOutputCard), null);
        
        /// <summary>
        /// Brush Dependency Property
        /// </summary>
        public static readonly DependencyProperty BrushProperty = DependencyProperty.Register("Brush", typeof(Brush), typeof(VbOutputCard), null);
        
        /// <summary>
        /// Units Dependency Property
        /// </summary>
        public static readonly DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(string), typeof(VbOutputCard), null);

        /// <summary>
        /// Custom accessors replace the field-like event so subscribe and unsubscribe are
        /// lock-free.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                PropertyChangedEventHandler current = propertyChanged;
                PropertyChangedEventHandler original;
                do {
                    original = current;
                    PropertyChangedEventHandler combined = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(original, value)));
                    // CompareExchange stores the combined delegate only if propertyChanged still
                    // equals the value read. If another thread changed it in between, the loop
                    // retries from the newer value, so no subscription is lost.
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, combined, original);
                }
                while ((current != original));
            }
            remove {
                PropertyChangedEventHandler current = propertyChanged;
                PropertyChangedEventHandler original;
                do {
                    original = current;
                    PropertyChangedEventHandler reduced = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(original, value)));
                    // Same retry loop as add. Removing a handler that is not subscribed leaves the
                    // delegate unchanged, so the exchange succeeds on the first pass.
                    current = global::System.Threading.Interlocked.CompareExchange(ref propertyChanged, reduced, original);
                }
                while ((current != original));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copies the delegate to a local first, so a concurrent unsubscribe cannot turn it
            // null between the check and the call.
            PropertyChangedEventHandler handler = propertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public bool IsForceSmallFont {
            get {
                return isForceSmallFont;
            }
            set {
                // Unlike the other setters, this one skips the notification and the font update
                // when the value is unchanged.
                if ((isForceSmallFont != value)) {
                    isForceSmallFont = value;
                    RaisePropertyChanged("IsForceSmallFont");
                    UpdateFontSizes();
                }
            }
        }
        
        public bool IsMainEnabled {
            get {
                return isMainEnabled;
            }
            set {
                isMainEnabled = value;
                RaisePropertyChanged("IsMainEnabled");
            }
        }
        
        public bool IsExtra3Enabled {
            get {
                return isExtra3Enabled;
            }
            set {
                // Each assignment, even of the same value, reruns UpdateFontSizes.
                isExtra3Enabled = value;
                RaisePropertyChanged("IsExtra3Enabled");
                UpdateFontSizes();
            }
        }
        
        public System.Windows.Media.Brush Brush {
            get {
                return ((System.Windows.Media.Brush)(GetValue(BrushProperty)));
            }
            set {
                SetValue(BrushProperty, value);
                RaisePropertyChanged("Brush");
            }
        }
        
        public string DisplayName {
            get {
                return ((string)(GetValue(DisplayNameProperty)));
            }
            set {
                SetValue(DisplayNameProperty, value);
                RaisePropertyChanged("DisplayName");
            }
        }
        
        public string Units {
            get {
                return ((string)(GetValue(UnitsProperty)));
            }
            set {
                SetValue(UnitsProperty, value);
                RaisePropertyChanged("Units");
            }
        }
        
        public string ValueMain {
            get {
                return ((string)(GetValue(ValueMainProperty)));
            }
            set {
                // The write is queued asynchronously on the control's dispatcher, so any thread
                // may call this setter. The getter returns the old value until the queued action
                // runs, and notification happens only then.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    SetValue(ValueMainProperty, value);
                    RaisePropertyChanged("ValueMain");
                }));
            }
        }
        
        public string ValueExtra1 {
            get {
                return ((string)(GetValue(ValueExtra1Property)));
            }
            set {
                // Uses the same dispatcher queueing as ValueMain, with the same delay before the
                // getter sees the new value.
                this.Dispatcher.BeginInvoke(new Action(() => {
                    SetValue(ValueExtra1Property, value);
                    RaisePropertyChanged("ValueExtra1");
                }));
            }
        }
        
        public string ValueExtra2 {
            get {
                return ((string)(GetValue(ValueExtra2Property)));
            }
            set {
                // Written directly with no dispatcher hop, so this setter must run on the
                // control's UI thread; WPF throws InvalidOperationException on SetValue from
                // another thread.
                SetValue(ValueExtra2Property, value);
                RaisePropertyChanged("ValueExtra2");
            }
        }
        
        public string ValueExtra3 {
            get {
                return ((string)(GetValue(ValueExtra3Property)));
            }
            set {
                // Also written directly, so the same UI-thread requirement as ValueExtra2 applies.
                SetValue(ValueExtra3Property, value);
                RaisePropertyChanged("ValueExtra3");
            }
        }
        
        public string Extra1Name {
            get {
                return extra1Name;
            }
            set {
                extra1Name = value;
                RaisePropertyChanged("Extra1Name");
            }
        }
        
        public string Extra2Name {
            get {
                return extra2Name;
            }
            set {
                extra2Name = value;
                RaisePropertyChanged("Extra2Name");
            }
        }
        
        public string Extra3Name {
            get {
                return extra3Name;
            }
            set {
                extra3Name = value;
                RaisePropertyChanged("Extra3Name");
            }
        }
        
        private void UpdateFontSizes() {
            // The stored setting is an integer index cast straight to HudFontSize.
            HudFontSize fontSize = ((HudFontSize)(global::VelvaVo.Properties.Settings.Default.WorkoutHudFontSizeIndex));
            // Small, or forcing small, sets every text size and makes both panels visible. This is
            // the only branch that makes panels visible again.
            if (((fontSize == HudFontSize.Small) 
                        || isForceSmallFont)) {
                mainValueText.FontSize = 24;
                mainNameText.FontSize = 22;
                extra2ValueText.FontSize = 18;
                extra1ValueText.FontSize = 18;
                extra3NameText.FontSize = 18;
                extra3ValueText.FontSize = 18;
                mainPanel.Visibility = System.Windows.Visibility.Visible;
                extraPanel.Visibility = System.Windows.Visibility.Visible;
            }
            // Forcing small skips both larger layouts, so the Small sizes above stay in effect.
            if (!isForceSmallFont) {
                // Large applies only while extra 3 is off: main value 45, name 14, and both panels
                // collapsed. With extra 3 on, no branch matches, and sizes and visibility keep
                // whatever an earlier call or the XAML left.
                if (((fontSize == HudFontSize.Large) 
                            && !isExtra3Enabled)) {
                    mainValueText.FontSize = 45;
                    mainNameText.FontSize = 14;
                    mainPanel.Visibility = System.Windows.Visibility.Collapsed;
                    extraPanel.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Medium with extra 3 off sets main value 34, name 22 and extras 20, then
                // collapses only the extra panel. mainPanel visibility is left as it was, so after
                // an earlier Large pass it stays collapsed.
                if (((fontSize == HudFontSize.Medium) 
                            && !isExtra3Enabled)) {
                    mainValueText.FontSize = 34;
                    mainNameText.FontSize = 22;
                    extra2ValueText.FontSize = 20;
                    extra1ValueText.FontSize = 20;
                    extraPanel.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
    }
}
