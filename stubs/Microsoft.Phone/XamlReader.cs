// Stand-in for the runtime's XAML reader: builds the elements of a XAML file embedded in the app's assembly.
// Only names, events, children and lists are read; every other attribute is left out, as nothing is drawn.
using System.Collections;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlReader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static XElement Read(Assembly assembly, string name)
        {
            using var stream = assembly.GetManifestResourceStream(name);
            return stream == null ? null : XElement.Load(stream);
        }

        internal static void Load(object item, XElement element, object component = null)
        {
            component ??= item;
            foreach (var attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name")
                    ((FrameworkElement)item).Name = attribute.Value;
                else if (item.GetType().GetEvent(attribute.Name.LocalName) is EventInfo info)
                    info.AddEventHandler(item, Delegate.CreateDelegate(info.EventHandlerType, component, attribute.Value));
            }
            foreach (var child in element.Elements())
            {
                var property = child.Name.LocalName.Split('.');
                // A property element such as Grid.RowDefinitions is read only as a list, each
                // child being added through the property's IList; phone XAML also takes a single
                // object as a property element's value, which this stub does not handle.
                if (property.Length == 2)
                {
                    foreach (var listed in child.Elements())
                        ((IList)item.GetType().GetProperty(property[1]).GetValue(item)).Add(Create(listed, component));
                }
                else if (item is Panel panel)
                    panel.Children.Add((UIElement)Create(child, component));
                else
                    ((ContentControl)item).Content = (UIElement)Create(child, component);
            }
        }

        private static object Create(XElement element, object component)
        {
            var space = element.Name.NamespaceName;
            var fullName = space.StartsWith("clr-namespace:") ? space[14..].Split(';')[0] + "." + element.Name.LocalName : null;
            var type = typeof(XamlReader).Assembly.GetTypes().First(type =>
                fullName == null ? type.Name == element.Name.LocalName && $"{type.Namespace}".StartsWith("System.Windows") : type.FullName == fullName);
            var item = Activator.CreateInstance(type);
            Load(item, element, component);
            return item;
        }
    }
}
