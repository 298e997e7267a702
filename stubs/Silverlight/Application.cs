// Stand-in for Silverlight 2's application model, dispatcher and HTML bridge, with the browser
// plug-in's own part (PlugIn): start the application, pass clicks on, draw the page as text.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using Jint;
using Jint.Runtime;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) : EventArgs
    {
        public Exception ExceptionObject => exceptionObject;

        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application() => Current = this;

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        /// <summary>
        /// Never raised in this stub, unlike Silverlight, which raises Exit when the application
        /// shuts down.
        /// </summary>
        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // "/Assembly;component/File.xaml" names the XAML embedded in that assembly.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            using Stream stream = assembly.GetManifestResourceStream(parts[1]);
            Xaml.Build(component, XElement.Load(stream), assembly, component as FrameworkElement);
        }

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e) => UnhandledException?.Invoke(this, e);
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public static class PlugIn
    {
        public static void Start(Application application) => Run(application.OnStartup);

        // The click bubbles from the element up through its visual parents.
        public static void Click(UIElement element) => Run(() =>
        {
            MouseButtonEventArgs e = new MouseButtonEventArgs();
            for (UIElement target = element; target != null; target = target.VisualParent)
            {
                target.OnMouseLeftButtonDown(e);
            }
        });

        public static List<(string Text, UIElement Element)> Draw() => ((FrameworkElement)Application.Current.RootVisual).Draw().ToList();

        private static void Run(Action input)
        {
            try
            {
                input();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
                Application.Current.OnUnhandledException(e);
                if (!e.Handled)
                {
                    throw;
                }
            }

            Deployment.Current.Dispatcher.Run();
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Actions run only after PlugIn finishes a start or click, and their exceptions bypass
        /// UnhandledException, unlike Silverlight, whose dispatcher reports them there.
        /// </summary>
        public void BeginInvoke(Action action) => queue.Enqueue(action);

        internal void Run()
        {
            while (queue.TryDequeue(out Action action))
            {
                action();
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// One Jint engine with no page behind it, so names such as document are not defined,
        /// unlike Silverlight, which evaluates scripts in the hosting browser page.
        /// </summary>
        private readonly Engine engine = new Engine();

        // A script that does not parse throws; an error that it throws goes to standard error.
        public void Eval(string code)
        {
            try
            {
                engine.Execute(Engine.PrepareScript(code));
            }
            catch (JavaScriptException error)
            {
                Console.Error.WriteLine(error.Message);
            }
        }
    }
}
