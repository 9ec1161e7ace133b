// Stand-in for the phone SDK's XAML build step: for each .xaml with an x:Class, writes into that partial class
// a field for each x:Name, typed by its element, and InitializeComponent, which loads the XAML and sets the fields.
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace XamlBuild
{
    [Generator]
    public class XamlGenerator : IIncrementalGenerator
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider.Where(file => file.Path.EndsWith(".xaml"))
                .Select((file, token) => (Name: Path.GetFileName(file.Path), Root: XElement.Parse(file.GetText(token).ToString())));
            context.RegisterSourceOutput(files.Combine(context.CompilationProvider.Select((compilation, token) => compilation.AssemblyName)),
                (output, pair) => Write(output, pair.Left.Name, pair.Left.Root, pair.Right));
        }

        private static void Write(SourceProductionContext output, string file, XElement root, string assembly)
        {
            var className = (string)root.Attribute(X + "Class");
            if (className == null)
                return;
            var dot = className.LastIndexOf('.');
            var named = root.Descendants().Where(element => element.Attribute(X + "Name") != null)
                .Select(element => (Name: element.Attribute(X + "Name").Value, Type: TypeName(element.Name))).ToList();
            var code = new StringBuilder("using System.Windows;\nusing System.Windows.Controls;\nusing System.Windows.Shapes;\n\n")
                .Append($"namespace {className.Substring(0, dot)}\n{{\n    partial class {className.Substring(dot + 1)}\n    {{\n");
            foreach (var field in named)
                code.Append($"        internal {field.Type} {field.Name};\n");
            // This InitializeComponent loads the XAML again on every call, while the code the
            // phone SDK generates keeps a _contentLoaded flag and returns at once after the first
            // call.
            code.Append("\n        public void InitializeComponent()\n        {\n")
                .Append($"            Application.LoadComponent(this, new System.Uri(\"/{assembly};component/{file}\", System.UriKind.Relative));\n");
            foreach (var field in named)
                code.Append($"            {field.Name} = ({field.Type})FindName(\"{field.Name}\");\n");
            output.AddSource(file + ".g.cs", code.Append("        }\n    }\n}\n").ToString());
        }

        private static string TypeName(XName name) =>
            name.NamespaceName.StartsWith("clr-namespace:")
                ? "global::" + name.NamespaceName.Substring(14).Split(';')[0] + "." + name.LocalName
                : name.LocalName;
    }
}
