/*
 * Loads the writer assembly from the program's folder, makes its factory from a class name, and
 * asks the factory for a writer signed in for the given user. Event handlers are attached first,
 * then one mail, one file and one folder are written, with each call's result printed, and the
 * writer is released at the end.
 */
using System;
using System.IO;
using System.Reflection;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;

namespace WriterExample
{
    /// <summary>
    /// Does a host's part: loads the Google Apps writer from SysGappWriter.dll by its class name,
    /// signs in for a user, then writes one mail, one file and one folder.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: WriterExample <admin address> <user address> <file> <folder>");
                return 1;
            }
            Assembly objWriterDll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysGappWriter.dll"));
            IMailboxWriterFactory objFactory = (IMailboxWriterFactory)objWriterDll.CreateInstance("SysGappWriter.GappsFactory");
            CreateMailboxWriterParams objParams = new CreateMailboxWriterParams();
            objParams.tempPath = Path.GetTempPath();
            // The order matters: the admin address comes first, then the address of the mailbox
            // user.
            objParams.userInfo = new string[] { args[0], args[1] };
            IMailboxWriter objWriter = objFactory.CreateInstance(objParams);
            // A null writer means sign-in failed, so the program exits with code 1 before writing
            // anything.
            if (objWriter == null)
            {
                Console.WriteLine("CreateInstance: the writer could not sign in for " + args[1]);
                return 1;
            }
            // The handlers are attached before any Add call, so events for the items below get
            // printed.
            objWriter.OnExportSuccess += p_Info => Console.WriteLine("OnExportSuccess, writer " + p_Info.ReaderID);
            objWriter.OnExportFailure += p_Info => Console.WriteLine("OnExportFailure, writer " + p_Info.ReaderID);

            GenericMessageItem objMail = new GenericMessageItem();
            objMail.From = args[0];
            objMail.To = args[1];
            objMail.Subject = "Hello from WriterExample";
            objMail.Date = DateTime.Now;
            objMail.Body = "A mail written by the example host.";
            Console.WriteLine("AddItem: " + objWriter.AddItem(new Folder { m_folderPath = "WriterExample" }, new CreateParams { m_objItem = objMail }));
            Console.WriteLine("AddFileToDrive: " + objWriter.AddFileToDrive(args[2]));
            Console.WriteLine("AddFolderToDrive: " + objWriter.AddFolderToDrive(args[3]));
            // Release runs only if none of the calls above throws.
            objWriter.Release();
            return 0;
        }
    }
}
