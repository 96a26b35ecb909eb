// Stand-in for Telerik UI for WPF (commercial, not served here): the controls this program calls,
// as small subclasses of the plain WPF controls, with only the members that it uses.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.RibbonView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Telerik.Windows.Controls.RibbonView
{
    public enum ButtonSize { Small, Medium, Large }
}

namespace Telerik.Windows.Controls
{
    /// <summary>The ribbon: its tabs are its items.</summary>
    public class RadRibbonView : ItemsControl
    {
        public ObservableCollection<RadRibbonContextualGroup> ContextualGroups { get; } = new ObservableCollection<RadRibbonContextualGroup>();
    }

    /// <summary>A ribbon tab: its header above its groups, side by side (Themes/Generic.xaml).</summary>
    public class RadRibbonTab : HeaderedItemsControl
    {
        static RadRibbonTab()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadRibbonTab), new FrameworkPropertyMetadata(typeof(RadRibbonTab)));
        }
    }

    /// <summary>A ribbon group: its header above its controls, side by side (Themes/Generic.xaml).</summary>
    public class RadRibbonGroup : HeaderedItemsControl
    {
        static RadRibbonGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadRibbonGroup), new FrameworkPropertyMetadata(typeof(RadRibbonGroup)));
        }

        public object Icon { get; set; }
    }

    public class RadRibbonContextualGroup : HeaderedItemsControl
    {
    }

    /// <summary>A ribbon button: its image above its text.</summary>
    public class RadRibbonButton : Button
    {
        readonly Image _image = new Image();
        readonly TextBlock _text = new TextBlock();
        ButtonSize _size;

        public RadRibbonButton()
        {
            Content = new StackPanel() { Children = { _image, _text } };
        }

        public string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public ImageSource LargeImage
        {
            get { return _image.Source; }
            set { _image.Source = value; }
        }

        public ButtonSize Size
        {
            get { return _size; }
            set
            {
                _size = value;
                _image.Height = value == ButtonSize.Large ? 32 : 16;
            }
        }
    }

    /// <summary>A ribbon button that opens its drop-down content (a context menu) on click.</summary>
    public class RadRibbonDropDownButton : RadRibbonButton
    {
        public object DropDownContent { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            // Only a ContextMenu as drop-down content is opened in this stub; Telerik shows any
            // drop-down content in its popup.
            if (DropDownContent is ContextMenu menu)
            {
                menu.PlacementTarget = this;
                menu.IsOpen = true;
            }
        }
    }

    public class RadMenuItem : MenuItem
    {
    }

    public class RadContextMenu : ContextMenu
    {
    }

    public class RadListBox : ListBox
    {
    }

    public class RadButton : Button
    {
    }
}
