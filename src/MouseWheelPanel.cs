/*
 * Panel that turns Ctrl+mouse-wheel messages into a ControlZoom notification carrying the signed
 * wheel delta, instead of letting the panel handle them. Every message reaching WndProc is first
 * offered to RequestMessageDesc handlers along with a desc string they may fill in by reference.
 * While the window handle exists, a ScrollPanelMessageFilter built for this panel is registered
 * with the application, and it is removed again when the handle is destroyed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace TELBEVAN 
{
	public class MouseWheelPanel: Panel
	{
		public delegate void ControlZoomEventHandler(int wheelDelta);
		private ControlZoomEventHandler ControlZoomEvent;

		public event ControlZoomEventHandler ControlZoom
		{
		    // Lock-free subscription: the combined delegate is stored only if the field still
		    // holds the value it was built from; otherwise the loop retries with the newer value,
		    // so concurrent adds or removes are not lost.
		    add
		    {
		        ControlZoomEventHandler controlZoomEventHandler = ControlZoomEvent;
		        ControlZoomEventHandler controlZoomEventHandler2;
		        do
		        {
		            controlZoomEventHandler2 = controlZoomEventHandler;
		            ControlZoomEventHandler value2 = (ControlZoomEventHandler)Delegate.Combine(controlZoomEventHandler2, value);
		            controlZoomEventHandler = Interlocked.CompareExchange<ControlZoomEventHandler>(ref ControlZoomEvent, value2, controlZoomEventHandler2);
		        }
		        while (controlZoomEventHandler != controlZoomEventHandler2);
		    }
		    remove
		    {
		        ControlZoomEventHandler controlZoomEventHandler = ControlZoomEvent;
		        ControlZoomEventHandler controlZoomEventHandler2;
		        do
		        {
		            controlZoomEventHandler2 = controlZoomEventHandler;
		            ControlZoomEventHandler value2 = (ControlZoomEventHandler)Delegate.Remove(controlZoomEventHandler2, value);
		            controlZoomEventHandler = Interlocked.CompareExchange<ControlZoomEventHandler>(ref ControlZoomEvent, value2, controlZoomEventHandler2);
		        }
		        while (controlZoomEventHandler != controlZoomEventHandler2);
		    }
		}

		public MouseWheelPanel()
		{
			// 522 is 0x20A, the Win32 WM_MOUSEWHEEL message code.
			WM_MOUSEWHEEL = 522;
			_filter = null;
		}
		
		public delegate void RequestMessageDescEventHandler(Message m, ref string desc);
		private RequestMessageDescEventHandler RequestMessageDescEvent;
		public event RequestMessageDescEventHandler RequestMessageDesc
		{
			add
			{
				RequestMessageDescEventHandler requestMessageDescEventHandler = RequestMessageDescEvent;
				RequestMessageDescEventHandler requestMessageDescEventHandler2;
				do
				{
					requestMessageDescEventHandler2 = requestMessageDescEventHandler;
					RequestMessageDescEventHandler value2 = (RequestMessageDescEventHandler)Delegate.Combine(requestMessageDescEventHandler2, value);
					requestMessageDescEventHandler = Interlocked.CompareExchange<RequestMessageDescEventHandler>(ref RequestMessageDescEvent, value2, requestMessageDescEventHandler2);
				}
				while (requestMessageDescEventHandler != requestMessageDescEventHandler2);
			}
			remove
			{
				RequestMessageDescEventHandler requestMessageDescEventHandler = RequestMessageDescEvent;
				RequestMessageDescEventHandler requestMessageDescEventHandler2;
				do
				{
					requestMessageDescEventHandler2 = requestMessageDescEventHandler;
					RequestMessageDescEventHandler value2 = (RequestMessageDescEventHandler)Delegate.Remove(requestMessageDescEventHandler2, value);
					requestMessageDescEventHandler = Interlocked.CompareExchange<RequestMessageDescEventHandler>(ref RequestMessageDescEvent, value2, requestMessageDescEventHandler2);
				}
				while (requestMessageDescEventHandler != requestMessageDescEventHandler2);
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// A new filter is made for each handle; if the handle is recreated, the old filter has
			// already been removed in OnHandleDestroyed.
			_filter = new CompanyUtils.Forms.ScrollPanelMessageFilter(this);
			Application.AddMessageFilter(_filter);
		}

		/// <summary>
		/// The filter goes with the handle, so a disposed panel is not kept by it.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			Application.RemoveMessageFilter(_filter);
			base.OnHandleDestroyed(e);
		}

		private int WM_MOUSEWHEEL;
		private CompanyUtils.Forms.ScrollPanelMessageFilter _filter;

		protected override void WndProc(ref Message m)
		{
			string desc = "";
			
			// The field is copied first, so a handler removed on another thread between the check
			// and the call cannot leave a null to invoke.
			RequestMessageDescEventHandler requestMessageDescEvent = RequestMessageDescEvent;
			if (requestMessageDescEvent != null)
			{
				requestMessageDescEvent(m, ref desc);
			}
			
			// Only Ctrl on its own qualifies: Ctrl+Shift or Ctrl+Alt wheel messages fall through
			// to normal handling. Matching messages never reach base.WndProc, so the panel does
			// not act on them itself.
			if (m.Msg == WM_MOUSEWHEEL && Control.ModifierKeys == Keys.Control)
			{
				// Takes the high 16 bits and reinterprets them as signed; BitConverter reads the
				// two lowest bytes on a little-endian machine. One notch toward the user has high
				// word 0xFF88, giving -120; one notch away has 0x0078, giving 120.
				Func<int, short> signedWord = delegate(int n)
				{
					return BitConverter.ToInt16(BitConverter.GetBytes((n >> 16) & 0xffff), 0);
				};
				
				// The unchecked cast keeps the low 32 bits of a 64-bit WParam, which hold the
				// delta.
				short wheelDelta = signedWord(unchecked((int)m.WParam.ToInt64()));
				
				ControlZoomEventHandler controlZoomEventHandler = ControlZoomEvent;
				if (controlZoomEventHandler != null)
				{
					controlZoomEventHandler(wheelDelta);
				}
			} else {
				base.WndProc(ref m);
			}
		}
	}
}
