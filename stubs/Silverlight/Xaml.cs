// Stand-in for Silverlight 2's XAML reader: builds a XAML element onto an object, resolving types
// from the presentation namespace (this assembly) and from clr-namespace mappings.
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        private static readonly XName Name = XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml");

        internal static object Create(XElement element, Assembly local, FrameworkElement scope)
        {
            string[] mapping = element.Name.NamespaceName.Replace("clr-namespace:", "").Split(";assembly=");
            Type type = mapping[0].StartsWith("http:")
                ? typeof(Xaml).Assembly.GetExportedTypes().Single(t => t.Name == element.Name.LocalName)
                : (mapping.Length > 1 ? Assembly.Load(mapping[1]) : local).GetType(mapping[0] + "." + element.Name.LocalName);
            object created = Activator.CreateInstance(type);
            Build(created, element, local, scope);
            return created;
        }

        // Attributes set properties; a child named Type.Property fills that property, any other
        // child goes into Children. A DataTemplate builds its child at LoadContent.
        internal static void Build(object target, XElement element, Assembly local, FrameworkElement scope)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == Name)
                {
                    scope.names[attribute.Value] = target;
                }
                else if (!attribute.IsNamespaceDeclaration && attribute.Name.Namespace == XNamespace.None)
                {
                    PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                    // The raw attribute text goes to the type converter, so markup extensions such
                    // as {Binding} are not evaluated, unlike Silverlight's XAML parser.
                    property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
                }
            }

            if (target is DataTemplate template)
            {
                // Template content is built with no name scope, so an x:Name inside it fails here,
                // unlike Silverlight, which gives loaded template content its own.
                template.Content = () => Create(element.Elements().Single(), local, null);
                return;
            }

            foreach (XElement child in element.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                PropertyInfo property = target.GetType().GetProperty(name.Length > 1 ? name[1] : "Children");
                foreach (XElement item in name.Length > 1 ? child.Elements() : [child])
                {
                    object value = Create(item, local, scope);
                    if (property.GetValue(target) is IList list)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        property.SetValue(target, value);
                    }
                }
            }
        }
    }

    public class DataTemplate : DependencyObject
    {
        internal Func<object> Content;

        public DependencyObject LoadContent() => (DependencyObject)Content();
    }
}
