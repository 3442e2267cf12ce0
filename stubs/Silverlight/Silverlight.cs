// Stand-in for the Silverlight runtime: the members that the page calls, its XAML reading and the
// host's hooks. It draws nothing.
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyProperty
    {
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new();

        public void SetValue(DependencyProperty property, object value) => values[property] = value;

        /// <summary>
        /// An unset property gives null in this stub, unlike Silverlight, which returns the
        /// property's default value.
        /// </summary>
        public virtual object GetValue(DependencyProperty property) => values.GetValueOrDefault(property);
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new();

        public Style Style { get; set; }

        /// <summary>
        /// Only names that LoadComponent recorded on the loaded component are found here, unlike
        /// Silverlight, where any element in the same namescope finds them.
        /// </summary>
        public object FindName(string name) => names.GetValueOrDefault(name);

        public override object GetValue(DependencyProperty property) => base.GetValue(property) ?? Style?.Setters.Find(setter => setter.Property == property)?.Value;
    }

    public class Style
    {
        /// <summary>
        /// The target type is ignored in this stub, unlike Silverlight, which keeps it as
        /// TargetType.
        /// </summary>
        public Style(Type targetType)
        {
        }

        public List<Setter> Setters { get; } = new();
    }

    public class Setter(DependencyProperty property, object value)
    {
        public DependencyProperty Property { get; } = property;
        public object Value { get; } = value;
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) : EventArgs
    {
        public Exception ExceptionObject { get; } = exceptionObject;
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public void RaiseStartup() => Startup?.Invoke(this, new StartupEventArgs());

        public void RaiseExit() => Exit?.Invoke(this, EventArgs.Empty);

        public bool RaiseUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Stream xaml = component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString));
            Build(XElement.Load(xaml), component, component);
        }

        private static void Build(XElement xaml, object element, object component)
        {
            Type type = element.GetType();
            // Only Name and event attributes are applied, unlike Silverlight's XAML loader, which
            // also sets properties from attributes.
            foreach (XAttribute attribute in xaml.Attributes())
            {
                string member = attribute.Name.LocalName;
                var handler = type.GetEvent(member);
                if (member == "Name")
                {
                    ((FrameworkElement)component).names[attribute.Value] = element;
                }
                else if (handler != null)
                {
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
            }
            foreach (XElement childXaml in xaml.Elements())
            {
                string ns = childXaml.Name.NamespaceName;
                ns = ns.StartsWith("clr-namespace:") ? ns.Split(':', ';')[1] : "System.Windows.Controls";
                Type childType = type.Assembly.GetType(ns + "." + childXaml.Name.LocalName);
                // An element of an unknown type is skipped with its children, where Silverlight's
                // loader throws.
                if (childType == null)
                {
                    continue;
                }
                object child = Activator.CreateInstance(childType);
                Build(childXaml, child, component);
                if (element is Panel panel)
                {
                    panel.Children.Add((UIElement)child);
                }
                else
                {
                    type.GetProperty("Content").SetValue(element, child);
                }
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new();

        /// <summary>
        /// Queued actions run only when the host calls RunQueue, not on their own as in
        /// Silverlight.
        /// </summary>
        public void BeginInvoke(Action action) => queue.Enqueue(action);

        public void RunQueue()
        {
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
    }

    public class Grid : Panel
    {
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new();
        public static readonly DependencyProperty TopProperty = new();

        public static void SetLeft(UIElement element, double length) => element.SetValue(LeftProperty, length);

        public static void SetTop(UIElement element, double length) => element.SetValue(TopProperty, length);
    }

    public class Button : FrameworkElement
    {
        public event EventHandler<RoutedEventArgs> Click;

        public void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public static readonly DependencyProperty StrokeDashArrayProperty = new();
        public static readonly DependencyProperty StrokeThicknessProperty = new();
        public static readonly DependencyProperty StrokeProperty = new();
    }

    public class Line : Shape
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
    }
}

namespace System.Windows.Media
{
    public class SolidColorBrush(Color color)
    {
        public Color Color { get; } = color;
    }

    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Red { get; } = new(255, 255, 0, 0);
        public static Color Blue { get; } = new(255, 0, 0, 255);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlWindow
    {
        // No script engine is at hand: the page's error console shows the script.
        public void Eval(string code) => Console.Error.WriteLine(code);
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Media.Animation
{
}

namespace System.Net.Browser
{
}
