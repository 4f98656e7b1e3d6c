/*
 * Gives each test a fresh jukebox disk in a unique temporary folder, which becomes the working
 * directory. The disk has a song database built from song.sql plus fixed rows, and one singer
 * picture; all of it is removed on disposal. Helpers run SQL on that database, open the main form,
 * reach private fields and protected methods by reflection, simulate a grid click, and close and
 * read message boxes. All tests of the assembly share one collection and so run one at a time,
 * because the working directory they change belongs to the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace AddSong_800G.Tests
{
    /// <summary>
    /// A jukebox disk of two songs and three singers in a folder of its own, which the settings' relative paths reach.
    /// </summary>
    public abstract class DiskTest : IDisposable
    {
        protected readonly string Root;
        /// <summary>
        /// Working directory from before the test, restored in Dispose.
        /// </summary>
        private readonly string savedDirectory = Environment.CurrentDirectory;

        protected DiskTest()
        {
            // A new GUID per test keeps each test's folder apart from any other.
            Root = Path.Combine(Path.GetTempPath(), "addsong-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "disk/vod/s100/singer"));
            // Set before the database is built and any form is opened, so that relative paths
            // resolve inside Root.
            Environment.CurrentDirectory = Root;
            Sql(File.ReadAllText(Path.Combine(Application.StartupPath, "song.sql")) +
                "insert into song values ('00001','1','4','Love Song','刘德华','3','LDH','9','F','2','3','LS','50','0','1','1');" +
                "insert into song values ('00002','J','1','Hai Kuo Tian Kong','Beyond Band','9','BB','17','G',' ',' ','HKTK','50','3','2',' ');" +
                "insert into singer values ('3','0001','刘德华'); insert into singer values ('3','0003','张学友');" +
                "insert into singer values ('9','0002','Beyond Band');");
            // Pixels gives raw BGRA bytes, 86 red rows over 86 blue. The name joins the first
            // singer row's '3' and '0001', and only that singer gets a picture, so the others show
            // the placeholder.
            File.WriteAllBytes(Path.Combine(Root, "disk/vod/s100/singer/30001.pcx"), Pixels(86, 255, 0, 0, 0, 0, 255));
        }

        public void Dispose()
        {
            // ToList copies OpenForms first, because closing a form removes it from that
            // collection during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Close();
            }
            // Restored before the delete, so Root is no longer the working directory when it is
            // removed.
            Environment.CurrentDirectory = savedDirectory;
            Directory.Delete(Root, true);
        }

        /// <summary>132 x 172 pixels of 4 bytes (B, G, R, 255): the first rows of the red colour, the others of the blue</summary>
        protected static byte[] Pixels(int redRows, byte r1, byte g1, byte b1, byte r2, byte g2, byte b2)
        {
            byte[] pixels = new byte[132 * 172 * 4];
            for (int i = 0; i < pixels.Length; i += 4)
            {
                // i / 528 is the row index. With redRows 86, bytes 0–45407 take the first colour
                // and bytes from 45408 on take the second.
                bool first = i / (132 * 4) < redRows;
                pixels[i] = first ? b1 : b2;
                pixels[i + 1] = first ? g1 : g2;
                pixels[i + 2] = first ? r1 : r2;
                pixels[i + 3] = 255;
            }
            return pixels;
        }

        protected List<string> Sql(string sql)
        {
            List<string> rows = new List<string>();
            // Opens a new connection per call. SQLite creates song.mdb on first use, so the
            // constructor's call builds the database.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "disk/vod/song.mdb")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                // ExecuteReader also runs inserts, several statements per call; those yield no
                // rows, so the returned list is empty for them.
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row becomes its field values in column order joined by '|'.
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                    }
                }
            }
            return rows;
        }

        protected static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            // Lets queued window messages run before the test reads the form.
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(object owner, string name)
        {
            // Reads a non-public instance field of the owner's runtime type. A wrong name gives a
            // null FieldInfo and then a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        protected static void Call(object owner, Type type, string name, params object[] arguments)
        {
            // The type is passed apart from the owner, so a method can be looked up on the class
            // that declares it rather than on the owner's runtime type.
            type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }

        protected static void ClickRow(MainForm form, int row)
        {
            // Invokes the grid's protected OnCellClick for column 0 of the given row, raising
            // CellClick as a mouse click would.
            Call(Get<DataGridView>(form, "dataGridView1"), typeof(DataGridView), "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>runs the action and closes the message box that it shows, giving that message's text</summary>
        protected static string Message(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread through the modal loop of the message
            // box the action shows. It can therefore close that box while action() is still
            // blocked on it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any open form with a private msgbox_text field is taken as the message box.
                    // If several open, the text read last is returned; if none opens, the result
                    // is null.
                    FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null)
                    {
                        text = (string)message.GetValue(open);
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally, so no tick outlives the call even when the action throws.
                timer.Dispose();
            }
            return text;
        }
    }
}
