/*
 * Stands in for the CAD host: starts Alderix, shows the product picker with the project's slope
 * and selection type from the command line (Example.exe [slope] [selection]) and prints what came
 * back.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Alderix.Core;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            AlderixApp app = AlderixApp.Run();
            BlachoForm form = app.ApplicationForm;
            form.LoadDatabase(app.Database);
            form.ShowGutters = true;
            // A decimal slope must use a point, because args[0] is parsed with the invariant
            // culture whatever the system locale. With no arguments, both slope and selection are
            // set to 0.
            form.SetFormData("slope", args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 0.0);
            form.SetFormData("selection", args.Length > 1 ? int.Parse(args[1]) : 0);

            DialogResult result = form.ShowDialog();
            Console.WriteLine("DialogResult: {0}", result);
            Console.WriteLine("FormResult: {0}", form.FormResult);
            // Each result is printed only when the form stored a value of the expected type under
            // its key, so an absent or differently typed value is skipped. The ?. operators print
            // blanks for missing parts of an item.
            if (form.GetFormData("item") is SelectedItem item)
            {
                Console.WriteLine("item: {0}, {1}, {2}, IsWall={3}", item.Product?.ProductName, item.Material?.MaterialName, item.Color?.ColorName, item.Product?.IsWall);
            }
            if (form.GetFormData("gutter") is Tuple<BTGutter, BTColor> gutter)
            {
                Console.WriteLine("gutter: {0}, {1}", gutter.Item1?.Name, gutter.Item2?.ColorName);
            }
            // The sheet settings are printed only when a path was stored; format and rooftype are
            // then read alongside it, whether or not they are set.
            if (form.GetFormData("path") != null)
            {
                Console.WriteLine("path: {0}, format: {1}, rooftype: {2}", form.GetFormData("path"), form.GetFormData("format"), form.GetFormData("rooftype"));
            }
            AlderixApp.Close();
        }
    }
}
