/*
 * Holds two on/off flags for form controls and announces each change through its own event, so a
 * form can follow the chosen send mode. Each mode method sets both flags, profile flag first, and
 * every set raises its event even when the value does not change.
 */
using System; 
using System.Windows.Forms; 

namespace Cyviza.LanveLix 
{ 
	public class ControlStateController 
	{ 
		public event EventHandler IsMailProfileVisibleChanged; 
		public event EventHandler IsAltAddrChooseEnabledChanged; 
		private bool isMailProfileVisible = false; 
		private bool isAltAddrChooseEnabled = false; 

		public ControlStateController() 
		{ 

		} 

		/// <summary>
		/// Raises both events without changing any state, so handlers attached later can read the
		/// current values.
		/// </summary>
		public void SetStatus() 
		{ 
			OnIsMailProfileVisible(); 
			OnIsAltAddrChooseEnabled(); 
		} 

		public void SetIsMailSend() 
		{ 
			IsMailProfileVisible = true; 
			IsAltAddrChooseEnabled = true; 
		} 

		public void SetIsDirectSend() 
		{ 
			IsMailProfileVisible = false; 
			IsAltAddrChooseEnabled = false; 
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
			// With no handler attached the event field is null, so nothing is raised.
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
