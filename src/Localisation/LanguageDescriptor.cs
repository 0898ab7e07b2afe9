/*
 * Attached properties Property and Key mark WPF elements for localisation: Key names a resource
 * entry and Property names the element's CLR property that should receive the text. Translate
 * walks an element's visual and logical children recursively. For each node carrying both values,
 * TranslateControl looks the key up through LanguageDictionary.Translate and writes the result by
 * reflection. Setting the attached values translates nothing by itself; Translate has to be called
 * on a root once its children exist.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;

namespace IS.Helper.Localisation
{
    public class LanguageDescriptor : DependencyObject
    {
        public static readonly DependencyProperty PropertyProperty = DependencyProperty.RegisterAttached("Property", typeof(string), typeof(LanguageDescriptor), new PropertyMetadata(OnPropertyChanged));

        public static void SetProperty(DependencyObject obj, string property)
        {
            obj.SetValue(PropertyProperty, property);
        }

        public static string GetProperty(DependencyObject obj)
        {
            return (string)obj.GetValue(PropertyProperty);
        }

        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static readonly DependencyProperty KeyProperty = DependencyProperty.RegisterAttached("Key", typeof(string), typeof(LanguageDescriptor), new PropertyMetadata(OnKeyChanged));

        public static void SetKey(DependencyObject obj, string key)
        {
            obj.SetValue(KeyProperty, key);
        }

        public static string GetKey(DependencyObject obj)
        {
            return (string)obj.GetValue(KeyProperty);
        }

        private static void OnKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static void Translate(DependencyObject obj)
        {
            if (obj == null)
                return;

            // Only Visual nodes are walked visually; content that is only logical is reached by
            // the loop below, so a node in both trees is translated twice with the same text.
            if (obj is Visual)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject control = VisualTreeHelper.GetChild(obj, i);
                    TranslateControl(control);
                    Translate(control);
                }
            }

            // Logical children can be plain objects such as strings; the as-casts turn them into
            // null, which TranslateControl and Translate both ignore.
            foreach (object child in LogicalTreeHelper.GetChildren(obj))
            {
                TranslateControl(child as DependencyObject);
                Translate(child as DependencyObject);
            }
        }

        private static void TranslateControl(DependencyObject control)
        {
            if (control == null)
                return;

            string property = (string)control.GetValue(PropertyProperty);
            string key = (string)control.GetValue(KeyProperty);

            if (string.IsNullOrEmpty(property) || string.IsNullOrEmpty(key))
                return;

            string translation = LanguageDictionary.Translate(key);
            if (string.IsNullOrEmpty(translation))
                return;

            // Example: Property "Content" with Key "Ok" sets the element's public Content property
            // to the looked-up text; a name matching no public property leaves the element
            // unchanged.
            PropertyInfo propertyInfo = control.GetType().GetProperty(property);

            if (propertyInfo == null)
                return;

            propertyInfo.SetValue(control, translation, null);
        }
    }
}
