/*
 * Follows the same flag-and-event logic as ControlStateController, but is bound to a data model
 * that the direct-send mode also updates. Setting a flag always raises its event, and SetStatus
 * replays both events unchanged.
 */
using System; 
using System.Windows.Forms; 

namespace Cyviza.LanveLix 
{ 
	public class ControlStateController2 
	{ 
		public event EventHandler IsMailProfileVisibleChanged; 
		public event EventHandler IsAltAddrChooseEnabledChanged; 
		private bool isMailProfileVisible = false; 
		private bool isAltAddrChooseEnabled = false; 
		private CommonMobile.DataModel dm;

        /// <summary>
        /// The model is required because SetIsDirectSend writes to it, so a null model fails here
        /// with a plain Exception.
        /// </summary>
        public ControlStateController2(CommonMobile.DataModel dtm)
		{
            if (dtm == null) { throw new Exception("Cannot create visible state controller becouse data model is null"); }
            dm = dtm;
		} 

		public void SetStatus() 
		{ 
			OnIsMailProfileVisible(); 
			OnIsAltAddrChooseEnabled(); 
		} 

		/// <summary>
		/// Shows the profile and enables the alternate address; file mode differs only by hiding
		/// the profile.
		/// </summary>
		public void SetIsMailSend() 
		{ 
			IsMailProfileVisible = true; 
			IsAltAddrChooseEnabled = true; 
		} 

		public void SetIsDirectSend() 
		{ 
			IsMailProfileVisible = false; 
			IsAltAddrChooseEnabled = false;
            // Only this mode touches the model, and no mode here sets isReplyTo back to false, so
            // it stays true after switching to mail or file send.
            dm.isReplyTo = true; // если посылаем сразу, то надо ставить чтоб возвращался ответ
		} 

		public void SetIsFileSend() 
		{ 
			IsMailProfileVisible = false; 
			IsAltAddrChooseEnabled = true; 
		} 

		public bool IsMailProfileVisible 
		{ 
			set 
			{ 
				isMailProfileVisible = value; 
				OnIsMailProfileVisible(); 
			} 

			get 
			{ 
				return isMailProfileVisible; 
			} 
		} 

		public bool IsAltAddrChooseEnabled 
		{ 
			set 
			{ 
				isAltAddrChooseEnabled = value; 
				OnIsAltAddrChooseEnabled(); 
			} 
			get 
			{ 
				return isAltAddrChooseEnabled; 
			} 
		} 

		protected void OnIsMailProfileVisible() 
		{ 
			if (IsMailProfileVisibleChanged != null) 
			{ 
				IsMailProfileVisibleChanged(this, EventArgs.Empty); 
			} 
		} 

		protected void OnIsAltAddrChooseEnabled() 
		{ 
			if (IsAltAddrChooseEnabledChanged != null) 
			{ 
				IsAltAddrChooseEnabledChanged(this, EventArgs.Empty); 
			} 
		} 
	} 
} 
