using System;
using System.Reflection;
using System.Windows.Forms;
using Garvevio.GUI;

namespace Garvevio.Tests
{
    /// <summary>Drives the forms the way a user does: their own controls and handlers.</summary>
    public static class Harness
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field (a control, the config, …) of a form, private ones included.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a method of a form, private ones included (an event handler, for one).</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(Any | BindingFlags.DeclaredOnly))
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                        return method.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>Lets the forms process their messages and timers for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Fills the login window and clicks Go; true when it was the login window.</summary>
        public static bool LogIn(Form form, string user, string password)
        {
            if (!(form is frmLogin))
                return false;
            Get<TextBox>(form, "txtUserName").Text = user;
            Get<TextBox>(form, "txtPassword").Text = password;
            Get<Button>(form, "btnGO").PerformClick();
            return true;
        }

        /// <summary>
        /// Closes a main window without its Close handlers, which end the application (and, with
        /// no message loop of Application.Run, crash Mono's WinForms).
        /// </summary>
        public static void Dismiss(Form form)
        {
            form.Hide();
            form.Dispose();
            Pump(200);
        }

        /// <summary>Creates the main window, logging in through its login window, and shows it.</summary>
        public static MainForm OpenMainForm(string user, string password)
        {
            MainForm main;
            using (new Dialogs(form => LogIn(form, user, password)))
                main = new MainForm();
            main.Show();
            Pump(1500);
            return main;
        }
    }
}
