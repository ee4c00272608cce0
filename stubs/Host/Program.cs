// Stand-in for the CAD program itself, not the real one: it creates the add-in and starts it, runs
// the Windows Forms message loop, and reads host actions from standard input, one a line, each
// carried out on the UI thread.
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RCAddInEventCS;
using RootPro.RootProCAD;

namespace StandInHost
{
    public static class Program
    {
        /// <summary>
        /// Starts the add-in, then carries out each input line until ApplicationQuit or the end of
        /// input, when the host raises ApplicationQuit and ends. Closing the add-in's window does
        /// not end the host.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AddIn addIn = new AppAddIn();
            addIn.OnStart();
            WindowsFormsSynchronizationContext ui = new WindowsFormsSynchronizationContext();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim().Split(' ')[0] != "ApplicationQuit")
                    ui.Send(state => Perform(addIn, line), null);
                ui.Send(state => { Perform(addIn, "ApplicationQuit"); Application.ExitThread(); }, null);
            });
            reader.IsBackground = true;
            reader.Start();
            Application.Run();
        }

        /// <summary>
        /// Carries out one host action: "EventName [argument]" raises that event with an object
        /// named or numbered by the argument, or with none when there is no argument.
        /// "DocumentBeforeSave NAME" is the host saving NAME: unless a handler sets Cancel, it
        /// saves and raises DocumentAfterSave.
        /// </summary>
        public static void Perform(AddIn addIn, string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            EventInfo info = typeof(AddIn).GetEvent(words[0]);
            if (info == null)
            {
                Console.Error.WriteLine("no such event: " + words[0]);
                return;
            }
            string argument = words.Length > 1 ? words[1].Trim() : null;
            EventArgs e;
            try
            {
                e = MakeEventArgs(info, argument);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                Console.Error.WriteLine(info.Name + " takes a number, not " + argument);
                return;
            }
            addIn.Raise(info.Name, e);
            if (info.Name != "DocumentBeforeSave")
                return;
            if (((DocumentBeforeSaveEventArgs)e).Cancel)
            {
                Console.WriteLine("not saved " + argument);
                return;
            }
            Console.WriteLine("saved " + argument);
            addIn.Raise("DocumentAfterSave", MakeEventArgs(typeof(AddIn).GetEvent("DocumentAfterSave"), argument));
        }

        /// <summary>
        /// Makes the argument of the event: each object it carries is named (Name) or numbered
        /// (Number) by the argument, as its type has; with no argument there is no object.
        /// </summary>
        static EventArgs MakeEventArgs(EventInfo info, string argument)
        {
            Type type = info.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
            EventArgs e = (EventArgs)Activator.CreateInstance(type);
            foreach (PropertyInfo property in type.GetProperties())
            {
                if (argument == null || property.PropertyType == typeof(bool))
                    continue;
                object item = Activator.CreateInstance(property.PropertyType);
                PropertyInfo name = property.PropertyType.GetProperty("Name");
                PropertyInfo number = property.PropertyType.GetProperty("Number");
                if (name != null)
                    name.SetValue(item, argument);
                if (number != null)
                    number.SetValue(item, int.Parse(argument));
                property.SetValue(e, item);
            }
            return e;
        }
    }
}
