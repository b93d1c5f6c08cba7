/*
 * Issues status-group requests for one CommunicationSession through the AxMultiDRXLib
 * communication control. ReadStatus and ReadBitmap call the matching Get...Request method with the
 * session's resource and device IDs. They throw CommunicationException only when that call returns
 * an unsuccessful result. Replies arrive later as control events wired in the constructor. Each
 * handler drops events whose resource ID does not belong to this session and republishes the rest
 * as OnReadStatus or OnReadBitmap, tagging each bitmap with its BitmapType so one subscriber can
 * tell the four kinds apart.
 */
using AxMultiDRXLib;

namespace MultiDRX.Groups
{
	public class StatusCommands : CommandsGroup
	{
		internal StatusCommands (CommunicationSession session) : base (session, CommandsGroupEnum.Status)
		{
			// These handlers receive every matching event the control raises, and the resource ID
			// check in each one discards replies for other sessions.
			_session.ComControl.GetStatusComplete += new _DMultiDRXEvents_GetStatusCompleteEventHandler (ComControl_GetStatusComplete);
			_session.ComControl.GetStatusBitmapComplete += new _DMultiDRXEvents_GetStatusBitmapCompleteEventHandler (ComControl_GetStatusBitmapComplete);
			_session.ComControl.GetInputBitmapComplete += new _DMultiDRXEvents_GetInputBitmapCompleteEventHandler (ComControl_GetInputBitmapComplete);
			_session.ComControl.GetBypassBitmapComplete += new _DMultiDRXEvents_GetBypassBitmapCompleteEventHandler (ComControl_GetBypassBitmapComplete);
			_session.ComControl.GetArmBitmapComplete += new _DMultiDRXEvents_GetArmBitmapCompleteEventHandler (ComControl_GetArmBitmapComplete);
		}

		#region Events

		public event DataEvent OnReadStatus;
		public event BitmapEvent OnReadBitmap;
		#endregion

		#region ComControl Event Handlers

		private void ComControl_GetStatusComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_GetStatusCompleteEvent e)
		{
			if (!IsCurrentSession (e.resourceID))
				return;
			if (OnReadStatus != null)
				OnReadStatus (new DataEventArgs ((CommunicationErrors)e.result, e.status));
		}

		private void ComControl_GetStatusBitmapComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_GetStatusBitmapCompleteEvent e)
		{
			if (!IsCurrentSession (e.resourceID))
				return;
			if (OnReadBitmap != null)
				OnReadBitmap (new BitmapEventArgs ((CommunicationErrors)e.result, e.bitmapArray, BitmapType.ReducedStatus));
		}

		private void ComControl_GetInputBitmapComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_GetInputBitmapCompleteEvent e)
		{
			if (!IsCurrentSession (e.resourceID))
				return;
			if (OnReadBitmap != null)
				OnReadBitmap (new BitmapEventArgs ((CommunicationErrors)e.result, e.bitmapArray, BitmapType.InputsStatus));
		}

		private void ComControl_GetBypassBitmapComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_GetBypassBitmapCompleteEvent e)
		{
			if (!IsCurrentSession (e.resourceID))
				return;
			if (OnReadBitmap != null)
				OnReadBitmap (new BitmapEventArgs ((CommunicationErrors)e.result, e.bitmapArray, BitmapType.InputsExluded));
		}

		private void ComControl_GetArmBitmapComplete (object sender, AxMultiDRXLib._DMultiDRXEvents_GetArmBitmapCompleteEvent e)
		{
			if (!IsCurrentSession (e.resourceID))
				return;
			if (OnReadBitmap != null)
				OnReadBitmap (new BitmapEventArgs ((CommunicationErrors)e.result, e.bitmapArray, BitmapType.ZonesArmable));
		}
		#endregion

		public void ReadStatus ()
		{
			int result = _session.ComControl.GetStatusRequest (_session.ResourceID, _session.DeviceID, (short)_group);
			if (!CommunicationSession.ResultIsSuccessful (result))
				throw new CommunicationException (result);
		}

		public void ReadBitmap (BitmapType bitmapType)
		{
			// A BitmapType not handled by the switch keeps this initial result, so whether such a
			// call throws depends on ResultIsSuccessful.
			int result = 5;
			// Request-to-event mapping: StatusBitmap gives ReducedStatus, InputBitmap gives
			// InputsStatus, BypassBitmap gives InputsExluded and ArmBitmap gives ZonesArmable. The
			// completion handlers above tag replies the same way.
			switch (bitmapType) {
				case BitmapType.ReducedStatus:
					result = _session.ComControl.GetStatusBitmapRequest (_session.ResourceID, _session.DeviceID, (short)_group);
					break;
				case BitmapType.InputsStatus:
					result = _session.ComControl.GetInputBitmapRequest (_session.ResourceID, _session.DeviceID, (short)_group);
					break;
				case BitmapType.InputsExluded:
					result = _session.ComControl.GetBypassBitmapRequest (_session.ResourceID, _session.DeviceID, (short)_group);
					break;
				case BitmapType.ZonesArmable:
					result = _session.ComControl.GetArmBitmapRequest (_session.ResourceID, _session.DeviceID, (short)_group);
					break;
			}
			// Success here only means the request was accepted; the bitmap itself arrives later
			// through OnReadBitmap.
			if (!CommunicationSession.ResultIsSuccessful (result))
				throw new CommunicationException (result);
		}
	}
}
