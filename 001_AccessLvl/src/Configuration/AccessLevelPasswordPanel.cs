/*
 * Lets a user change one access level's password: the caller sets AccessLevel and Level, and Save
 * checks the typed old password and the confirmation before returning the new one.
 */
using System;

namespace AccessLvl.Configuration
{
    using Renvaren.UIElements;

	using Localization;
	using AdvUIControls;
    
	/// <summary>
	/// Panel for changing the password of an access level.
	/// </summary>
	public partial class AccessLevelPasswordPanel : UIUserPanel 
	{
	    private int pLevel;
        public AccessLevel AccessLevel;

        /// <summary>
		/// Default Constructor.
		/// </summary>
		public AccessLevelPasswordPanel()
		{
            this.InitializeComponent();
            
            // Runs after InitializeComponent so localized texts replace the designer defaults; it
            // resets the title, so Level should be set afterwards for its number to appear.
            this.initResources();
		}

        /// <summary>
        /// Initialize resources
        /// </summary>
        private void initResources()
        {
            this.pLblNewPwd.Text = Resource.pLblNewPwd;
            this.pLblNewPwd1.Text = Resource.pLblNewPwd1;
            this.pLblOldPwd.Text = Resource.pLblOldPwd;
            this.pLblTitle.Text = Resource.uiLabelCaption;
        }

        /// <summary>
        /// Save 
        /// </summary>
        /// <returns>String - the New Password</returns>
        public string Save()
        {
            bool b = false;
            // Any level other than 2, 3 or 4 leaves b false, so Save fails with the wrong-password
            // error.
            switch (pLevel)
            {
                case 2:
                    b = this.AccessLevel.Password2.Equals(this.pTxtOldPwd.Text);
                    break;
                case 3:
                    b = this.AccessLevel.Password3.Equals(this.pTxtOldPwd.Text);
                    break;
                case 4:
                    b = this.AccessLevel.Password4.Equals(this.pTxtOldPwd.Text);
                    break;
            }
            
            // The old password is checked before the confirmation match.
            if (!b)
                throw new Exception(Resource.errorPassword);

            if (pTxtNewPwd.Text != pTxtNewPwd1.Text) 
                throw new Exception(Resource.confirmPwError);
            
            // Nothing is stored here; the caller must save the returned password itself.
            return pTxtNewPwd.Text;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
	}
}
