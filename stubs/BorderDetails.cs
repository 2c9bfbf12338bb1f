// Stand-in for BorderDetails of the outside shared library: only the
// view-state members that ActivationObject calls, over its own StateBag.
using System;
using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Border settings of an element, kept in view state.
	/// </summary>
	public class BorderDetails : IStateManager
	{
		private StateBag viewState = new StateBag( false );

		/// <summary>
		/// Initializes a new instance of the <see cref="BorderDetails"/> class.
		/// </summary>
		public BorderDetails()
		{
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return ((IStateManager)this.viewState).IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			((IStateManager)this.viewState).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return ((IStateManager)this.viewState).SaveViewState();
		}

		void IStateManager.LoadViewState( object savedState )
		{
			((IStateManager)this.viewState).LoadViewState( savedState );
		}
	}
}
