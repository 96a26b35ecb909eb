// Stand-in for the WPG property grid (not served here): a row for each public read/write property of
// Instance that is not [Browsable(false)], its name and a text box bound two-way to it.
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace WPG
{
    public class PropertyGrid : StackPanel
    {
        object _instance;

        public object Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
                Children.Clear();
                foreach (var property in value.GetType().GetProperties())
                {
                    var browsable = (BrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(BrowsableAttribute));
                    if (property.GetGetMethod() == null || property.GetSetMethod() == null || browsable?.Browsable == false)
                        continue;

                    var textBox = new TextBox();
                    textBox.SetBinding(TextBox.TextProperty, new Binding(property.Name) { Source = value, Mode = BindingMode.TwoWay });
                    var row = new DockPanel();
                    row.Children.Add(new TextBlock() { Text = property.Name, Width = 150 });
                    row.Children.Add(textBox);
                    Children.Add(row);
                }
            }
        }
    }
}
