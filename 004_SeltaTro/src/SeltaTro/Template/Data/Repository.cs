namespace SeltaTro.Template.Data
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SeltaTro.Data;

    /// <summary>
    /// Summary description for Repository.
    /// </summary>
    public class Repository : DataRepository
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Repository()
        {
            InitializeComponent();
        }

        public Repository(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public virtual void Close()
        {
            // KeepOpen is cleared first so that Close actually releases the connection that Open
            // asked to keep alive.
            session.KeepOpen = false;
            session.Close();
        }

        public virtual void Open()
        {
            // Every connection value comes from the "Database" section of the local settings; the
            // fields and the default provider 1 are used only when a key is absent.
            session.Provider = (Session.Providers)Utility.LocalSettings.ReadInt("Database", "Provider", 1);
            session.DataSource = Utility.LocalSettings.ReadString("Database", "DataSource", DataSource);
            // With no stored catalog, the database file is the start application's path with its
            // extension replaced by ".sdf".
            session.Catalog = Utility.LocalSettings.ReadString("Database", "Catalog", System.IO.Path.ChangeExtension(Admin.AppPicker.StartApplication, ".sdf"));
            session.Port = Utility.LocalSettings.ReadInt("Database", "Port", Port);
            session.UserID = Utility.LocalSettings.ReadString("Database", "User", UserID);
            session.Password = Utility.LocalSettings.ReadString("Database", "Password", Password);
            session.KeepOpen = true;
            session.Open();
        }

        /// <summary>
        /// Returns the value to use now and stores the value one higher; an unknown sequence starts
        /// at 1 with 2 stored. Any failure returns 0, so 0 is never a valid id. The read and the
        /// write are separate statements with no lock between them.
        /// </summary>
        public int GetNextId(string Sequence)
        {
            try
            {
                DataRow Record = session.FindRecord("Sequences", "Name", Sequence);
                if (Record == null)
                {
                    SetNextId(Sequence, 2);
                    return 1;
                }
                // Example: a stored Number of 7 returns 7 and leaves 8 stored.
                int Id = Convert.ToInt32(Record["Number"]);
                SetNextId(Sequence, Id + 1);
                return Id;
            }
            catch
            {
                return 0;
            }
        }

		/// <summary>
		/// Inserts a new row under a fresh Guid when the name is unknown, otherwise overwrites
		/// Number. Errors are traced and then rethrown to the caller.
		/// </summary>
		public void SetNextId(string Sequence, int Id)
		{
			try 
			{
				DataRow Record = session.FindRecord("Sequences", "Name", Sequence);
				if (Record == null)
				{
					session.ExecSQL("INSERT INTO [Sequences] (Oid,Name,Number) VALUES (@Param1,@Param2,@Param3)", Guid.NewGuid(), Sequence, Id);
				}
				else
				{
					session.ExecSQL("UPDATE [Sequences] SET [Number]=@Param1 WHERE [Name]=@Param2", Id, Sequence);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				throw;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Repository
			// 
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
