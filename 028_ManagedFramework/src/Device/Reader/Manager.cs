/*
 * Forwards badge readings to subscribers. SubscribeToUMFEvent registers onEventReceived for the
 * local badge event and logs execution or network errors from that request. Each received event
 * has its Number and IstanceName attribute values pulled from the argument text, and these are
 * passed to NewCard and NewCardExt. Both events fire even when the argument is null; the values
 * are then empty strings.
 */
using System;

namespace ManagedFramework.Device.Reader
{
	public class Manager
	{
		private static readonly Manager instance = new Manager();

		public static Manager Instance
		{
			get
			{
				return instance;
			}
		}
		private Manager()
		{
			
		}
		#region EVENT
		public delegate void NewCardHandler(string value);
        public event NewCardHandler NewCard;

        public delegate void NewCardExtHandler(string value, string reader);
        public event NewCardExtHandler NewCardExt;
		#endregion

		
		/// <summary>
		/// Procedura per la sottoscrizione agli eventi di nuove letture
		/// </summary>
		public void SubscribeToUMFEvent()
		{
			string requestId = ManagedFramework.Sys.EventExecutive.Instance.Subscribe("localhost.UMF.CBReader.Badge",onEventReceived);
			switch(ManagedFramework.Protocol.ReplyParser.Instance.Error(requestId))
			{
				case ManagedFramework.Protocol.ReplyParser.ErrorType.Execution:
					Log.LogFile.StoreMessage(ManagedFramework.Protocol.ReplyParser.Instance.GetData(requestId));
					break;
				case ManagedFramework.Protocol.ReplyParser.ErrorType.Network:
					Log.LogFile.StoreMessage(ManagedFramework.Sys.ConnectionManager.Instance.GetClient("localhost","UMF").ErrorMessage);
					break;
				default:
					break;
			}
		}

		private void onEventReceived(System.Object sender,ManagedFramework.Sys.ObjectEventArgs args)
        {
			var splitID = string.Empty;
			var reader =string.Empty;
            if ((args != null) && (args.Argument != null))
            {
		        splitID = this.TrovaCampo(args.Argument.ToString(), "<Number Value=\"",'\"');
		        reader = this.TrovaCampo(args.Argument.ToString(), "<IstanceName Value=\"",'\"');
            }
           if (this.NewCard != null)
           {
				this.NewCard(splitID);
           }
           if (this.NewCardExt != null)
           {
				this.NewCardExt(splitID,reader);
           }
        }
		/// <summary>
		/// Returns the characters after the first occurrence of stringToStart, up to charToEnd or
		/// the end of str. For example, given the marker &lt;Number Value=" and the text &lt;Number
		/// Value="123"/&gt;, it returns "123". It returns null when str is empty, when the marker
		/// is absent, or when the end char follows the marker immediately, because the result
		/// starts as null.
		/// </summary>
		private string TrovaCampo(string str, string stringToStart, char charToEnd)
		{
			try
			{
				if (string.IsNullOrEmpty(str)) return null;

				int index = str.IndexOf(stringToStart);
				string lineaSenzaInizio = null;

				if (index >= 0)
				{
					index += stringToStart.Length;
					for (; index < str.Length; ++index)
					{
						if (str[index] == charToEnd) break;

						lineaSenzaInizio += str[index];
					}
				}return lineaSenzaInizio;
			}
			catch (Exception ex) {
                Log.LogFile.StoreError(ex);
				return null;
			}
		}

    }
}
