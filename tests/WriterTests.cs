/*
 * Exercises the SysGappWriter mailbox writer against the Google server the shared fixture serves,
 * loading it through its factory. One test writes a folder holding two mails and a recurring
 * appointment, then reads back the files the server stored. Another mirrors a local file and a
 * folder tree to Drive, and a third checks that signing in without the key file returns no writer.
 * Each test uses its own user, so their folders never mix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.IMailboxWriter;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    [Collection("Google")]
    public class WriterTests
    {
        private readonly GoogleServerFixture m_objGoogle;

        public WriterTests(GoogleServerFixture p_objGoogle)
        {
            m_objGoogle = p_objGoogle;
        }

        private static GenericMessageItem Mail(string p_strSubject)
        {
            // The mails differ only in subject, which the tests use to tell them apart.
            return new GenericMessageItem { From = "boss@example.com", To = "user@example.com", Subject = p_strSubject, Date = new DateTime(2026, 1, 5, 10, 0, 0, DateTimeKind.Utc), Body = "Body of " + p_strSubject };
        }

        [Fact]
        public void FolderOfAMailAndAnAppointmentLandsUnderItsLabelAndCalendar()
        {
            IMailboxWriter objWriter = GoogleServerFixture.CreateWriter("folder@example.com");
            List<ItemInfo> objWritten = new List<ItemInfo>();
            // OnExportSuccess fires for each written item in write order, and each item's ItemID
            // names the files the server stores.
            objWriter.OnExportSuccess += objWritten.Add;
            AppointmentItem objMeeting = new AppointmentItem { Subject = "Standup", Location = "Room 1", StartTime = new DateTime(2026, 1, 5, 9, 0, 0), EndTime = new DateTime(2026, 1, 5, 9, 15, 0), RecurrenceType = RecurrenceType.Weekly };
            objMeeting.RecurrenceObject.WeeklyRecurrence.Interval = 1;
            objMeeting.RecurrenceObject.WeeklyRecurrence.Occurrence = 3;
            // Day codes 1 and 3 become MO,WE in the rule checked below, with COUNT=3 taken from
            // the occurrence count.
            objMeeting.RecurrenceObject.WeeklyRecurrence.WeekDays = "1;3";
            CreateParams[] objItems = { new CreateParams { m_objItem = Mail("Budget") }, new CreateParams { m_objItem = objMeeting }, new CreateParams { m_objItem = Mail("Plan") } };

            Assert.True(objWriter.AddFolderItems(new Folder { m_folderPath = "Projects/2026" }, objItems));

            Assert.Equal(new[] { "Budget", "Standup", "Plan" }, objWritten.Select(i => i.Subject));
            Assert.All(objWritten, i => Assert.Equal("Projects/2026", i.FolderPath));
            string strMailFolder = Path.Combine(m_objGoogle.UserFolder("folder@example.com"), "mail");
            Assert.Contains("Subject: Budget", File.ReadAllText(Path.Combine(strMailFolder, objWritten[0].ItemID + ".eml")));
            Assert.Equal(new[] { "Projects/2026" }, File.ReadAllLines(Path.Combine(strMailFolder, objWritten[2].ItemID + ".labels")));
            // Both mails share the folder's label, so only one label is created.
            Assert.Single(JArray.Parse(File.ReadAllText(Path.Combine(m_objGoogle.UserFolder("folder@example.com"), "labels.json"))));
            JObject objEvent = JObject.Parse(File.ReadAllText(Path.Combine(m_objGoogle.UserFolder("folder@example.com"), "calendar", objWritten[1].ItemID + ".json")));
            Assert.Equal("Room 1", (string)objEvent["location"]);
            // The stored rule carries no trailing space or CRLF.
            Assert.Equal("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=MO,WE;COUNT=3", (string)objEvent["recurrence"][0]);
        }

        [Fact]
        public void FileAndFolderReachDrive()
        {
            IMailboxWriter objWriter = GoogleServerFixture.CreateWriter("drive@example.com");
            string strLocal = Path.Combine(Path.GetTempPath(), "drive-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(strLocal, "Reports", "Old"));
            File.WriteAllText(Path.Combine(strLocal, "notes.txt"), "notes");
            File.WriteAllText(Path.Combine(strLocal, "Reports", "Old", "q1.txt"), "first quarter");

            Assert.True(objWriter.AddFileToDrive(Path.Combine(strLocal, "notes.txt")));
            Assert.True(objWriter.AddFolderToDrive(Path.Combine(strLocal, "Reports")));
            // A missing source file gives false rather than an exception.
            Assert.False(objWriter.AddFileToDrive(Path.Combine(strLocal, "missing.txt")));

            string strDrive = Path.Combine(m_objGoogle.UserFolder("drive@example.com"), "drive");
            Dictionary<string, JObject> objFiles = Directory.GetFiles(strDrive, "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).ToDictionary(f => (string)f["name"]);
            // Ordinal order puts capitalised names before lowercase ones, and ToDictionary
            // requires every stored name to be unique.
            Assert.Equal(new[] { "Old", "Reports", "notes.txt", "q1.txt" }, objFiles.Keys.OrderBy(k => k, StringComparer.Ordinal));
            // A file added on its own has no parent, while each folder level becomes the parent of
            // the next, linked by the ids the server assigns.
            Assert.Null(objFiles["notes.txt"]["parents"]);
            Assert.Equal((string)objFiles["Reports"]["id"], (string)objFiles["Old"]["parents"][0]);
            Assert.Equal((string)objFiles["Old"]["id"], (string)objFiles["q1.txt"]["parents"][0]);
            // File content is stored under a folder named by the item's id, with the file's own
            // name.
            Assert.Equal("first quarter", File.ReadAllText(Path.Combine(strDrive, (string)objFiles["q1.txt"]["id"], "q1.txt")));
            Directory.Delete(strLocal, true);
        }

        [Fact]
        public void WithNoKeySignInFailsAndNoWriterComesBack()
        {
            string strKey = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Systools_Google_Writer.p12");
            // Moving the key away makes sign-in fail; finally puts it back, which later tests need
            // because they run one at a time against the same key file.
            File.Move(strKey, strKey + ".away");
            try
            {
                Assert.Null(GoogleServerFixture.CreateWriter("nokey@example.com"));
                // No user folder appears, so the failed sign-in wrote nothing to the server.
                Assert.False(Directory.Exists(m_objGoogle.UserFolder("nokey@example.com")));
            }
            finally
            {
                File.Move(strKey + ".away", strKey);
            }
        }
    }
}
