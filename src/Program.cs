/*
 * Starts the application in one of two ways. With no arguments, a named mutex keyed on the
 * assembly name lets only one instance run at a time. The first instance shows a splash screen,
 * calls GlobalClass.UpdateRegistry, and on success opens MainForm and starts a message loop that
 * has no main form, so the loop runs until Application.Exit or ExitThread is called. With any
 * argument, the mutex and splash are skipped and MainForm opens once UpdateRegistry succeeds.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
           
            if (args.Length == 0)
            {
                Boolean _isNew = false;
                var applicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                // With initiallyOwned set to true, this process owns the mutex only when _isNew
                // comes back true; a second instance gets false, closes its handle and shows no
                // form.
                var mutex = new System.Threading.Mutex(true, applicationName, out _isNew);
                if (!_isNew)
                {
                    mutex.Close();
                    MessageBox.Show("An Instance of the Application is already running.");
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    try
                    {
                        SplashScreen1 sp = new SplashScreen1();
                        sp.Show(); sp.Update();
                        if (GlobalClass.UpdateRegistry() )
                        {
                            // The two-second sleep keeps the splash on screen before it closes.
                            System.Threading.Thread.Sleep(2000); sp.Close();
                            new MainForm().Show();
                            Application.Run();
                        }
                        else
                            MessageBox.Show("Problem in fetching System Info!", "Error-101",
                                MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the splash, the registry update or the forms is shown
                        // with its full text, and the mutex is still kept alive afterward.
                        MessageBox.Show(ex.ToString(), "Error-102",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }   
                    // Keeps the mutex alive, and so held, until the program ends.
                    GC.KeepAlive(mutex);
                }
            }
            else
            {
                // If the update fails on this path, nothing is shown and Main simply returns.
                if( GlobalClass.UpdateRegistry())
                {
                    new MainForm().Show();
                    Application.Run();
                }
            }

        }// end of Main
       
    }// end of Program class
}// end of namespace
