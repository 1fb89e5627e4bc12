/*
 * Holds one access-level settings row: an instance key, passwords for levels 2 to 4, and optional
 * flags and start level, each property simply reading and writing its own field.
 */
namespace AccessLvl.Configuration
{
    public class AccessLevel 
    {
        private string pInstance;
        private string pPassword2;
        private string pPassword3;
        private string pPassword4;
        /// <summary>
        /// Nullable so a setting can stay unset, matching the NULL-able BIT and INT columns of the
        /// table that Database creates.
        /// </summary>
        private bool? pEnabled;
        private int? pStartLevel;
        private bool? pPermitEmptyPassword;

        public string Instance { get { return this.pInstance; } set { this.pInstance = value; } } 
		public string Password2 { get { return this.pPassword2; } set { this.pPassword2 = value; } } 
		public string Password3 { get { return this.pPassword3; } set { this.pPassword3 = value; } } 
		public string Password4 { get { return this.pPassword4; } set { this.pPassword4 = value; } }  
        public bool? Enabled { get { return this.pEnabled; } set { this.pEnabled = value; } } 
        public int? StartLevel { get { return this.pStartLevel; } set { this.pStartLevel = value; } } 
        public bool? PermitEmptyPassword { get { return this.pPermitEmptyPassword; } set { this.pPermitEmptyPassword = value; } } 


    }


}
